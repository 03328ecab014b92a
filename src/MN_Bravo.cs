/*
 * Handles the level-complete screen when it starts. It reads the stored best score for the current
 * level and replaces it if the score just earned (GMD_ScoreLevel) is strictly higher. Only in that
 * case it plays a localized voice clip and brings a second message into view. It then saves
 * progress through GlobalCoreGame. Update redraws the current and best score texts every frame
 * through VsChangeTextMulti, using the HS value fixed in Start.
 */
using UnityEngine;

public class MN_Bravo : MonoBehaviour

{

	
	private AudioClip		XAudio1;
	private AudioSource 	Xaudio;
	/// <summary>
	/// Best score displayed for the current level; set once in Start and read by Update every
	/// frame.
	/// </summary>
	private int	HS;

	void Start ()
	{
		// At level 8 or higher the Bouton_Continuer object is deactivated, so no continue button
		// is shown.
		if (GlobalCoreGame.GMD_LevelCurrent >= 8) {GameObject goT16 = GameObject.Find ("Bouton_Continuer"); goT16.SetActive (false) ;}
		// A current level of 0 is treated as level 1, so the lookups below read level 1's score.
		// Levels outside 1–9 match no branch and leave HS at 0.
		if (GlobalCoreGame.GMD_LevelCurrent == 0) {GlobalCoreGame.GMD_LevelCurrent = 1;}
		if (GlobalCoreGame.GMD_LevelCurrent == 1) {HS = GlobalCoreGame.GMD_ScoreLevel1 ;} 
		if (GlobalCoreGame.GMD_LevelCurrent == 2) {HS = GlobalCoreGame.GMD_ScoreLevel2 ;}
		if (GlobalCoreGame.GMD_LevelCurrent == 3) {HS = GlobalCoreGame.GMD_ScoreLevel3 ;}
		if (GlobalCoreGame.GMD_LevelCurrent == 4) {HS = GlobalCoreGame.GMD_ScoreLevel4 ;}
		if (GlobalCoreGame.GMD_LevelCurrent == 5) {HS = GlobalCoreGame.GMD_ScoreLevel5 ;}
		if (GlobalCoreGame.GMD_LevelCurrent == 6) {HS = GlobalCoreGame.GMD_ScoreLevel6 ;}
		if (GlobalCoreGame.GMD_LevelCurrent == 7) {HS = GlobalCoreGame.GMD_ScoreLevel7 ;}
		if (GlobalCoreGame.GMD_LevelCurrent == 8) {HS = GlobalCoreGame.GMD_ScoreLevel8 ;}
		if (GlobalCoreGame.GMD_LevelCurrent == 9) {HS = GlobalCoreGame.GMD_ScoreLevel9 ;}


		// Nnew becomes 1 only when the earned score strictly beats the stored best, and a tie
		// changes nothing. Example: level 3 stored 120 and 150 was earned, so GMD_ScoreLevel3 and
		// HS both become 150 and Nnew is 1.
		int Nnew = 0 ;
		
		if ((GlobalCoreGame.GMD_LevelCurrent == 1) && (GlobalCoreGame.GMD_ScoreLevel > GlobalCoreGame.GMD_ScoreLevel1)) {Nnew = 1; GlobalCoreGame.GMD_ScoreLevel1 = GlobalCoreGame.GMD_ScoreLevel ; HS = GlobalCoreGame.GMD_ScoreLevel1 ;} 
		if ((GlobalCoreGame.GMD_LevelCurrent == 2) && (GlobalCoreGame.GMD_ScoreLevel > GlobalCoreGame.GMD_ScoreLevel2)) {Nnew = 1; GlobalCoreGame.GMD_ScoreLevel2 = GlobalCoreGame.GMD_ScoreLevel ; HS = GlobalCoreGame.GMD_ScoreLevel2 ;} 
		if ((GlobalCoreGame.GMD_LevelCurrent == 3) && (GlobalCoreGame.GMD_ScoreLevel > GlobalCoreGame.GMD_ScoreLevel3)) {Nnew = 1; GlobalCoreGame.GMD_ScoreLevel3 = GlobalCoreGame.GMD_ScoreLevel ; HS = GlobalCoreGame.GMD_ScoreLevel3 ;} 
		if ((GlobalCoreGame.GMD_LevelCurrent == 4) && (GlobalCoreGame.GMD_ScoreLevel > GlobalCoreGame.GMD_ScoreLevel4)) {Nnew = 1; GlobalCoreGame.GMD_ScoreLevel4 = GlobalCoreGame.GMD_ScoreLevel ; HS = GlobalCoreGame.GMD_ScoreLevel4 ;} 
		if ((GlobalCoreGame.GMD_LevelCurrent == 5) && (GlobalCoreGame.GMD_ScoreLevel > GlobalCoreGame.GMD_ScoreLevel5)) {Nnew = 1; GlobalCoreGame.GMD_ScoreLevel5 = GlobalCoreGame.GMD_ScoreLevel ; HS = GlobalCoreGame.GMD_ScoreLevel5 ;} 
		if ((GlobalCoreGame.GMD_LevelCurrent == 6) && (GlobalCoreGame.GMD_ScoreLevel > GlobalCoreGame.GMD_ScoreLevel6)) {Nnew = 1; GlobalCoreGame.GMD_ScoreLevel6 = GlobalCoreGame.GMD_ScoreLevel ; HS = GlobalCoreGame.GMD_ScoreLevel6 ;} 
		if ((GlobalCoreGame.GMD_LevelCurrent == 7) && (GlobalCoreGame.GMD_ScoreLevel > GlobalCoreGame.GMD_ScoreLevel7)) {Nnew = 1; GlobalCoreGame.GMD_ScoreLevel7 = GlobalCoreGame.GMD_ScoreLevel ; HS = GlobalCoreGame.GMD_ScoreLevel7 ;} 
		if ((GlobalCoreGame.GMD_LevelCurrent == 8) && (GlobalCoreGame.GMD_ScoreLevel > GlobalCoreGame.GMD_ScoreLevel8)) {Nnew = 1; GlobalCoreGame.GMD_ScoreLevel8 = GlobalCoreGame.GMD_ScoreLevel ; HS = GlobalCoreGame.GMD_ScoreLevel8 ;} 
		if ((GlobalCoreGame.GMD_LevelCurrent == 9) && (GlobalCoreGame.GMD_ScoreLevel > GlobalCoreGame.GMD_ScoreLevel9)) {Nnew = 1; GlobalCoreGame.GMD_ScoreLevel9 = GlobalCoreGame.GMD_ScoreLevel ; HS = GlobalCoreGame.GMD_ScoreLevel9 ;} 
	
		// Text_Bravo2 is looked up before the branch because both outcomes reposition it.
		GameObject goT13 = GameObject.Find("Text_Bravo2");
		if (Nnew == 1)
		{
			AudioSource goA = (AudioSource)GetComponent(typeof(AudioSource));
			// Language codes 0 to 4 map to a resource prefix, and any other code keeps FR. With
			// code 1 the clip loaded from Resources is EN_FuseeNoe_17.
			string LaLangue = "FR" ;
			if (GlobalCoreGame.GM_Language == 0) {LaLangue = "FR" ;}
			if (GlobalCoreGame.GM_Language == 1) {LaLangue = "EN" ;}
			if (GlobalCoreGame.GM_Language == 2) {LaLangue = "DE" ;}
			if (GlobalCoreGame.GM_Language == 3) {LaLangue = "ES" ;}
			if (GlobalCoreGame.GM_Language == 4) {LaLangue = "IT" ;}
			EasyFontTextMesh TM = (EasyFontTextMesh)goT13.GetComponent(typeof(EasyFontTextMesh));
			goA.clip = Resources.Load(LaLangue + "_FuseeNoe_17") as AudioClip ;
			// Playback starts only when an AudioSource was found on this object.
			if(goA) {goA.Play() ;}
			// A new record moves the message into view. Otherwise it is parked 50 units below, out
			// of sight.
			goT13.transform.localPosition =  new Vector3(-0.02518317f ,-0.2826234f, 0f);
		} else {
			goT13.transform.localPosition =  new Vector3(0 ,-50, 0);
		}
		// Saving comes after the record fields are updated, so a new best score is persisted.
		GlobalCoreGame.SaveProgress() ;
	}
	void Update()
	{
		// The five strings follow the same order as language codes 0 to 4 in Start: French,
		// English, German, Spanish, Italian.
		GlobalCoreGame.VsChangeTextMulti("Text_TonScore","Ton Score: " + GlobalCoreGame.GMD_ScoreLevel.ToString(),"Your score: " + GlobalCoreGame.GMD_ScoreLevel.ToString(),"Dein Ergebnis: " + GlobalCoreGame.GMD_ScoreLevel.ToString(),"Tu puntuación: " + GlobalCoreGame.GMD_ScoreLevel.ToString(),"Il tuo punteggio: " + GlobalCoreGame.GMD_ScoreLevel.ToString());
		GlobalCoreGame.VsChangeTextMulti("Text_TonMeilleurScore","Meilleur Score: " + HS.ToString(),"Highest score: " + HS.ToString(),"Rekord: " + HS.ToString(),"Mejor puntuación: " + HS.ToString(),"Record: " + HS.ToString());
	}
}
