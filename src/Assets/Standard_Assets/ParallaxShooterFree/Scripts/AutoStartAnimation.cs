using UnityEngine;

public class AutoStartAnimation : MonoBehaviour {


	public float StartFrameTime;
	void Start () {
		
		Animator anim = gameObject.GetComponent<Animator> ();
		anim.playbackTime = StartFrameTime;
		
	}
	
	void Update () {
		
	}
}
