/*
 * Runs one round of a timed scrolling level. Awake caches the scene templates by name, hides them,
 * reads the chosen level and difficulty from GlobalCoreGame, and sets the music, visuals, lives,
 * score and round length. Each Update advances the round clock, drives the countdown, spawns a
 * random pattern from the level's table at a fixed interval until ten seconds before the end,
 * drops one puzzle bonus at a random second, and loads the next scene on time-out or when lives
 * reach zero. Score, life and puzzle state live in public static fields that AddLife, RemoveLife,
 * AddPuzzle and AddScore update along with the on-screen text and animations. Save_Info copies the
 * puzzle flag and score back to GlobalCoreGame just before each scene change.
 */
using System;

using UnityEngine;


/// <summary>
/// The static fields are refilled by each new instance's Awake, so they point at the current
/// scene's objects only after that Awake has run.
/// </summary>
public class InGameScript : MonoBehaviour
{
	/// <summary>
	/// These are three rocket variants, and Awake activates one of them by level: Fusee_1 for
	/// levels 1–6 and 9, Fusee_2 for level 7, and Fusee_3 for level 8.
	/// </summary>
	public GameObject Fusee_1;
	public GameObject Fusee_2;
	public GameObject Fusee_3;
	
	/// <summary>
	/// Awake replaces this clip only on some levels. The other levels keep the clip already
	/// assigned, and Awake then starts playback in every case.
	/// </summary>
	public AudioSource MusicIG;
	
public GameObject[] MobileButton;
		
	/// <summary>
	/// Seconds accumulated since PlayerTouchedFlag was raised. Update clears both values once this
	/// passes 5.
	/// </summary>
	private float PlayerTouched;
	/// <summary>
	/// RemoveLife sets this to 1 and Update sets it back to 0 five seconds later. A second hit
	/// inside that window does not restart the five seconds, because PlayerTouched is not reset.
	/// </summary>
	public static int PlayerTouchedFlag;
	
	/// <summary>
	/// Holds the level number from GlobalCoreGame. Awake treats a stored 0 as level 1 after the
	/// music step. Level 9 is the endless level: it has no puzzle and a very large GameTime.
	/// </summary>
	public static int IG_Level;
	public static int IG_Score;
	public static int IG_Life;
	/// <summary>
	/// Set to 1 once this level's puzzle piece is owned, either from the saved flag in Load_Info or
	/// by AddPuzzle. Save_Info writes it back.
	/// </summary>
	public static int IG_Puzzle;
	
	public static int FlagButton;
	public static int ScoreApparition;
	/// <summary>
	/// Round length in seconds, from 90 to 130 depending on level. On level 9 it is 1e11, so that
	/// round does not time out in practice.
	/// </summary>
	public static float GameTime;
	/// <summary>
	/// Seconds since Awake, summed from Time.deltaTime. Every timed event in Update and
	/// StartCounter is measured against it.
	/// </summary>
	public static float GameTimeCount;
	
	/// <summary>
	/// The second of the round at which the puzzle bonus spawns, picked once in Awake.
	/// </summary>
	private int RandomPuzzle;
	/// <summary>
	/// Guards the one-time puzzle spawn. It is 0 until the bonus has spawned or the piece is found
	/// already owned, then 1.
	/// </summary>
	private int RandomPuzzleok;
	/// <summary>
	/// Makes the rocket end animation start only once per round.
	/// </summary>
	private int FlagEndAnimation;
	
	private int FlagStartOnce;
	
	/// <summary>
	/// Seconds between pattern spawns: 2.5, 2.0 or 1.5 for difficulty 0, 1 or 2.
	/// </summary>
	private float IG_PatternTime;
	
	public static int IG_Difficulty;
	
	/// <summary>
	/// SoundStars is a pitch offset added to the puzzle pickup sound. Update zeroes it on every
	/// frame once SoundStarsCount exceeds one second.
	/// </summary>
	public static float SoundStarsCount;
	public static float SoundStars;
	
	
	//------------
	
	public static GameObject __Ballon_Patern1;
	/// <summary>
	/// Scene templates, found by name in MemoOBJ2 and then hidden by MemoOBJ. PutPattern spawns
	/// clones of them, so the originals stay inactive in place.
	/// </summary>
	public static GameObject __Ballon_Patern2;
	public static GameObject __Ballon_Patern3;
	public static GameObject __Ballon_Patern4;
	public static GameObject __Ballon_Patern5;
	public static GameObject __Ballon_Patern6;
	
	public static GameObject __Bird_Pattern1;
	public static GameObject __Bird_Pattern2;
	public static GameObject __Bird_Pattern3;
	public static GameObject __Bird_Pattern4;
	
	public static GameObject __Meteorite_Pattern1;
	public static GameObject __Meteorite_Pattern2;
	public static GameObject __Meteorite_Pattern3;
	public static GameObject __Meteorite_Pattern4;
	public static GameObject __Meteorite_Pattern5;
	
	public static GameObject __Satellite_Patern1;
	public static GameObject __Satellite_Patern2;
	
	public static GameObject __Stars_Pattern1;
	public static GameObject __Stars_Pattern2;
	public static GameObject __Stars_Pattern3;
	public static GameObject __Stars_Pattern4;
	public static GameObject __Stars_Pattern5;
	
	/// <summary>
	/// Spawned only from slot 18 of each pattern table, and only while IG_Life is below 3.
	/// </summary>
	public static GameObject BonusLife;
	/// <summary>
	/// Spawned once per round by Update, at the second held in RandomPuzzle.
	/// </summary>
	public static GameObject BonusPuzzle;
	
	/// <summary>
	/// PutPattern recognises the clones of Enemy_Avion, Enemy_Avion2, Enemy_Avion3, Enemy_Heli and
	/// Enemy_Ufo by name and sends them in from a random side instead of from the top or bottom.
	/// </summary>
	public static GameObject Enemy_Avion;
	public static GameObject Enemy_Avion2;
	public static GameObject Enemy_Avion3;
	
	public static GameObject Enemy_Ballon1;
	public static GameObject Enemy_Ballon2;
	public static GameObject Enemy_Ballon3;
	public static GameObject Enemy_Ballon4;
	public static GameObject Enemy_Ballon5;
	public static GameObject Enemy_Ballon6;
	public static GameObject Enemy_Ballon7;
	public static GameObject Enemy_Ballon8;
	
	public static GameObject Enemy_Bird;
	public static GameObject Enemy_Bird2;
	public static GameObject Enemy_Bird3;
	
	public static GameObject Enemy_Meteorite;
	
	public static GameObject Enemy_Satellite;
	public static GameObject Enemy_Satellite2;
	public static GameObject Enemy_Satellite3;
	
	public static GameObject StarPoints;
	
	public static GameObject Enemy_Heli;
	public static GameObject Enemy_Ufo;
	
	/// <summary>
	/// Effect templates, cached and hidden the same way as the pattern templates. Nothing in this
	/// class clones them.
	/// </summary>
	public static GameObject FX_HIT;
	public static GameObject FX_Life;
	public static GameObject FX_Meteorite;
	public static GameObject FX_Puzzle;
	public static GameObject FX_Score_10;
	public static GameObject FX_Score_50;
	public static GameObject FX_Score_100;
	public static GameObject FX_Stars;
	
	/// <summary>
	/// 0 means patterns spawn from y 15, and 1 means they spawn from y -15. Levels 7 and 8 use 1;
	/// every other level uses 0.
	/// </summary>
	public static int IG_Orientation;
	/// <summary>
	/// Load_Info resets this to 0. On level 9 only, Update raises it by 0.01 every 30 seconds.
	/// </summary>
	public static float LI_Speed;
	
	
	//------------
	
	
	public static int IG_HighScore;
	
	/// <summary>
	/// Seconds since the last pattern spawn. It starts at 0, so the first pattern appears after one
	/// IG_PatternTime interval, while the countdown is still showing.
	/// </summary>
	private float PtimerCount;
		
	
	//---------------
	
