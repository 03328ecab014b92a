/*
 * Runs a five-second on-screen countdown and then moves the current player to the "HowToPlay"
 * scene. Start picks a language-prefixed audio clip and resets the timer state. FixedUpdate
 * advances the timer only while the static RedButtonSwitch equals 1, showing one step on
 * "Compteur" and playing a sound each whole second. Update mirrors the switch into the button's
 * Animator and changes scene once the timer passes 15 seconds.
 */
using UnityEngine;

public class animation1 : MonoBehaviour {
	
	public GameObject RedButton;
	public static int RedButtonSwitch;
	private float WaitC;
	public Animator Animator1;
	private int onlyone;
	private float WaitCMemo; 


	// Use this for initialization
	void Start () {
		
		// Load audio: FuseeNoe
		
		AudioSource MyAudioSource = (AudioSource) GameObject.Find("FR_FuseeNoe_1").GetComponent(typeof(AudioSource));
		// Get the text of the current language
		string  MyLangText="FR";
		// Codes 0 to 4 choose the clip prefix, and any other value keeps "FR". For example,
		// language 1 loads "EN_FuseeNoe_1".
		if (GlobalCoreGame.GM_Language==0)
		{
			// FR
			MyLangText="FR";
		}
		if (GlobalCoreGame.GM_Language==1)
		{
			// EN
			MyLangText="EN";
		}

		if (GlobalCoreGame.GM_Language==2)
		{
			// DE
			MyLangText="DE";
		}
		if (GlobalCoreGame.GM_Language==3)
		{
			// ES
			MyLangText="ES";
		}
		if (GlobalCoreGame.GM_Language==4)
		{
			// IT
			MyLangText="IT";
		}
        MyAudioSource.clip = Resources.Load(MyLangText + "_FuseeNoe_1") as AudioClip;
        
        Animator1=RedButton.GetComponent<Animator>();
		// The switch is static and is reset here, so the countdown stays idle until
		// RedButtonSwitch is set to 1.
		RedButtonSwitch=0;
		
		
		WaitC=0.0f;
		onlyone=0;
		
		
	}
	
	void FixedUpdate () {
		if (RedButtonSwitch==1)
		{
			// onlyone arms a step only when the whole-second part of WaitC changes. For example,
			// going from 0.98 to 1.00 shows 00:00:04 once, and later ticks in that second find
			// onlyone at 0.
			if ((int)WaitCMemo!=(int)WaitC)
			{
				onlyone=1;
			}
			// WaitC is exactly zero only on the first active tick, because the increment happens
			// afterwards.
			if (WaitC==0.0f )
			{
				VSAudio.instance.NorriliaPlaySound(5,100);
				GameObject MyCompteur = GameObject.Find("Compteur");
				EasyFontTextMesh EasyFontTextMesh1 = (EasyFontTextMesh) MyCompteur.GetComponent(typeof(EasyFontTextMesh));
				EasyFontTextMesh1.Text="00:00:05";
				onlyone=1;
			}
			if ((int)WaitC==1 && onlyone==1)
			{
				VSAudio.instance.NorriliaPlaySound(5,100);
				GameObject MyCompteur = GameObject.Find("Compteur");
				EasyFontTextMesh EasyFontTextMesh1 = (EasyFontTextMesh) MyCompteur.GetComponent(typeof(EasyFontTextMesh));
				EasyFontTextMesh1.Text="00:00:04";
				onlyone=0;
			}
			if ((int)WaitC==2 && onlyone==1)
			{
				VSAudio.instance.NorriliaPlaySound(5,100);
				GameObject MyCompteur = GameObject.Find("Compteur");
				EasyFontTextMesh EasyFontTextMesh1 = (EasyFontTextMesh) MyCompteur.GetComponent(typeof(EasyFontTextMesh));
				EasyFontTextMesh1.Text="00:00:03";
				onlyone=0;
			}
			if ((int)WaitC==3 && onlyone==1)
			{
				VSAudio.instance.NorriliaPlaySound(5,100);
				GameObject MyCompteur = GameObject.Find("Compteur");
				EasyFontTextMesh EasyFontTextMesh1 = (EasyFontTextMesh) MyCompteur.GetComponent(typeof(EasyFontTextMesh));
				EasyFontTextMesh1.Text="00:00:02";
				onlyone=0;
			}
			if ((int)WaitC==4 && onlyone==1)
			{
				VSAudio.instance.NorriliaPlaySound(5,100);
				GameObject MyCompteur = GameObject.Find("Compteur");
				EasyFontTextMesh EasyFontTextMesh1 = (EasyFontTextMesh) MyCompteur.GetComponent(typeof(EasyFontTextMesh));
				EasyFontTextMesh1.Text="00:00:01";
				onlyone=0;
			}
			// The counter keeps running after 00:00:00 is shown, and Update acts on it later.
			if ((int)WaitC==5 && onlyone==1)
			{
				VSAudio.instance.NorriliaPlaySound(5,100);
				VSAudio.instance.NorriliaPlaySound(4,100);
				VSAudio.instance.NorriliaPlaySound(7,80);

				VSAudio.instance.NorriliaPlaySound(8, 100);
				GameObject MyCompteur = GameObject.Find("Compteur");
				EasyFontTextMesh EasyFontTextMesh1 = (EasyFontTextMesh) MyCompteur.GetComponent(typeof(EasyFontTextMesh));
				EasyFontTextMesh1.Text="00:00:00";
				onlyone=0;
			}
			// save latest value
			WaitCMemo=WaitC;

			// Inside FixedUpdate, Time.deltaTime gives the fixed timestep.
			WaitC=WaitC+Time.deltaTime;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		Animator1.SetInteger("RedButton",RedButtonSwitch);
		
		// This triggers about ten seconds after the counter reaches zero. Both level entries are
		// set to 1 before the scene loads.
		if (WaitC>15)
		{
			GlobalGame.Player_x_MaxLevel[GlobalGame.CurrentPlayer]=1;

			GlobalGame.Player_x_Current_Level[GlobalGame.CurrentPlayer]=1;

			Application.LoadLevel("HowToPlay");
		}
	}
}
