/*
 * At start, jumps the Animator's current state to the normalized time StartFrameTime.
 */
using UnityEngine;

public class AutoStartAnimation : MonoBehaviour {


	public float StartFrameTime;
	void Start () {
		
		Animator anim = gameObject.GetComponent<Animator> ();
		anim.ForceStateNormalizedTime(StartFrameTime);
		
	}
	
	void Update () {
		
	}
}
