/*
 * Dispatches clicks on menu and in-game objects by their GameObject name: each name loads a scene,
 * changes shared state in GlobalCoreGame, or drives the pause overlay and the camera. Level
 * buttons are gated by GlobalCoreGame.GMD_LevelMax. The sound and language toggles refresh labels
 * through Changelanguage and then call SaveProgress, so the new value shows at once and is kept
 * after a restart.
 */
using UnityEngine;

public class GameButtons : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Runs on each frame the pointer stays over the collider, so holding the left button on a
	/// virtual arrow keeps steering for as long as it is held, unlike the single-shot OnMouseDown.
	/// </summary>
	void OnMouseOver(){
		if (name=="Bouton_Virtual_Left" && (Input.GetMouseButton(0))){
			PlayerMouvement.MoveLeft();
		}
		if (name=="Bouton_Virtual_Right" && (Input.GetMouseButton(0))){
			PlayerMouvement.MoveRight();
		}
		
	}
	void OnMouseEnter() {
	}	
	void OnMouseExit() {
	}
	void OnMouseDown () {
		
		// The checks below are separate ifs, not a chain, so each one is tested on every click,
		// and the method keeps going after a scene load call.
		if (name=="RedButton") {animation1.RedButtonSwitch=1;}
		if (name=="Button_Continuer_Anm1") {
			Application.LoadLevel("HowToPlay");
		}
		if (name=="Button_Continuer_Anm2") {
			Application.LoadLevel("bravo");
		}
		if (name=="Button_Continuer_Anm3") {
			Application.LoadLevel("bravo");
		}
		// Button N responds only while GMD_LevelMax is at least N: with GMD_LevelMax 3, N1 to N3
		// work and N4 is ignored. Level 1 opens the Animation scene, while the others go straight
		// to InGame.
		if (GlobalCoreGame.GMD_LevelMax>0 && name=="Bouton_N1") {
		GlobalCoreGame.GMD_LevelCurrent=1;Application.LoadLevel("Animation");}
		if (GlobalCoreGame.GMD_LevelMax>1 && name=="Bouton_N2") {
		GlobalCoreGame.GMD_LevelCurrent=2;Application.LoadLevel("InGame");}
		if (GlobalCoreGame.GMD_LevelMax>2 && name=="Bouton_N3") {
		GlobalCoreGame.GMD_LevelCurrent=3;Application.LoadLevel("InGame");}
		if (GlobalCoreGame.GMD_LevelMax>3 && name=="Bouton_N4") {
		GlobalCoreGame.GMD_LevelCurrent=4;Application.LoadLevel("InGame");}
		if (GlobalCoreGame.GMD_LevelMax>4 && name=="Bouton_N5") {
		GlobalCoreGame.GMD_LevelCurrent=5;Application.LoadLevel("InGame");}
		if (GlobalCoreGame.GMD_LevelMax>5 && name=="Bouton_N6") {
		GlobalCoreGame.GMD_LevelCurrent=6;Application.LoadLevel("InGame");}
		if (GlobalCoreGame.GMD_LevelMax>6 && name=="Bouton_N7") {
		GlobalCoreGame.GMD_LevelCurrent=7;Application.LoadLevel("InGame");}
		if (GlobalCoreGame.GMD_LevelMax>7 && name=="Bouton_N8") {
		GlobalCoreGame.GMD_LevelCurrent=8;Application.LoadLevel("InGame");}

		// Infinite mode needs GMD_LevelMax above 8 and is stored as level 9.
		if (GlobalCoreGame.GMD_LevelMax>8 && name=="Bouton_INFINI") {
		GlobalCoreGame.GMD_LevelCurrent=9;Application.LoadLevel("InGame");}




		if (name=="Bouton_Puzzle") {Application.LoadLevel("puzzle");}
		if (name=="Bouton_Replay") {Application.LoadLevel("InGame");}

		// Difficulty is kept as 0, 1 or 2 in memory only; SaveProgress does not write it.
		if (name=="Bouton_Easy") {GlobalCoreGame.GMD_Difficulty=0;Application.LoadLevel("Map");}
		if (name=="Bouton_Medium") {GlobalCoreGame.GMD_Difficulty=1;Application.LoadLevel("Map");}
		if (name=="Bouton_Difficult") {GlobalCoreGame.GMD_Difficulty=2;Application.LoadLevel("Map");}

		if (name=="Bouton_Continuer") {GlobalCoreGame.NextLevel();Application.LoadLevel("InGame");}
		if (name=="Bouton_Back_Map") {GlobalCoreGame.NextLevel();Application.LoadLevel("Map");}

		if (name=="Bouton_HowToPlayJouer") {Application.LoadLevel("InGame");}

		if (name=="Bouton_Jouer") {Application.LoadLevel("niveaux");}
		if (name=="Bouton_Jouer") {Application.LoadLevel("niveaux");}
		if (name=="Bouton_Jouer") {Application.LoadLevel("niveaux");}
		if (name=="Bouton_TelnoLix") {VSChartboost.CBShowMoreGames();}
		if (name=="Bouton_Options") {Application.LoadLevel("options");}
		if (name=="Bouton_SuivezNous") {
			}
		if (name=="Bouton_Back_Options") {Application.LoadLevel("title");}
		if (name=="Bouton_Back_Credits") {Application.LoadLevel("options");}

		// GM_Sound flips between 0 and 1 (1 becomes 2, which resets to 0). At 0 the audio listener
		// resumes, and at 1 it is paused.
		if (name=="Bouton_Sound") {
			GlobalCoreGame.GM_Sound=GlobalCoreGame.GM_Sound+1;
			if (GlobalCoreGame.GM_Sound>1) {GlobalCoreGame.GM_Sound=0;}
			if (GlobalCoreGame.GM_Sound==0){AudioListener.pause = false;}
			if (GlobalCoreGame.GM_Sound==1){AudioListener.pause = true;}
			GlobalCoreGame.Changelanguage();
			GlobalCoreGame.SaveProgress();
		}

		if (name=="Bouton_Language") {
			GlobalCoreGame.GM_Language=GlobalCoreGame.GM_Language+1;
			// The language index cycles through 0 to 4, matching the five text arguments of
			// VsChangeTextMulti; 4 plus one wraps to 0.
			if (GlobalCoreGame.GM_Language>4) {GlobalCoreGame.GM_Language=0;}
			GlobalCoreGame.Changelanguage();
			GlobalCoreGame.SaveProgress();
		}
		if (name=="Bouton_Credits") {Application.LoadLevel("credits");}

		// Raises the main camera to height 20 and keeps x and z; Bouton_No sets it back to height
		// 1.
		if (name=="Bouton_Quitter") {Camera.main.transform.localPosition=new Vector3(Camera.main.transform.localPosition.x,20f,Camera.main.transform.localPosition.z);}
		if (name=="Bouton_Yes") {Application.Quit();}
		if (name=="Bouton_No") {Camera.main.transform.localPosition=new Vector3(Camera.main.transform.localPosition.x,1,Camera.main.transform.localPosition.z);}
		
		if (name=="Bouton_Pause")
		{
			GameObject MyPause = GameObject.Find("Pause_Scene");
			Animator MyPauseAnimator = MyPause.GetComponent<Animator>();
			MyPauseAnimator.Play("pause_on");
			
			// Sets the time scale to a tiny positive value, not 0, which slows time-driven motion
			// almost to a stop; InGame.FlagPause records the paused state.
			Time.timeScale=0.000000001f;
			InGame.FlagPause=1;
				
		}

		if (name=="Bouton_Pause_Continue")
		{
			GameObject MyPause = GameObject.Find("Pause_Scene");
			Animator MyPauseAnimator = MyPause.GetComponent<Animator>();
			MyPauseAnimator.Play("pause_off");
			Time.timeScale=1f;
			InGame.FlagPause=0;
			;
		}

		// Clears the pause the same way Continue does before loading map, so the next scene does
		// not start with time nearly frozen.
		if (name=="Bouton_Pause_Return")
		{
			GameObject MyPause = GameObject.Find("Pause_Scene");
			Animator MyPauseAnimator = MyPause.GetComponent<Animator>();
			MyPauseAnimator.Play("pause_off");
			Time.timeScale=1f;
			InGame.FlagPause=0;
			
			Application.LoadLevel("map");
			;
		}


	}	
}
