using UnityEngine;

public class TitleScript : MonoBehaviour 
{
	public GameObject GOQuitButton;
	public GameObject EN;
	public GameObject DE;
	public GameObject FR;
	public GameObject IT;
	public GameObject SP;

	// --------------------------------------------------
	// Awake
	// --------------------------------------------------	
	void Awake()
	{	
		#if UNITY_IPHONE || UNITY_ANDROID || UNITY_WEBGL
		GOQuitButton.SetActive(false);
		#endif

		GameObject XFuseeNoe = GameObject.Find("FR_FuseeNoe_titre");
		AudioSource XFuseeNoeAudio = (AudioSource) XFuseeNoe.GetComponent(typeof(AudioSource));
		
		GlobalCoreGame.LoadProgress();	
		
		string XLang = "FR";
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
		
		XFuseeNoeAudio.clip = Resources.Load(XLang+"_FuseeNoe_titre") as AudioClip;	
		XFuseeNoeAudio.Play();		
		
		EN.SetActive(false);
		DE.SetActive(false);
		FR.SetActive(false);
		IT.SetActive(false);
		SP.SetActive(false);

		if(GlobalCoreGame.GM_Language == 0)	//FR
		{
			FR.SetActive(true);
		}	
        if(GlobalCoreGame.GM_Language == 1)	//EN
		{
			EN.SetActive(true);
		}
		if(GlobalCoreGame.GM_Language == 2)	//DE
		{
			DE.SetActive(true);
		}
		if(GlobalCoreGame.GM_Language == 3)	//ES
		{
			SP.SetActive(true);
		}
		if(GlobalCoreGame.GM_Language == 4)	//IT
		{
			IT.SetActive(true);
		}
	}
	
	// --------------------------------------------------
	// Update
	// --------------------------------------------------	
	void Update()
	{
		if(Input.GetKey(KeyCode.Escape))
		{
			Camera.main.transform.localPosition = new Vector3(Camera.main.transform.localPosition.x,20,Camera.main.transform.localPosition.z);
		}
	}
}
