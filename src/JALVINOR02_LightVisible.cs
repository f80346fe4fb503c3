using UnityEngine;
using System;

[Serializable]
public class JALVINOR02_LightVisible : MonoBehaviour
{
	public Light myLight;
	
	// Use this for initialization
	public void  Start (){
		myLight = (Light)GetComponent(typeof(Light));

	}
	
	// Update is called once per frame
	public void  Update (){
		// Toggles only between 0 and 0.4; any other nonzero intensity goes to 0 on the first
		// press.
		if(Input.GetKeyDown(KeyCode.UpArrow))	
			if (myLight.intensity ==0)
			myLight.intensity = 0.4f;
			else myLight.intensity =0 ;
	}
	public void Main () {}
}
