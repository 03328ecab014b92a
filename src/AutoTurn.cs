using UnityEngine;

public class AutoTurn : MonoBehaviour {

	public float Speed;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {

		// Degrees per physics step: Speed 0 turns -0.5, Speed 0.5 stops rotation.
		transform.Rotate(0.0f,0.0f,-0.5f + Speed); 


	}
}
