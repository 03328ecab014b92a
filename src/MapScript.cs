/*
 * Sets up the level map in Awake, so it runs before any Start in the scene. It clamps the current
 * level to at most 9, treating 0 as 1, and unlocks level 9 when all eight puzzle flags are 1. It
 * shows the summed best scores of levels 1–8 and raises GMD_LevelMax to the current level where
 * needed. It moves the star marker to the spot for that maximum, greys out buttons above it, and
 * saves progress through GlobalCoreGame.
 */
using UnityEngine;

public class MapScript : MonoBehaviour
{
	void Awake ()
	{
		// The clamp comes first, so the level checks below never see a value above 9.
		if (GlobalCoreGame.GMD_LevelCurrent > 9) { GlobalCoreGame.GMD_LevelCurrent = 9 ;}

		if ((GlobalCoreGame.GMD_Puzzle1 == 1) && (GlobalCoreGame.GMD_Puzzle2 == 1) && (GlobalCoreGame.GMD_Puzzle3 == 1) && (GlobalCoreGame.GMD_Puzzle4 == 1) && (GlobalCoreGame.GMD_Puzzle5 == 1) && (GlobalCoreGame.GMD_Puzzle6 == 1) && (GlobalCoreGame.GMD_Puzzle7 == 1) && (GlobalCoreGame.GMD_Puzzle8 == 1)) {GlobalCoreGame.GMD_LevelMax = 9 ;}

		GameObject goT16 = GameObject.Find("Text_Score_Num");
		EasyFontTextMesh TM16 = (EasyFontTextMesh)goT16.GetComponent(typeof(EasyFontTextMesh));
		// Only levels 1 to 8 are summed, so level 9's score is left out of the total. D6 pads to
		// six digits: a total of 4520 shows as 004520.
		int ZZ = 0 ;
		ZZ = ZZ + GlobalCoreGame.GMD_ScoreLevel1 ;
		ZZ = ZZ + GlobalCoreGame.GMD_ScoreLevel2 ;
		ZZ = ZZ + GlobalCoreGame.GMD_ScoreLevel3 ;
		ZZ = ZZ + GlobalCoreGame.GMD_ScoreLevel4 ;
		ZZ = ZZ + GlobalCoreGame.GMD_ScoreLevel5 ;
		ZZ = ZZ + GlobalCoreGame.GMD_ScoreLevel6 ;
		ZZ = ZZ + GlobalCoreGame.GMD_ScoreLevel7 ;
		ZZ = ZZ + GlobalCoreGame.GMD_ScoreLevel8 ;
		TM16.Text = ZZ.ToString("D6") ;

		// Order matters: 0 becomes 1 before the maximum check, so at least level 1 counts as
		// reached. Example: a maximum of 3 with current level 5 raises the maximum to 5.
		if (GlobalCoreGame.GMD_LevelCurrent == 0) {GlobalCoreGame.GMD_LevelCurrent = 1;}
		if (GlobalCoreGame.GMD_LevelCurrent > GlobalCoreGame.GMD_LevelMax) {GlobalCoreGame.GMD_LevelMax = GlobalCoreGame.GMD_LevelCurrent;}

		// The star marker has a fixed spot for each maximum from 1 to 9. Any other value leaves it
		// where the scene placed it.
		GameObject goT10 = GameObject.Find("all_0001_stars_white");
		if (GlobalCoreGame.GMD_LevelMax == 1) {goT10.transform.localPosition = new Vector3(-4.243196f, -1.77201f, 0f) ;}
		if (GlobalCoreGame.GMD_LevelMax == 2) {goT10.transform.localPosition = new Vector3(-3.295492f, -0.657065f, 0f) ;}
		if (GlobalCoreGame.GMD_LevelMax == 3) {goT10.transform.localPosition = new Vector3(-2.357259f, 0.359354f, 0f) ;}
		if (GlobalCoreGame.GMD_LevelMax == 4) {goT10.transform.localPosition = new Vector3(-1.458119f, 1.571239f, 0f) ;}
		if (GlobalCoreGame.GMD_LevelMax == 5) {goT10.transform.localPosition = new Vector3(-0.7935376f, 2.783123f, 0f) ;}
		if (GlobalCoreGame.GMD_LevelMax == 6) {goT10.transform.localPosition = new Vector3(-0.05076975f, 3.916821f, 0f) ;}
		if (GlobalCoreGame.GMD_LevelMax == 7) {goT10.transform.localPosition = new Vector3(0.6592299f, 2.954611f, 0f) ;}
		if (GlobalCoreGame.GMD_LevelMax == 8) {goT10.transform.localPosition = new Vector3(1.805856f, 0.3967464f, 0f) ;}
		if (GlobalCoreGame.GMD_LevelMax == 9) {goT10.transform.localPosition = new Vector3(1.629453f, -3.043132f, 0f) ;}
				
		GameObject goB1 = GameObject.Find("Bouton_N1");
		SpriteRenderer SPR1 = (SpriteRenderer)goB1.GetComponent(typeof(SpriteRenderer));
		// A locked button is only tinted mid-grey here, with no collider change; an unlocked one
		// keeps its scene color.
		if (GlobalCoreGame.GMD_LevelMax < 1) {SPR1.color = new Color(0.5f, 0.5f, 0.5f, 1f) ;}
		
		GameObject goB2 = GameObject.Find("Bouton_N2");
		SpriteRenderer SPR2 = (SpriteRenderer)goB2.GetComponent(typeof(SpriteRenderer));
		if (GlobalCoreGame.GMD_LevelMax < 2) {SPR2.color = new Color(0.5f, 0.5f, 0.5f, 1f) ;}
		
		GameObject goB3 = GameObject.Find("Bouton_N3");
		SpriteRenderer SPR3 = (SpriteRenderer)goB3.GetComponent(typeof(SpriteRenderer));
		if (GlobalCoreGame.GMD_LevelMax < 3) {SPR3.color = new Color(0.5f, 0.5f, 0.5f, 1f) ;}
		
		GameObject goB4 = GameObject.Find("Bouton_N4");
		SpriteRenderer SPR4 = (SpriteRenderer)goB4.GetComponent(typeof(SpriteRenderer));
		if (GlobalCoreGame.GMD_LevelMax < 4) {SPR4.color = new Color(0.5f, 0.5f, 0.5f, 1f) ;}
		
		GameObject goB5 = GameObject.Find("Bouton_N5");
		SpriteRenderer SPR5 = (SpriteRenderer)goB5.GetComponent(typeof(SpriteRenderer));
		if (GlobalCoreGame.GMD_LevelMax < 5) {SPR5.color = new Color(0.5f, 0.5f, 0.5f, 1f) ;}
		
		GameObject goB6 = GameObject.Find("Bouton_N6");
		SpriteRenderer SPR6 = (SpriteRenderer)goB6.GetComponent(typeof(SpriteRenderer));
		if (GlobalCoreGame.GMD_LevelMax < 6) {SPR6.color = new Color(0.5f, 0.5f, 0.5f, 1f) ;}
		
		GameObject goB7 = GameObject.Find("Bouton_N7");
		SpriteRenderer SPR7 = (SpriteRenderer)goB7.GetComponent(typeof(SpriteRenderer));
		if (GlobalCoreGame.GMD_LevelMax < 7) {SPR7.color = new Color(0.5f, 0.5f, 0.5f, 1f) ;}
		
		GameObject goB8 = GameObject.Find("Bouton_N8");
		SpriteRenderer SPR8 = (SpriteRenderer)goB8.GetComponent(typeof(SpriteRenderer));
		if (GlobalCoreGame.GMD_LevelMax < 8) {SPR8.color = new Color(0.5f, 0.5f, 0.5f, 1f) ;}

		GameObject goB9 = GameObject.Find("Bouton_INFINI");
		SpriteRenderer SPR9 = (SpriteRenderer)goB9.GetComponent(typeof(SpriteRenderer));
		// Bouton_INFINI counts as the ninth button and needs a maximum of 9.
		if (GlobalCoreGame.GMD_LevelMax < 9) {SPR9.color = new Color(0.5f, 0.5f, 0.5f, 1f) ;}
		
		// Saving here persists the clamped current level and any raised maximum.
		GlobalCoreGame.SaveProgress() ;
	}
	void Update()
    {
	
    }
}
