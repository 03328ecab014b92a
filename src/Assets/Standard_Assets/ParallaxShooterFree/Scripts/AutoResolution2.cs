/*
 * Shifts an object sideways once at start by an offset picked from the screen's aspect ratio. A
 * position of 1 moves it right, -1 moves it left, and any other value leaves it in place.
 */
using UnityEngine;

public class AutoResolution2 : MonoBehaviour {
	
//3:2
//1.415	ipad
//16:10
//1.635	iphone4
//1.78	tablet
//16:9
//1.777778	iphone5
	public float ipad;
	public float iphone4;
	public float iphone5;
	public int position;
	
	
	
	
	void Start () {
		
		ipad=0f;
		iphone4=1.05f;
		iphone5=1.67f;
		
		float decal = 0;
		
		// For example, 1136x640 gives 1.775, which is at least 1.635, so the offset is 1.67.
		float a = (float)Screen.width/(float)Screen.height;
		
		
		if (a<1.415f)
			decal =ipad;
		
		if ((a>=1.415f)&&(a<1.635f))
			decal =iphone4;
		
		if (a>=1.635f)
			decal =iphone5;
		
		
		if (position ==1)
			transform.position = new Vector3(transform.position.x+decal,transform.position.y,transform.position.z);
		
		if (position ==-1)
			transform.position = new Vector3(transform.position.x-decal,transform.position.y,transform.position.z);
		
	}
	
	void Update () {
		
	}
	
	
}