	void Load_Info()
	{
		// Copies level and difficulty from GlobalCoreGame and derives the per-level settings.
		// IG_HighScore takes the level's saved best; for level 0 it keeps its previous value.
		// Awake resets IG_Puzzle and RandomPuzzleok before calling this, so a saved puzzle can set
		// both back to 1.
		IG_Level=GlobalCoreGame.GMD_LevelCurrent;
		IG_Difficulty=GlobalCoreGame.GMD_Difficulty;
		
		LI_Speed=0.0f;
		// Any difficulty other than 0, 1 or 2 leaves IG_PatternTime at its previous value.
		if (IG_Difficulty==0) {IG_PatternTime=2.5f;}
    	else if (IG_Difficulty==1) {IG_PatternTime=2.0f;}
    	else if (IG_Difficulty==2) {IG_PatternTime=1.5f;}
    	
		// Only levels 7 and 8 play with the flipped orientation. A level outside 1–9 leaves
		// IG_Orientation unchanged.
		if (IG_Level==1) {IG_Orientation=0;}
    	else if (IG_Level==2) {IG_Orientation=0;}
    	else if (IG_Level==3) {IG_Orientation=0;}
    	else if (IG_Level==4) {IG_Orientation=0;}    	
    	else if (IG_Level==5) {IG_Orientation=0;}
    	else if (IG_Level==6) {IG_Orientation=0;}
    	else if (IG_Level==7) {IG_Orientation=1;}
    	else if (IG_Level==8) {IG_Orientation=1;}
    	else if (IG_Level==9) {IG_Orientation=0;}
    	
    	//------
    	if (IG_Level==1) {IG_HighScore=GlobalCoreGame.GMD_ScoreLevel1;}
    	else if (IG_Level==2) {IG_HighScore=GlobalCoreGame.GMD_ScoreLevel2;}
    	else if (IG_Level==3) {IG_HighScore=GlobalCoreGame.GMD_ScoreLevel3;}
    	else if (IG_Level==4) {IG_HighScore=GlobalCoreGame.GMD_ScoreLevel4;}
    	else if (IG_Level==5) {IG_HighScore=GlobalCoreGame.GMD_ScoreLevel5;}
    	else if (IG_Level==6) {IG_HighScore=GlobalCoreGame.GMD_ScoreLevel6;}
    	else if (IG_Level==7) {IG_HighScore=GlobalCoreGame.GMD_ScoreLevel7;}
    	else if (IG_Level==8) {IG_HighScore=GlobalCoreGame.GMD_ScoreLevel8;}
    	else if (IG_Level==9) {IG_HighScore=GlobalCoreGame.GMD_ScoreLevel9;}
    	//------
    	
    	
    	
    	if (IG_Level==1 && GlobalCoreGame.GMD_Puzzle1==1) {IG_Puzzle=1;}
    	// Each of levels 1–8 has a saved puzzle flag. Level 9 has none, so IG_Puzzle stays 0
    	// there.
    	if (IG_Level==2 && GlobalCoreGame.GMD_Puzzle2==1) {IG_Puzzle=1;}
    	if (IG_Level==3 && GlobalCoreGame.GMD_Puzzle3==1) {IG_Puzzle=1;}
    	if (IG_Level==4 && GlobalCoreGame.GMD_Puzzle4==1) {IG_Puzzle=1;}
    	if (IG_Level==5 && GlobalCoreGame.GMD_Puzzle5==1) {IG_Puzzle=1;}
    	if (IG_Level==6 && GlobalCoreGame.GMD_Puzzle6==1) {IG_Puzzle=1;}
    	if (IG_Level==7 && GlobalCoreGame.GMD_Puzzle7==1) {IG_Puzzle=1;}
    	if (IG_Level==8 && GlobalCoreGame.GMD_Puzzle8==1) {IG_Puzzle=1;}
    	
		//--
    	if (IG_Puzzle==1) 
		{
			// Shows the owned piece on the StatusPuzzle animator, using one animation state per
			// level.
			GameObject GGo;
			GGo=GameObject.Find("StatusPuzzle");
			
			Animator GAni = GGo.GetComponent<Animator>();
				
			// Marking the spawn as done keeps Update from offering a piece that is already owned.
			RandomPuzzleok=1;
			if (IG_Level==1) {GAni.Play("puzzle_1");}
			if (IG_Level==2) {GAni.Play("puzzle_2");}
			if (IG_Level==3) {GAni.Play("puzzle_3");}
			if (IG_Level==4) {GAni.Play("puzzle_4");}
			if (IG_Level==5) {GAni.Play("puzzle_5");}
			if (IG_Level==6) {GAni.Play("puzzle_6");}
			if (IG_Level==7) {GAni.Play("puzzle_7");}
			if (IG_Level==8) {GAni.Play("puzzle_8");}
		}
		//--
		
		
	}
	
	
	/// <summary>
	/// Writes this run's puzzle flag into the level's slot and the run's score into GMD_ScoreLevel.
	/// Update calls it just before loading an end scene. IG_Puzzle starts from the saved flag, so a
	/// piece owned once stays owned across runs.
	/// </summary>
	void Save_Info()
	{
		
		if (IG_Level==1) {GlobalCoreGame.GMD_Puzzle1=IG_Puzzle;}
    	if (IG_Level==2) {GlobalCoreGame.GMD_Puzzle2=IG_Puzzle;}
    	if (IG_Level==3) {GlobalCoreGame.GMD_Puzzle3=IG_Puzzle;}
    	if (IG_Level==4) {GlobalCoreGame.GMD_Puzzle4=IG_Puzzle;}
    	if (IG_Level==5) {GlobalCoreGame.GMD_Puzzle5=IG_Puzzle;}
    	if (IG_Level==6) {GlobalCoreGame.GMD_Puzzle6=IG_Puzzle;}
    	if (IG_Level==7) {GlobalCoreGame.GMD_Puzzle7=IG_Puzzle;}
    	if (IG_Level==8) {GlobalCoreGame.GMD_Puzzle8=IG_Puzzle;}
    	
    	// This one field receives the score whatever the level is; IG_HighScore is not written
    	// here.
    	GlobalCoreGame.GMD_ScoreLevel=IG_Score;
	}
  
	/// <summary>
	/// Only refreshes the score texts and changes no value. Points must be added to IG_Score before
	/// calling it.
	/// </summary>
	public static void AddScore()
	{
		ChangeScore();
	}
	
	/// <summary>
	/// Handles a puzzle pickup: it plays a sound, adds 100 points, sets the owned flag, and
	/// refreshes the score text and status icon. Each call adds another 100 points.
	/// </summary>
	public static void AddPuzzle()
	{
		// The pitch is raised by SoundStars, the shared offset that Update zeroes once
		// SoundStarsCount passes one second.
		VSAudio2.PlaySoundOne(4,1.0f,1.0f+SoundStars,false);
		
		IG_Score+=100;
		IG_Puzzle=1;
		ChangeScore();
		
		GameObject GGo;
			
		GGo=GameObject.Find("StatusPuzzle");
		Animator GAni = GGo.GetComponent<Animator>();
		
		
		if (IG_Level==1) {GAni.Play("puzzle_1");}
		if (IG_Level==2) {GAni.Play("puzzle_2");}
		if (IG_Level==3) {GAni.Play("puzzle_3");}
		if (IG_Level==4) {GAni.Play("puzzle_4");}
		if (IG_Level==5) {GAni.Play("puzzle_5");}
		if (IG_Level==6) {GAni.Play("puzzle_6");}
		if (IG_Level==7) {GAni.Play("puzzle_7");}
		if (IG_Level==8) {GAni.Play("puzzle_8");}
	}
	
