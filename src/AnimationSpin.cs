using UnityEngine;
using System;

/// <summary>
/// Needs an Animation component on this object; Play is requested every frame.
/// </summary>
[Serializable]
public class AnimationSpin : MonoBehaviour
{
	//Spins an animation on an object until the script is disabled.
	
	//Update is called once per frame
	public void  Update (){
		
		//trigger animation
		this.GetComponent<Animation>().Play();
		
	}
	public void Main () {}
}
