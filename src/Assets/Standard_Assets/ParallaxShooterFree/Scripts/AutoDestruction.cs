/*
 * Destroys its game object once a countdown that starts at 1.5 seconds drops below zero.
 */
using UnityEngine;

public class AutoDestruction : MonoBehaviour {



	public float Second;
	void Start ()
		//Destroy the prefab automatically 
	{

		Second = 1.5f;

	
	}



	void FixedUpdate () 
	{
		Second -= Time.deltaTime;
		if (Second<0)


				{
						Destroy (gameObject);
				}


}
}