	/// <summary>
	/// Takes one life, opens the five-second PlayerTouchedFlag window and shows the remaining
	/// hearts. A value outside 0–3 plays no animation. Update ends the round on a frame where
	/// IG_Life reads exactly 0.
	/// </summary>
	public static void RemoveLife()
	{
		IG_Life-=1;
		
		// Update counts five seconds from here and then clears this flag.
		PlayerTouchedFlag=1;
		
		
		GameObject GGo;
			
		GGo=GameObject.Find("Bouton_Life");
		
		Animator GAni = GGo.GetComponent<Animator>();
		
		if (IG_Life==3) {GAni.Play("Life_3_hearts");}
		if (IG_Life==2) {GAni.Play("Life_2_hearts");}
	 	if (IG_Life==1) {GAni.Play("Life_1_hearts");}
		if (IG_Life==0) {GAni.Play("Life_0_hearts");}
	}
	
	/// <summary>
	/// Adds one life, capped at 3, and 100 points. The points are given even at full health: 3
	/// lives becomes 4, clamps back to 3, and the score still rises by 100.
	/// </summary>
	public static void AddLife()
	{
		IG_Life+=1;
		IG_Score+=100;
		// The clamp runs after the increment, so the hearts shown never exceed three.
		if (IG_Life>3) {IG_Life=3;}
		ChangeScore();
		
		
		GameObject GGo;
			
		GGo=GameObject.Find("Bouton_Life");
		
		Animator GAni = GGo.GetComponent<Animator>();
		
		if (IG_Life==3) {GAni.Play("Life_3_hearts");}
		if (IG_Life==2) {GAni.Play("Life_2_hearts");}
	 	if (IG_Life==1) {GAni.Play("Life_1_hearts");}
		if (IG_Life==0) {GAni.Play("Life_0_hearts");}
	}
	
	//--
	
	void LoadObj(GameObject Go,string N)
	{
		// Go is passed by value, so this assignment changes only the local copy. The caller's
		// field is untouched and keeps what MemoOBJ2 stored.
		Go=GameObject.Find(N);
		// GameObject.Find cannot see inactive objects, so this must run after MemoOBJ2 has cached
		// each template.
		Go.SetActive(false);
	}
		
	/// <summary>
	/// Hides every template by looking each one up by name again, after MemoOBJ2 has taken its
	/// references.
	/// </summary>
	void MemoOBJ()
	{
		
		LoadObj(__Ballon_Patern1,"__Ballon_Patern1");
		LoadObj(__Ballon_Patern2,"__Ballon_Patern2");
		LoadObj(__Ballon_Patern3,"__Ballon_Patern3");
		LoadObj(__Ballon_Patern4,"__Ballon_Patern4");
		LoadObj(__Ballon_Patern5,"__Ballon_Patern5");
		LoadObj(__Ballon_Patern6,"__Ballon_Patern6");
	
		LoadObj(__Bird_Pattern1,"__Bird_Pattern1");
		LoadObj(__Bird_Pattern2,"__Bird_Pattern2");
		LoadObj(__Bird_Pattern3,"__Bird_Pattern3");
		LoadObj(__Bird_Pattern4,"__Bird_Pattern4");
	
		LoadObj(__Meteorite_Pattern1,"__Meteorite_Pattern1");
		LoadObj(__Meteorite_Pattern2,"__Meteorite_Pattern2");
		LoadObj(__Meteorite_Pattern3,"__Meteorite_Pattern3");
		LoadObj(__Meteorite_Pattern4,"__Meteorite_Pattern4");
		LoadObj(__Meteorite_Pattern5,"__Meteorite_Pattern5");
	
		LoadObj(__Satellite_Patern1,"__Satellite_Patern1");
		LoadObj(__Satellite_Patern2,"__Satellite_Patern2");
	
		LoadObj(__Stars_Pattern1,"__Stars_Pattern1");
		LoadObj(__Stars_Pattern2,"__Stars_Pattern2");
		LoadObj(__Stars_Pattern3,"__Stars_Pattern3");
		LoadObj(__Stars_Pattern4,"__Stars_Pattern4");
		LoadObj(__Stars_Pattern5,"__Stars_Pattern5");
	
		LoadObj(BonusLife,"BonusLife");
		LoadObj(BonusPuzzle,"BonusPuzzle");
	
		LoadObj(Enemy_Avion,"Enemy_Avion");
		LoadObj(Enemy_Avion2,"Enemy_Avion2");
		LoadObj(Enemy_Avion3,"Enemy_Avion3");
	
		LoadObj(Enemy_Ballon1,"Enemy_Ballon1");
		LoadObj(Enemy_Ballon2,"Enemy_Ballon2");
		LoadObj(Enemy_Ballon3,"Enemy_Ballon3");
		LoadObj(Enemy_Ballon4,"Enemy_Ballon4");
		LoadObj(Enemy_Ballon5,"Enemy_Ballon5");
		LoadObj(Enemy_Ballon6,"Enemy_Ballon6");
		LoadObj(Enemy_Ballon7,"Enemy_Ballon7");
		LoadObj(Enemy_Ballon8,"Enemy_Ballon8");
	
		LoadObj(Enemy_Bird,"Enemy_Bird");
		LoadObj(Enemy_Bird2,"Enemy_Bird2");
		LoadObj(Enemy_Bird3,"Enemy_Bird3");
	
		LoadObj(Enemy_Meteorite,"Enemy_Meteorite");
	
		LoadObj(Enemy_Satellite,"Enemy_Satellite");
		LoadObj(Enemy_Satellite2,"Enemy_Satellite2");
		LoadObj(Enemy_Satellite3,"Enemy_Satellite3");
	
		LoadObj(StarPoints,"StarPoints");
	
		LoadObj(Enemy_Heli,"Enemy_Heli");
		LoadObj(Enemy_Ufo,"Enemy_Ufo");
	
		LoadObj(FX_HIT,"FX_HIT");
		LoadObj(FX_Life,"FX_Life");
		LoadObj(FX_Meteorite,"FX_Meteorite");
		LoadObj(FX_Puzzle,"FX_Puzzle");
		LoadObj(FX_Score_10,"FX_Score_10");
		LoadObj(FX_Score_50,"FX_Score_50");
		LoadObj(FX_Score_100,"FX_Score_100");
		LoadObj(FX_Stars,"FX_Stars");
	}
	
