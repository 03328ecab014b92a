/*
 * Places an object once, in Awake, against the left or right screen edge as seen by the main
 * camera, leaving Marging world units between its renderer's edge and the screen edge. None leaves
 * it where it is.
 */
using UnityEngine;

public class AutoResolution : MonoBehaviour

//Setup the prefab position on the main interface according to the screen resolution

{

		
		public enum Alignment{
				Left, Right,None
		}
		
		
		public float Marging;
		public Alignment alignment = Alignment.None;
		private Vector3 screenPosition  =new Vector3(0, 0, 0);
		
		void ajust(){
				
				
				
				if (alignment ==Alignment.Left){
						// Viewport x 0 is the left edge, and z 10 sets the depth for the
						// conversion. Adding half the bounds width turns the edge position into a
						// center position.
						screenPosition = new Vector3(0,0,10);
						
						Vector3 worldPosition = Camera.main.ViewportToWorldPoint(screenPosition);
						transform.position = new Vector3(worldPosition.x+Marging+renderer.bounds.size.x/2,transform.position.y,transform.position.z);
				}
				else if (alignment ==Alignment.Right){
						screenPosition = new Vector3(1,1,10);
						
						Vector3 worldPosition = Camera.main.ViewportToWorldPoint(screenPosition);
						transform.position = new Vector3(worldPosition.x-Marging - renderer.bounds.size.x/2,transform.position.y,transform.position.z);
				}
				
				
				
		}
		
		
		
		void Awake() {
				ajust();
		}


}
