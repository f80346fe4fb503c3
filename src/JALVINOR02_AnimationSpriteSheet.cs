using UnityEngine;
using System;

[Serializable]
public class JALVINOR02_AnimationSpriteSheet : MonoBehaviour
{
	//this scrolls through a UV spritesheet in order to animate according to time.
	//divide your spritesheet into multiple panels only in powers of 2. whole numbers please.
	public int uvX;    //this is the number of divisions in the X axis.
	public int uvY;    //this is the number of divisions in the Y axis.
	public float fps;    //Just set the speed of the animation in frames per second.
	
	/// <summary>
	/// uvX and uvY must be nonzero, or the integer modulo throws DivideByZeroException.
	/// </summary>
	public JALVINOR02_AnimationSpriteSheet (){
		uvX = 4;    //this is the number of divisions in the X axis.
		uvY = 2;    //this is the number of divisions in the Y axis.
		fps = 24.0f;    //Just set the speed of the animation in frames per second.
	}

	
	//Update is called once per frame
	public void  Update (){
		
		// Calculate index
		int index = (int)(Time.time * fps);
		// repeat when exhausting all frames
		index = index % (uvX * uvY);
		
		// Size of every tile
		Vector2 size = new Vector2(1.0f / uvX, 1.0f / uvY);
		
		// split into horizontal and vertical index
		int uIndex = index % uvX;
		// With uvX 4, uvY 2 and fps 24, at 1.3 s: index 31 % 8 = 7, uIndex 3, vIndex 1, offset
		// (0.75, 0).
		int vIndex = index / uvX;
		
		// build offset
		// v coordinate is the bottom of the image in opengl so we need to invert.
		Vector2 offset = new Vector2((uIndex * size.x), 1.0f - size.y - (vIndex * size.y));
		
		// Offset and scale together select one tile.
		GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
		GetComponent<Renderer>().material.SetTextureScale  ("_MainTex", size);
	}
	public void Main () {}
}