	/// <summary>
	/// Stores each template in its static field while it is still active. A name missing from the
	/// scene leaves that field null, and Instantiate in PutPattern throws when it is given null.
	/// </summary>
	void MemoOBJ2()
	{
		__Ballon_Patern1=GameObject.Find("__Ballon_Patern1");
		__Ballon_Patern2=GameObject.Find("__Ballon_Patern2");
		__Ballon_Patern3=GameObject.Find("__Ballon_Patern3");
		__Ballon_Patern4=GameObject.Find("__Ballon_Patern4");
		__Ballon_Patern5=GameObject.Find("__Ballon_Patern5");
		__Ballon_Patern6=GameObject.Find("__Ballon_Patern6");
	
		__Bird_Pattern1=GameObject.Find("__Bird_Pattern1");
		__Bird_Pattern2=GameObject.Find("__Bird_Pattern2");
		__Bird_Pattern3=GameObject.Find("__Bird_Pattern3");
		__Bird_Pattern4=GameObject.Find("__Bird_Pattern4");
	
		__Meteorite_Pattern1=GameObject.Find("__Meteorite_Pattern1");
		__Meteorite_Pattern2=GameObject.Find("__Meteorite_Pattern2");
		__Meteorite_Pattern3=GameObject.Find("__Meteorite_Pattern3");
		__Meteorite_Pattern4=GameObject.Find("__Meteorite_Pattern4");
		__Meteorite_Pattern5=GameObject.Find("__Meteorite_Pattern5");
	
		__Satellite_Patern1=GameObject.Find("__Satellite_Patern1");
		__Satellite_Patern2=GameObject.Find("__Satellite_Patern2");
	
		__Stars_Pattern1=GameObject.Find("__Stars_Pattern1");
		__Stars_Pattern2=GameObject.Find("__Stars_Pattern2");
		__Stars_Pattern3=GameObject.Find("__Stars_Pattern3");
		__Stars_Pattern4=GameObject.Find("__Stars_Pattern4");
		__Stars_Pattern5=GameObject.Find("__Stars_Pattern5");
	
		BonusLife=GameObject.Find("BonusLife");
		BonusPuzzle=GameObject.Find("BonusPuzzle");
	
	
		Enemy_Heli=GameObject.Find("Enemy_Heli");
		Enemy_Ufo=GameObject.Find("Enemy_Ufo");
	
		Enemy_Avion=GameObject.Find("Enemy_Avion");
		Enemy_Avion2=GameObject.Find("Enemy_Avion2");
		Enemy_Avion3=GameObject.Find("Enemy_Avion3");
	
		Enemy_Ballon1=GameObject.Find("Enemy_Ballon1");
		Enemy_Ballon2=GameObject.Find("Enemy_Ballon2");
		Enemy_Ballon3=GameObject.Find("Enemy_Ballon3");
		Enemy_Ballon4=GameObject.Find("Enemy_Ballon4");
		Enemy_Ballon5=GameObject.Find("Enemy_Ballon5");
		Enemy_Ballon6=GameObject.Find("Enemy_Ballon6");
		Enemy_Ballon7=GameObject.Find("Enemy_Ballon7");
		Enemy_Ballon8=GameObject.Find("Enemy_Ballon8");
	
		Enemy_Bird=GameObject.Find("Enemy_Bird");
		Enemy_Bird2=GameObject.Find("Enemy_Bird2");
		Enemy_Bird3=GameObject.Find("Enemy_Bird3");
	
		Enemy_Meteorite=GameObject.Find("Enemy_Meteorite");
	
		Enemy_Satellite=GameObject.Find("Enemy_Satellite");
		Enemy_Satellite2=GameObject.Find("Enemy_Satellite2");
		Enemy_Satellite3=GameObject.Find("Enemy_Satellite3");
	
		StarPoints=GameObject.Find("StarPoints");
	
		FX_HIT=GameObject.Find("FX_HIT");
		FX_Life=GameObject.Find("FX_Life");
		FX_Meteorite=GameObject.Find("FX_Meteorite");
		FX_Puzzle=GameObject.Find("FX_Puzzle");
		FX_Score_10=GameObject.Find("FX_Score_10");
		FX_Score_50=GameObject.Find("FX_Score_50");
		FX_Score_100=GameObject.Find("FX_Score_100");
		FX_Stars=GameObject.Find("FX_Stars");
	}
  
  	//--
  	
  	public static void ChangeScore()
  	{
		// The best score rises along with the score, so both texts match once the best is passed.
		// For example, with a best of 300 and a score of 310, both texts show 00310.
		if (IG_Score>IG_HighScore) {IG_HighScore=IG_Score;}
		// D5 pads to at least five digits: 42 prints as 00042, and 123456 prints in full. One
		// string per language is passed with the target object's name.
		GlobalCoreGame.VsChangeTextMulti("Text_Score",
		"Score: "+IG_Score.ToString("D5"),
		"Score: "+IG_Score.ToString("D5"),
		"Ergebnis: "+IG_Score.ToString("D5"),
		"Puntuación: "+IG_Score.ToString("D5"),
		"Punteggio: "+IG_Score.ToString("D5"));
		GlobalCoreGame.VsChangeTextMulti("Text_TonMeilleurScore",
		"Meilleur Score: "+IG_HighScore.ToString("D5"),
		"Highest score: "+IG_HighScore.ToString("D5"),
		"Rekord: "+IG_HighScore.ToString("D5"),
		"Mejor puntuación: "+IG_HighScore.ToString("D5"),
		"Record: "+IG_HighScore.ToString("D5"));
	}
  	
	//---------------
	
	void Awake()
    {
		// Keeps the device screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	
		// The order matters: references are cached while the objects are still active, and only
		// then does MemoOBJ hide them.
		MemoOBJ2();
		MemoOBJ();
    
				
		// Reset before Load_Info, which sets both back to 1 when the level's piece is already
		// owned.
		IG_Puzzle=0;
		RandomPuzzleok=0;
		
		Load_Info();
		
		
		
		// Only levels 0, 2, 4, 6 and 8 swap the clip; the other levels play the clip already
		// assigned. This check still sees a stored level 0, because the remap to level 1 happens
		// further down.
		if (IG_Level==0) {MusicIG.clip=Resources.Load("Starfield1") as AudioClip;}
    	if (IG_Level==2) {MusicIG.clip=Resources.Load("Starfield2") as AudioClip;}
    	if (IG_Level==4) {MusicIG.clip=Resources.Load("Starfield1") as AudioClip;}
    	if (IG_Level==6) {MusicIG.clip=Resources.Load("Starfield2") as AudioClip;}    	
    	if (IG_Level==8) {MusicIG.clip=Resources.Load("Starfield1") as AudioClip;}
    	
    	MusicIG.Play();
    	
		// Level 9 has no puzzle slot, so its status icon is hidden.
		if (IG_Level==9)
		{
			GameObject GGo=GameObject.Find("StatusPuzzle");
			GGo.SetActive(false);
			
		}
    	
		// Every round starts at three lives and a score of zero, whatever the static fields held
		// from the previous scene.
		IG_Life=3;
		IG_Score=0;
		ChangeScore();


		// Clears any hit window left over from the previous scene.
		PlayerTouched=0.0f;
        PlayerTouchedFlag=0;
        
        //--
    	if (IG_Level==0) {IG_Level=1;}
    	// A stored level 0 has just become level 1, so every step from here on sees 1.
    	FlagStartOnce=0;
    	
		GameObject GGO;
    	//---
		GGO=GameObject.Find("Text_LevelX");
		
    	// Renames Text_LevelX according to the level. After the rename, that object can no longer
    	// be found under its old name.
    	if (IG_Level==1) {GGO.name="Text_N1";}
    	if (IG_Level==2) {GGO.name="Text_N2";}
    	if (IG_Level==3) {GGO.name="Text_N3";}
    	if (IG_Level==4) {GGO.name="Text_N4";}    	
    	if (IG_Level==5) {GGO.name="Text_N5";}
    	if (IG_Level==6) {GGO.name="Text_N6";}
    	if (IG_Level==7) {GGO.name="Text_N7";}
    	if (IG_Level==8) {GGO.name="Text_N8";}
    	if (IG_Level==9) {GGO.name="Text_INFINI";}
    	//---
    	GGO=GameObject.Find("StatusGoal");
    	
    	// Levels 7 and 8 play with IG_Orientation 1. The goal marker is moved to a fixed local y
    	// and mirrored vertically by negating its y scale.
    	if (IG_Level==7)
    	{
    		
    		GGO.transform.localPosition=new Vector3(GGO.transform.localPosition.x,0.8314533f,GGO.transform.localPosition.z);
			GGO.transform.localScale=new Vector3(GGO.transform.localScale.x,-GGO.transform.localScale.y,GGO.transform.localScale.z);
			
    		
    	}
    	
    	if (IG_Level==8)
    	{
			GGO.transform.localPosition=new Vector3(GGO.transform.localPosition.x,0.8314533f,GGO.transform.localPosition.z);
			GGO.transform.localScale=new Vector3(GGO.transform.localScale.x,-GGO.transform.localScale.y,GGO.transform.localScale.z);
    	}
    	
    	if (IG_Level==9)
    	{
			// On level 9 the goal marker is moved 100 units down in local space.
			GGO.transform.localPosition=new Vector3(GGO.transform.localPosition.x,(GGO.transform.localPosition.y-100),GGO.transform.localPosition.z);
    	}
    	//---
		if (IG_Level==0) {GameTime=90;}
    	// The round lasts 90 seconds on level 1 and gains 10 seconds at levels 2, 4, 6 and 8, up
    	// to 130.
    	if (IG_Level==1) {GameTime=90;}
    	if (IG_Level==2) {GameTime=100;}
    	if (IG_Level==3) {GameTime=100;}
    	if (IG_Level==4) {GameTime=110;}    	
    	if (IG_Level==5) {GameTime=110;}
    	if (IG_Level==6) {GameTime=120;}
    	if (IG_Level==7) {GameTime=120;}
    	if (IG_Level==8) {GameTime=130;}
    	if (IG_Level==9) {GameTime=100000000000f;}
    	
		// The integer Range excludes its upper bound, so the puzzle second lies between 6 and
		// GameTime-7. For level 1's 90 seconds that is 6 to 83.
		RandomPuzzle=UnityEngine.Random.Range(6,(int)GameTime-6);
    	
    	GGO=GameObject.Find("____Level_Background");
    	
    	Animator GAni = GGO.GetComponent<Animator>();
		
    	// Level 9 reuses the level 5 background, just as it reuses the level 5 pattern table.
    	if (IG_Level==1) {GAni.Play("BG_Level1");}
    	else if (IG_Level==2) {GAni.Play("BG_Level2");}
    	else if (IG_Level==3) {GAni.Play("BG_Level3");}
    	else if (IG_Level==4) {GAni.Play("BG_Level4");}    	
    	else if (IG_Level==5) {GAni.Play("BG_Level5");}
    	else if (IG_Level==6) {GAni.Play("BG_Level6");}
    	else if (IG_Level==7) {GAni.Play("BG_Level7");}
    	else if (IG_Level==8) {GAni.Play("BG_Level8");}
    	else if (IG_Level==9) {GAni.Play("BG_Level5");}
    	
    	// Chooses the rocket variant; its mapping matches IG_Orientation apart from level 8, which
    	// gets its own rocket.
    	int TypeRock=0;
		if (IG_Level==1) {TypeRock=0;}
    	else if (IG_Level==2) {TypeRock=0;}
    	else if (IG_Level==3) {TypeRock=0;}
    	else if (IG_Level==4) {TypeRock=0;}    	
    	else if (IG_Level==5) {TypeRock=0;}
    	else if (IG_Level==6) {TypeRock=0;}
    	else if (IG_Level==7) {TypeRock=1;}
    	else if (IG_Level==8) {TypeRock=2;}
    	else if (IG_Level==9) {TypeRock=0;}

		if (TypeRock==0) {Fusee_1.SetActive(true);}
    	if (TypeRock==1) {Fusee_2.SetActive(true);}
    	if (TypeRock==2) {Fusee_3.SetActive(true);}
    	
    	// GameTimeCount is static, so it must be zeroed on every scene load or the new round would
    	// start at the old time.
    	GameTimeCount=0.0f;
    	FlagEndAnimation=0;
    }
	
