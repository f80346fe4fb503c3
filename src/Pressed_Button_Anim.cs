/*
 * Plays a press bounce. Go shrinks the object to factor times the scale that Start recorded, then
 * each physics step multiplies it by speed until it is back at that scale. Enable decides whether
 * Go responds and swaps the sprite.
 */
using UnityEngine;
using System;

[Serializable]
public class Pressed_Button_Anim : MonoBehaviour
{
	public bool ENABLED;
	public float initial_size_x;
	public float initial_size_y;
	public float factor;
	public float speed;
	
	public bool GO;
	
	public SpriteRenderer mySR;
	
	public Pressed_Button_Anim (){
		ENABLED = true;
		factor = 0.75f;
		speed = 1.5f;
	}

	
	// Use this for initialization
	public void  Start (){
		initial_size_x = transform.localScale.x;
		initial_size_y = transform.localScale.y;
	}
	
	// FixedUpdate is called once per physics step
	public void  FixedUpdate (){
		if (GO){
			Vector3 scale = transform.localScale;
			// Only y is tested. With the defaults, 0.75 of the base grows to 1.125 in one step,
			// and the next step snaps it back to the base.
			if (transform.localScale.y < initial_size_y){
			scale.x = transform.localScale.x * speed;
			scale.y = transform.localScale.y * speed;
			}
			else {
			scale.x = initial_size_x;
			scale.y = initial_size_y;
			GO = false;
			}
			transform.localScale = scale;
			
			}
		}
		
	public void  Enable ( Sprite spr,   bool state){
		ENABLED = state;
		mySR.sprite = spr;
		}
		
	public void  Go (){
		if (ENABLED){
			GO = true;
			Vector3 scale = transform.localScale;
			scale.x = initial_size_x * factor;
			scale.y = initial_size_y * factor;
			transform.localScale = scale;
			}
		}
	public void Main () {}
}
