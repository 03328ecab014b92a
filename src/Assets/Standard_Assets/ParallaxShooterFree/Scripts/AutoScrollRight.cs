/*
 * Translates the object along its local negative x by 0.05 every physics step.
 */
using UnityEngine;

public class AutoScrollRight : MonoBehaviour {

		public float Speed;
		
		
		void Start () {
				Speed = 0.05f;
				
		}
		
		
		void FixedUpdate ()
		
		
		{
				
				gameObject.transform.Translate(new Vector3 (-Speed, 0, 0));
				
				
				
		}
}