	// Use this for initialization
	void Start ()
	{
		// Refreshes the texts again after every object's Awake has run.
		ChangeScore();
		// Clears the win flag, which Update sets to 1 when the round is completed.
		GlobalCoreGame.WinGame=0;
	}
	
	/// <summary>
	/// Clones a hidden template at the spawner's position, attaches ScrollInGame and activates the
	/// copy. The copy is placed at y 15 for orientation 0 or y -15 for orientation 1, with a random
	/// x between -6 and 7.
	/// </summary>
	void PutPattern(GameObject PN)
	{
		GameObject aPattern = (GameObject)Instantiate(PN, transform.position, Quaternion.identity);
		aPattern.AddComponent<ScrollInGame>();
		aPattern.SetActive(true);
		// Instantiate adds a suffix to the clone's name. Restoring the template's name lets the
		// flying-object check below match it.
		aPattern.name=PN.name;
		
		float FTY;
		FTY=0;
		// Any other orientation value leaves the height at 0.
		if (IG_Orientation==0) {FTY=15.0f;}
    	if (IG_Orientation==1) {FTY=-15.0f;}
		aPattern.transform.position=new Vector3(UnityEngine.Random.Range(-6.0f,7.0f),FTY,0);
   
		//---
		int FlagCheck=0;
		if (aPattern.name=="Enemy_Avion") {FlagCheck=1;}
		else if (aPattern.name=="Enemy_Avion2") {FlagCheck=1;}
		else if (aPattern.name=="Enemy_Avion3") {FlagCheck=1;}
		else if (aPattern.name=="Enemy_Heli") {FlagCheck=1;}
		else if (aPattern.name=="Enemy_Ufo") {FlagCheck=1;}

		// Flying enemies enter from a random side instead. Side 0 gets AutoScrollLeft, sits 4
		// below the base height and starts at x -15 to -5. Side 1 gets AutoScrollRight, sits 3
		// above and starts at x 15 to 25, mirrored by negating its x scale. For example,
		// orientation 0 with side 1 gives y 18.
		if (FlagCheck==1)
		{
			// Integer Range(0,2) returns either 0 or 1.
			int RandomPositionFlyingObject=UnityEngine.Random.Range(0,2);
			if (RandomPositionFlyingObject==0)
			{
				aPattern.AddComponent<AutoScrollLeft>();
				FTY-=4.0f;
				aPattern.transform.position=new Vector3(UnityEngine.Random.Range(-5.0f,-15.0f),FTY,0);
			}
			if (RandomPositionFlyingObject==1)
			{
				aPattern.AddComponent<AutoScrollRight>();
				FTY+=3.0f;			
				aPattern.transform.position=new Vector3(UnityEngine.Random.Range(15.0f,25.0f),FTY,0);
				aPattern.transform.localScale=new Vector3(-aPattern.transform.localScale.x,aPattern.transform.localScale.y,aPattern.transform.localScale.z);
			}

		}		
	}
	
	/// <summary>
	/// Picks one of 20 equally likely slots, because Range(0,20) returns 0 to 19. Level 1 has 6
	/// star, 5 bird, 3 helicopter and 5 plane slots, plus slot 18, which spawns nothing when lives
	/// are full.
	/// </summary>
	void RandomPatternLevel1()
	{
    	int T;
    	T=UnityEngine.Random.Range(0,20);
    	
    	if (T==0) {
    	
    	PutPattern(__Stars_Pattern1);}
    	
    	else if (T==1) {
    	
    	PutPattern(__Stars_Pattern2);}
    	
    	else if (T==2) {
    	
    	PutPattern(__Stars_Pattern3);}
    	
    	else if (T==3) {
    	
    	PutPattern(__Stars_Pattern4);}
    	
    	
    	else if (T==4) {
    	PutPattern(__Bird_Pattern1);
    	}
    	else if (T==5) {
    	PutPattern(__Bird_Pattern2);
    	}
    	else if (T==6) {
    	PutPattern(Enemy_Heli);
    	}
    	else if (T==7) {
    	
    	PutPattern(Enemy_Avion);
    	}
    	else if (T==8) {	
    	PutPattern(Enemy_Avion2);
    	}
    	else if (T==9) {	
    	PutPattern(Enemy_Avion3);
    	}
    	else if (T==10) {
    	PutPattern(__Stars_Pattern5);
    	}
    	else if (T==11) {
    	PutPattern(__Stars_Pattern2);
    	}
    	else if (T==12) {
    	PutPattern(__Bird_Pattern4);
    	}
    	else if (T==13) {
    	PutPattern(__Bird_Pattern4);
    	}
    	else if (T==14) {
    	PutPattern(__Bird_Pattern3);
    	}
    	
    	
    	
    	
    	
    	else if (T==15) {
    	PutPattern(Enemy_Heli);
    	}
    	else if (T==16) {
    	
    	PutPattern(Enemy_Avion2);
    	}
    	else if (T==17) {	
    	PutPattern(Enemy_Heli);
    	}
    	else if (T==18) {	
    		// At full health this slot spawns nothing; every table follows the same rule.
    		if (IG_Life<3)
    		{
    			PutPattern(BonusLife);
    		}
    	}
    	else if (T==19) {	
    	PutPattern(Enemy_Avion);
    	}
	}
	
