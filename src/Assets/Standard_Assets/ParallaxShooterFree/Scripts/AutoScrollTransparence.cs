/*
 * Defines empty Start and FixedUpdate methods, so it has no effect.
 */
using UnityEngine;

public class AutoScrollTransparence : MonoBehaviour {





void Start () {
	
	}
	
	void FixedUpdate () {
}
}
