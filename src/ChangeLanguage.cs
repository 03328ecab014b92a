using UnityEngine;

public class ChangeLanguage : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Refreshes the localized labels for objects present in this scene.
		GlobalCoreGame.Changelanguage();

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