	/// <summary>
	/// Same shape as level 1, with balloons in place of birds: 6 star, 6 balloon, 6 plane, 1
	/// helicopter and the life slot.
	/// </summary>
	void RandomPatternLevel2()
	{
    	int T;
    	T=UnityEngine.Random.Range(0,20);
    	
    	if (T==0) {
    	
    	PutPattern(__Stars_Pattern1);}
    	
    	else if (T==1) {
    	
    	PutPattern(__Stars_Pattern2);}
    	
    	else if (T==2) {
    	
    	PutPattern(__Stars_Pattern3);}
    	
    	else if (T==3) {
    	
    	PutPattern(__Stars_Pattern4);}
    	
  		
    	else if (T==4) {
    	PutPattern(__Ballon_Patern1);
    	}
    	else if (T==5) {
    	PutPattern(__Ballon_Patern2);
    	}
    	else if (T==6) {
    	PutPattern(__Ballon_Patern3);
    	}
    	else if (T==7) {
    	
    	PutPattern(Enemy_Avion);
    	}
    	else if (T==8) {	
    	PutPattern(Enemy_Avion2);
    	}
    	else if (T==9) {	
    	PutPattern(Enemy_Avion3);
    	}
    	else if (T==10) {
    		PutPattern(__Stars_Pattern5);
    	}
    	else if (T==11) {
    		PutPattern(__Stars_Pattern2);
    	}
    	else if (T==12) {
    	PutPattern(__Ballon_Patern4);
    	}
    	else if (T==13) {
    	PutPattern(__Ballon_Patern5);
    	}
    	else if (T==14) {
    	PutPattern(__Ballon_Patern6);
    	}
    	else if (T==15) {
    	PutPattern(Enemy_Heli);
    	}
    	else if (T==16) {
    	
    	PutPattern(Enemy_Avion2);
    	}
    	else if (T==17) {	
    	PutPattern(Enemy_Avion3);
    	}
    	else if (T==18) {	
    		if (IG_Life<3)
    		{
    			PutPattern(BonusLife);
    		}
    	}
    	else if (T==19) {	
    	PutPattern(Enemy_Avion);
    	}
	}
	
	/// <summary>
	/// No side-entering enemies here: 6 star, 6 balloon and 7 meteorite slots, plus the life slot.
	/// Meteorite patterns 1 and 3 each fill two of the meteorite slots.
	/// </summary>
	void RandomPatternLevel3()
	{
    	int T;
    	T=UnityEngine.Random.Range(0,20);
    	
    	if (T==0) {
    	PutPattern(__Stars_Pattern1);
    	}
    	else if (T==1) {
    	PutPattern(__Stars_Pattern2);
    	}
    	
    	else if (T==2) {
    	
    	PutPattern(__Stars_Pattern3);}
    	
    	else if (T==3) {
    	
    	PutPattern(__Stars_Pattern4);}
    	
    	else if (T==4) {
    	PutPattern(__Ballon_Patern1);
    	}
    	else if (T==5) {
    	PutPattern(__Ballon_Patern2);
    	}
    	else if (T==6) {
    	PutPattern(__Ballon_Patern3);
    	}
    	else if (T==7) {
    	PutPattern(__Meteorite_Pattern1);
    	}
    	else if (T==8) {
    	
    	PutPattern(__Meteorite_Pattern2);
    	}
    	else if (T==9) {	
    	PutPattern(__Meteorite_Pattern3);
    	}
    	else if (T==10) {	
    	PutPattern(__Stars_Pattern5);
    	}
    	else if (T==11) {	
    		PutPattern(__Stars_Pattern2);
    	}
    	else if (T==12) {
    	PutPattern(__Ballon_Patern4);
    	}
    	else if (T==13) {
    	PutPattern(__Ballon_Patern5);
    	}
    	else if (T==14) {
    	
    	PutPattern(__Ballon_Patern6);
    	}
    	
    	else if (T==15) {
    	PutPattern(__Meteorite_Pattern3);
    	}
    	
    	else if (T==16) {
    	
    	PutPattern(__Meteorite_Pattern4);
    	}
    	else if (T==17) {	
    	PutPattern(__Meteorite_Pattern5);
    	}
    	else if (T==18) {	
    		if (IG_Life<3)
    		{
    			PutPattern(BonusLife);
    		}
    	}
    	else if (T==19) {	
    	PutPattern(__Meteorite_Pattern1);
    	}
	}
	
	/// <summary>
	/// Satellites take the balloon slots: 6 star, 6 satellite (pattern 1 in four of them), 7
	/// meteorite, plus the life slot.
	/// </summary>
	void RandomPatternLevel4()
	{
    	int T;
    	T=UnityEngine.Random.Range(0,20);
    	
    	if (T==0) {
    	PutPattern(__Stars_Pattern1);
    	}
    	else if (T==1) {
    	PutPattern(__Stars_Pattern2);
    	}
    	
    	else if (T==2) {
    	
    	PutPattern(__Stars_Pattern3);}
    	
    	else if (T==3) {
    	
    	PutPattern(__Stars_Pattern4);}
    	
    	else if (T==4) {
    	PutPattern(__Satellite_Patern1);
    	}
    	else if (T==5) {
    	
    	PutPattern(__Satellite_Patern2);
    	}
    	else if (T==6) {
    	PutPattern(__Satellite_Patern1);
    	}
    	else if (T==7) {
    	PutPattern(__Meteorite_Pattern1);
    	}
    	else if (T==8) {
    	
    	PutPattern(__Meteorite_Pattern2);
    	}
    	else if (T==9) {	
    	PutPattern(__Meteorite_Pattern3);
    	}
    	else if (T==10) {	
    	PutPattern(__Stars_Pattern5);
    	}
    	else if (T==11) {	
    		PutPattern(__Stars_Pattern2);
    	}
    	else if (T==12) {
    	PutPattern(__Satellite_Patern1);
    	}
    	else if (T==13) {
    	PutPattern(__Satellite_Patern2);
    	}
    	else if (T==14) {
    	PutPattern(__Satellite_Patern1);
    	}
    	
    	else if (T==15) {
    	PutPattern(__Meteorite_Pattern3);
    	}
    	
    	else if (T==16) {
    	
    	PutPattern(__Meteorite_Pattern4);
    	}
    	else if (T==17) {	
    	PutPattern(__Meteorite_Pattern5);
    	}
    	else if (T==18) {	
    		if (IG_Life<3)
    		{
    			PutPattern(BonusLife);
    		}
    	}
    	else if (T==19) {	
    	PutPattern(__Meteorite_Pattern1);
    	}
	}
	
	/// <summary>
	/// Also used for level 9. It has 6 star, 3 satellite, 6 meteorite and 4 UFO slots, plus the
	/// life slot, so one spawn in five is a UFO entering from the side.
	/// </summary>
	void RandomPatternLevel5()
	{
    	int T;
    	T=UnityEngine.Random.Range(0,20);
    	
    	if (T==0) {
    	PutPattern(__Stars_Pattern1);
    	}
    	else if (T==1) {
    	PutPattern(__Stars_Pattern2);
    	}
    	
    	else if (T==2) {
    	
    	PutPattern(__Stars_Pattern3);}
    	
    	else if (T==3) {
    	
    	PutPattern(__Stars_Pattern4);}
    	
    	else if (T==4) {
    	PutPattern(__Satellite_Patern1);
    	}
    	else if (T==5) {
    	
    	PutPattern(__Satellite_Patern2);
    	}
    	else if (T==6) {
    	PutPattern(__Satellite_Patern1);
    	}
    	else if (T==7) {
    	PutPattern(__Meteorite_Pattern1);
    	}
    	else if (T==8) {
    	
    	PutPattern(__Meteorite_Pattern2);
    	}
    	else if (T==9) {	
    	PutPattern(Enemy_Ufo);
    	}
    	else if (T==10) {	
    	PutPattern(__Stars_Pattern5);
    	}
    	else if (T==11) {	
    		PutPattern(__Stars_Pattern2);
    	}
    	else if (T==12) {
    	PutPattern(Enemy_Ufo);
    	}
    	else if (T==13) {
    	PutPattern(Enemy_Ufo);
    	}
    	else if (T==14) {
    	PutPattern(Enemy_Ufo);
    	}
    	
    	else if (T==15) {
    	PutPattern(__Meteorite_Pattern3);
    	}
    	
    	else if (T==16) {
    	
    	PutPattern(__Meteorite_Pattern4);
    	}
    	else if (T==17) {	
    	PutPattern(__Meteorite_Pattern5);
    	}
    	else if (T==18) {	
    		if (IG_Life<3)
    		{
    			PutPattern(BonusLife);
    		}
    	}
    	else if (T==19) {	
    	PutPattern(__Meteorite_Pattern1);
    	}
	}
	
