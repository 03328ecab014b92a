/*
 * Translates the object along its local positive x by 0.055 every physics step.
 */
using UnityEngine;

public class AutoScrollLeft : MonoBehaviour
{	
		public float Speed;

		
		void Start () {
				Speed = 0.055f;

		}
		
		
	void FixedUpdate ()


		{
				
				gameObject.transform.Translate(new Vector3 (Speed, 0, 0));
				
		

		
		}
}
