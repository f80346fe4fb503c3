using UnityEngine;
using System;

[Serializable]
public class JALVINOR02_AnimationScrollTexture : MonoBehaviour
{
	//this smoothly scrolls a texture only in the Y direction over time. 
	public float Speed;    //the scroll speed of the animation
	
	public JALVINOR02_AnimationScrollTexture (){
		Speed = 0.25f;    //the scroll speed of the animation
	}

	//FixedUpdate is called once per physics step
	public void  FixedUpdate (){
		
		// Offset comes from total time rather than per-step sums: at Speed 0.25, after 8 seconds
		// frac_y is -2.
		float frac_y = Time.time * -Speed;    //calculate the y component of the offset
		
		 //Apply the texture offset
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0, frac_y);
		
	}
	public void Main () {}
}