	/// <summary>
	/// 6 star, 5 satellite, 3 UFO and 5 meteorite slots, plus the life slot.
	/// </summary>
	void RandomPatternLevel6()
	{
    	int T;
    	T=UnityEngine.Random.Range(0,20);
    	
    	if (T==0) {
    	PutPattern(__Stars_Pattern1);
    	}
    	else if (T==1) {
    	PutPattern(__Stars_Pattern2);
    	}
    	
    	else if (T==2) {
    	
    	PutPattern(__Stars_Pattern3);}
    	
    	else if (T==3) {
    	
    	PutPattern(__Stars_Pattern4);}
    	
    	else if (T==4) {
    	PutPattern(__Satellite_Patern1);
    	}
    	else if (T==5) {
    	
    	PutPattern(__Satellite_Patern2);
    	}
    	else if (T==6) {
    	PutPattern(__Satellite_Patern1);
    	}
    	else if (T==7) {
    	PutPattern(Enemy_Ufo);
    	}
    	else if (T==8) {
    	
    	PutPattern(__Meteorite_Pattern2);
    	}
    	else if (T==9) {	
    	PutPattern(__Meteorite_Pattern3);
    	}
    	else if (T==10) {	
    	PutPattern(__Stars_Pattern5);
    	}
    	else if (T==11) {	
    		PutPattern(__Stars_Pattern2);
    	}
    	else if (T==12) {
    	PutPattern(Enemy_Ufo);
    	}
    	else if (T==13) {
    	PutPattern(__Satellite_Patern2);
    	}
    	else if (T==14) {
    	PutPattern(__Satellite_Patern1);
    	}
    	
    	else if (T==15) {
    	PutPattern(Enemy_Ufo);
    	}
    	
    	else if (T==16) {
    	
    	PutPattern(__Meteorite_Pattern4);
    	}
    	else if (T==17) {	
    	PutPattern(__Meteorite_Pattern5);
    	}
    	else if (T==18) {	
    		if (IG_Life<3)
    		{
    			PutPattern(BonusLife);
    		}
    	}
    	else if (T==19) {	
    	PutPattern(__Meteorite_Pattern1);
    	}
	}
	
	/// <summary>
	/// Close to the level 2 mix: 6 star, 6 balloon, 5 plane, 1 UFO and 1 helicopter slot, plus the
	/// life slot.
	/// </summary>
	void RandomPatternLevel7()
	{
    	int T;
    	T=UnityEngine.Random.Range(0,20);
    	
    	if (T==0) {
    	
    	PutPattern(__Stars_Pattern1);}
    	
    	else if (T==1) {
    	
    	PutPattern(__Stars_Pattern2);}
    	
    	else if (T==2) {
    	
    	PutPattern(__Stars_Pattern3);}
    	
    	else if (T==3) {
    	
    	PutPattern(__Stars_Pattern4);}
    	
    	else if (T==4) {
    	PutPattern(__Ballon_Patern1);
    	}
    	else if (T==5) {
    	PutPattern(__Ballon_Patern2);
    	}
    	else if (T==6) {
    	PutPattern(__Ballon_Patern3);
    	}
    	else if (T==7) {
    	
    	PutPattern(Enemy_Avion);
    	}
    	else if (T==8) {	
    	PutPattern(Enemy_Avion2);
    	}
    	else if (T==9) {	
    	PutPattern(Enemy_Avion3);
    	}
    	else if (T==10) {
    	PutPattern(__Stars_Pattern5);
    	}
    	else if (T==11) {
    	PutPattern(__Stars_Pattern2);
    	}
    	else if (T==12) {
    	PutPattern(__Ballon_Patern4);
    	}
    	else if (T==13) {
    	PutPattern(__Ballon_Patern5);
    	}
    	else if (T==14) {
    	PutPattern(__Ballon_Patern6);
    	}
    	else if (T==15) {
    	PutPattern(Enemy_Ufo);
    	}
    	else if (T==16) {
    	
    	PutPattern(Enemy_Heli);
    	}
    	else if (T==17) {	
    	PutPattern(Enemy_Avion3);
    	}
    	else if (T==18) {	
    		if (IG_Life<3)
    		{
    			PutPattern(BonusLife);
    		}
    	}
    	else if (T==19) {	
    	PutPattern(Enemy_Avion);
    	}
	}
	
	/// <summary>
	/// 6 star, 6 bird (patterns 3 and 4 fill two slots each), 6 plane and 1 helicopter slot, plus
	/// the life slot.
	/// </summary>
	void RandomPatternLevel8()
	{
    	int T;
    	T=UnityEngine.Random.Range(0,20);
    	
    	if (T==0) {
    	
    	PutPattern(__Stars_Pattern1);}
    	
    	else if (T==1) {
    	
    	PutPattern(__Stars_Pattern2);}
    	
    	else if (T==2) {
    	
    	PutPattern(__Stars_Pattern3);}
    	
    	else if (T==3) {
    	
    	PutPattern(__Stars_Pattern4);}
    	
    	
    	else if (T==4) {
    	PutPattern(__Bird_Pattern1);
    	}
    	else if (T==5) {
    	PutPattern(__Bird_Pattern2);
    	}
    	else if (T==6) {
    	PutPattern(__Bird_Pattern3);
    	}
    	
    	else if (T==7) {
    	
    	PutPattern(Enemy_Avion);
    	}
    	else if (T==8) {	
    	PutPattern(Enemy_Avion2);
    	}
    	else if (T==9) {	
    	PutPattern(Enemy_Avion3);
    	}
    	else if (T==10) {
    	PutPattern(__Stars_Pattern5);
    	}
    	else if (T==11) {
    	PutPattern(__Stars_Pattern2);
    	}
    	else if (T==12) {
    	PutPattern(__Bird_Pattern4);
    	}
    	else if (T==13) {
    	PutPattern(__Bird_Pattern4);
    	}
    	else if (T==14) {
    	PutPattern(__Bird_Pattern3);
    	}
    	
    	
    	
    	else if (T==15) {
    	PutPattern(Enemy_Heli);
    	}
    	else if (T==16) {
    	
    	PutPattern(Enemy_Avion2);
    	}
    	else if (T==17) {	
    	PutPattern(Enemy_Avion3);
    	}
    	else if (T==18) {	
    		if (IG_Life<3)
    		{
    			PutPattern(BonusLife);
    		}
    	}
    	else if (T==19) {	
    	PutPattern(Enemy_Avion);
    	}
	}
	
	//---------
	
