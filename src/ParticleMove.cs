using UnityEngine;
using System;

[Serializable]
public class ParticleMove : MonoBehaviour
{
	public float speed;
	
	public ParticleMove (){
		speed = 0.1f;
	}
	
	// Update is called once per frame
	public void  Update (){
		
		// Moves speed units per frame, so drift rate depends on frame rate.
		transform.Translate(Vector3.back*speed);
	}
	public void Main () {}
}
