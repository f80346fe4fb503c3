/*
 * Makes the attached Light flicker: when run as a coroutine, Main loops forever, setting the
 * intensity to a random value between the min and max fields, then waiting flickerSpeed seconds.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class JALVINOR02_RandomLight : MonoBehaviour
{
	
	public float minFlickerIntensity;
	public float maxFlickerIntensity;
	public float flickerSpeed;

	int randomizer;
	
	public JALVINOR02_RandomLight (){
		minFlickerIntensity = 2;
		maxFlickerIntensity = 5;
		flickerSpeed = 0.7f;
	}

	
	public IEnumerator Main (){
		
		while(true)
		{
			if (randomizer == 0)
			GetComponent<Light>().intensity = UnityEngine.Random.Range(minFlickerIntensity,maxFlickerIntensity);
			else 
				GetComponent<Light>().intensity = UnityEngine.Random.Range(minFlickerIntensity,maxFlickerIntensity);

				//set random value
			randomizer = (int)UnityEngine.Random.Range(0,1.1f);

			// With the default 0.7, a new intensity is picked about every 0.7 seconds of scaled
			// game time.
			yield return new WaitForSeconds(flickerSpeed);
			
		}
	}
}