	void StartCounter()
	{
		// Each step fires once, guarded by its own flag, when the rounded clock reaches its
		// second. A silent 3 shows at second 0, then 3, 2 and 1 each come with a beep, GO! at 4,
		// and the text clears at 5. Mathf.Round makes each step start about half a second early:
		// at 1.6 seconds, the 2 appears.
		if (Mathf.Round(GameTimeCount)==0 && flag1==0)
		{
			GameObject GGo=GameObject.Find("Text_Start");
			EasyFontTextMesh aTextMesh = (EasyFontTextMesh)GGo.GetComponent(typeof(EasyFontTextMesh));aTextMesh.Text="3";
			flag1=1;
		}
		if (Mathf.Round(GameTimeCount)==1 && flag2==0)
		{
			GameObject GGo=GameObject.Find("Text_Start");
			EasyFontTextMesh aTextMesh = (EasyFontTextMesh)GGo.GetComponent(typeof(EasyFontTextMesh));aTextMesh.Text="3";
				// The first 3 was shown silently at second 0; the beep comes with this second
				// display of 3.
				VSAudio2.PlaySound(3,0.25f,0.8f,false);
			flag2=1;
		}
		if (Mathf.Round(GameTimeCount)==2 && flag3==0)
		{
			GameObject GGo=GameObject.Find("Text_Start");
			EasyFontTextMesh aTextMesh = (EasyFontTextMesh)GGo.GetComponent(typeof(EasyFontTextMesh));aTextMesh.Text="2";
				VSAudio2.PlaySound(3,0.25f,0.8f,false);
			flag3=1;
		}
		if (Mathf.Round(GameTimeCount)==3 && flag4==0)
		{
			GameObject GGo=GameObject.Find("Text_Start");
			EasyFontTextMesh aTextMesh = (EasyFontTextMesh)GGo.GetComponent(typeof(EasyFontTextMesh));aTextMesh.Text="1";
			VSAudio2.PlaySound(3,0.25f,0.8f,false);
			flag4=1;
		}
		if (Mathf.Round(GameTimeCount)==4 && flag5==0)
		{
			GameObject GGo=GameObject.Find("Text_Start");
			EasyFontTextMesh aTextMesh = (EasyFontTextMesh)GGo.GetComponent(typeof(EasyFontTextMesh));aTextMesh.Text="GO!";
			flag5=1;
			// A pitch of 1.4 instead of 0.8 sets GO apart from the numbers.
			VSAudio2.PlaySound(3,0.25f,1.4f,false);
		}
		if (Mathf.Round(GameTimeCount)==5 && flag6==0)
		{
			GameObject GGo=GameObject.Find("Text_Start");
			// Clearing the text ends the countdown, since no later rounded second matches a step.
			EasyFontTextMesh aTextMesh = (EasyFontTextMesh)GGo.GetComponent(typeof(EasyFontTextMesh));aTextMesh.Text="";
			flag6=1;
		}
		
	}
	
	
	/// <summary>
	/// Countdown guards. They start at 0 on a new instance, so the countdown runs once per scene
	/// load.
	/// </summary>
	int flag1,flag2,flag3,flag4,flag5,flag6;
	
	/// <summary>
	/// Runs the round once per frame, in order. First the clocks advance and the countdown runs.
	/// Then the loss and time-out checks may save and load a new scene. Last come spawning, the end
	/// animation and the hit window.
	/// </summary>
	void Update ()
	{
		// The endless level speeds up: LI_Speed rises by 0.01 every 30 seconds starting at 5
		// seconds. For example, 40 seconds falls in the band from 35 to 65 with i = 1, giving
		// 0.01. Past 305 seconds no band matches, so the value stays at 0.09.
		if (IG_Level==9)
		{
			int DifM=30;
			float DifT=0.01f;
			// IG_PatternTime is set to 2.0 during the first 15 seconds and nothing later changes
			// it. Level 9 therefore spawns every 2 seconds at any difficulty.
			if (GameTimeCount>0 && GameTimeCount<15) {IG_PatternTime=2.0f;}
			for (int i=0;i<10;i++)
			{
				if ((GameTimeCount>=(DifM*i+5)) && (GameTimeCount<(DifM*(i+1)+5)))
				{LI_Speed=DifT*i;}
			}
			
		}
		
		// SoundStarsCount is never reset in this class, so after the first second SoundStars is
		// zeroed on every frame.
		SoundStarsCount+=Time.deltaTime;
		if (SoundStarsCount>1) {SoundStars=0;}
		GameTimeCount+=Time.deltaTime;
    	PtimerCount+=Time.deltaTime;
    	
    	StartCounter();

		// Losing all lives saves and leaves the scene. On level 9, whose timer is effectively
		// endless, this counts as a win and goes to the bravo scene.
		if (IG_Life==0) 
		{
			Save_Info();
			if (IG_Level!=9){Application.LoadLevel("perdu");}
			else 
			{GlobalCoreGame.WinGame=1;Application.LoadLevel("bravo");}
		}
		
		// A time-out is a win. The flag is set for the next scene, which is bravo except after
		// levels 6 and 8, which continue to Animation_2 and Animation_3.
		if (GameTimeCount>GameTime)
		{
			Save_Info();
			GlobalCoreGame.WinGame=1;
			if (IG_Level==1) {Application.LoadLevel("bravo");}
			if (IG_Level==2) {Application.LoadLevel("bravo");}
			if (IG_Level==3) {Application.LoadLevel("bravo");}
			if (IG_Level==4) {Application.LoadLevel("bravo");}
			
			if (IG_Level==5) {Application.LoadLevel("bravo");}
			if (IG_Level==6) {Application.LoadLevel("Animation_2");}
			
			if (IG_Level==7) {Application.LoadLevel("bravo");}
			if (IG_Level==8) {Application.LoadLevel("Animation_3");}
			if (IG_Level==9) {Application.LoadLevel("bravo");}
		}
		
		// Spawns the puzzle bonus once, 0.28 seconds before the chosen second. It is skipped on
		// level 9, and also when the piece is already owned, because RandomPuzzleok is then
		// already 1.
		if (IG_Level!=9 && GameTimeCount>(RandomPuzzle-0.28f) && RandomPuzzleok==0)
		{
			RandomPuzzleok=1;
			PutPattern(BonusPuzzle);
		}
		
		// Spawning runs every IG_PatternTime seconds and stops 10 seconds before the end. For
		// example, level 1 at difficulty 0 (90 seconds, 2.5-second interval) spawns from about 2.5
		// seconds up to 80 seconds, roughly 31 patterns.
		if (GameTimeCount<(GameTime-10.0f) && PtimerCount>IG_PatternTime)
    	{
    		if (IG_Level==1) {RandomPatternLevel1();}
	    	
	    	if (IG_Level==2) {RandomPatternLevel2();}
	    	
	    	if (IG_Level==3) {RandomPatternLevel3();}
	    	
	    	if (IG_Level==4) {RandomPatternLevel4();}
	    	
	    	
	    	if (IG_Level==5) {RandomPatternLevel5();}
	    	if (IG_Level==6) {RandomPatternLevel6();}
	    	if (IG_Level==7) {RandomPatternLevel7();}
	    	if (IG_Level==8) {RandomPatternLevel8();}	    	
	    	// The endless level reuses the level 5 table.
	    	if (IG_Level==9) {RandomPatternLevel5();}	    	
	    	
	    		        	
	    	// The timer is reset to 0 rather than reduced by the interval, so each wait lasts the
	    	// interval plus part of a frame.
	    	PtimerCount=0;
    	}
    	
    	// Six seconds before time-out the rocket's end animation starts, once per round.
    	if (GameTimeCount>(GameTime-6) && FlagEndAnimation==0)
    	{
			FlagEndAnimation=1;
			
    		GameObject GGo;
			
			GGo=GameObject.Find("Fusee2D");
			
			Animator GAni = GGo.GetComponent<Animator>();
			
			GAni.Play("fuse_end");
			
    	}
    	
    	
    	// Counts down the five-second window that RemoveLife opened.
    	if (PlayerTouchedFlag==1) 
    	{
    		PlayerTouched+=Time.deltaTime;
    		if (PlayerTouched>5) {PlayerTouchedFlag=0;PlayerTouched=0.0f;}
    	}
	}
	
}
