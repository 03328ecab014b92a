/*
 * Replaces the first two characters of both inspector clip names with the current language code
 * and reloads both clips from Resources. It then plays the first at once as a one-shot and
 * schedules the second on the main camera's source to start half a second after the first ends.
 */
using UnityEngine;

public class PlayMultiple : MonoBehaviour {
	public AudioClip XAudio1;
	public AudioClip XAudio2;

	// Use this for initialization
	void Start () 
	{
		string Lang1;
		string Lang2;
		
		//Load Audio
		Lang1 = XAudio1.name;		
		Lang2 = XAudio2.name;
		
		//Langue
		string XLang = "FR";
		// GM_Language values 0 to 4 map to a code; any other value keeps "FR".
		if(GlobalCoreGame.GM_Language == 0)	//FR
		{
			XLang = "FR";
		}
		if(GlobalCoreGame.GM_Language == 1)	//EN
		{
			XLang = "EN";
		}
		if(GlobalCoreGame.GM_Language == 2)	//DE
		{
			XLang = "DE";
		}
		if(GlobalCoreGame.GM_Language == 3)	//ES
		{
			XLang = "ES";
		}
		if(GlobalCoreGame.GM_Language == 4)	//IT
		{
			XLang = "IT";
		}
		
		// Expects each name to begin with a two-letter code: "FR_intro" becomes "_intro", then
		// "EN_intro".
		Lang1 = Lang1.Remove(0,2);
		Lang2 = Lang2.Remove(0,2);
		
		Lang1 = Lang1.Insert(0, XLang);
		Lang2 = Lang2.Insert(0, XLang);
		
		XAudio1 = Resources.Load(Lang1) as AudioClip;		
		XAudio2 = Resources.Load(Lang2) as AudioClip;

		//Play
        Camera.mainCamera.audio.clip = XAudio2;
		// The delay equals the first clip's length plus 0.5 s, so the two clips do not overlap.
		Camera.mainCamera.audio.PlayDelayed(XAudio1.length + 0.5f);
		
		Camera.mainCamera.audio.PlayOneShot(XAudio1);		
		
	}
	
	// Update is called once per frame
	void Update () {}
}
