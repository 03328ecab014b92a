using UnityEngine;

public class OptionsScript : MonoBehaviour {

	// Use this for initialization
	void Awake () {

		// Derives GM_Sound from the live audio pause state so the toggle matches it.
		if (AudioListener.pause)
		{GlobalCoreGame.GM_Sound = 1;}
		else {GlobalCoreGame.GM_Sound = 0;}


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
