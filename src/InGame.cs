/*
 * Runs one level of a Unity dodge game, from setup to the end of the level. Start reads the
 * current player's level from GlobalGame and uses it to pick five enemy types, the level length
 * and, on levels 7 to 10, a mirrored mode. It also builds hidden templates, loaded from Resources,
 * for enemies, stars, the level bonus and oxygen. Update clones those templates on timers, handles
 * life loss and timed invincibility, copies the score into GlobalGame and moves the rocket.
 * FixedUpdate ends the level by time (GameOver = 2); losing every life ends it with GameOver = 1.
 * Shared state lives in public static fields, many of which Start resets.
 */
using UnityEngine;

public class InGame : MonoBehaviour
{
	/// <summary>
	/// Update shows PauseObj while this is 1 and hides it while it is 0; any other value leaves
	/// PauseObj as it is.
	/// </summary>
	public static int FlagPause;
	
	public GameObject PauseObj;
	
	/// <summary>
	/// 1 on normal levels and -1 on levels 7 to 10. It multiplies every horizontal rocket move and
	/// decides which spawn side gets a mirrored scale in NewMeteor.
	/// </summary>
	private int Reverse = 1;
	
	/// <summary>
	/// Hidden templates built in Start from the five chosen enemy types. NewMeteor clones the one
	/// whose slot number (0 to 4) it draws.
	/// </summary>
	GameObject Meteorite1;
	GameObject Meteorite2;
	GameObject Meteorite3;
	GameObject Meteorite4;
	GameObject Meteorite5;
	
	/// <summary>
	/// Type codes 0 to 10. EnemyString maps each code to the Resources prefab name with the same
	/// number, so code 5 (Enemy_Ballon4) loads "Ballon_Meteo".
	/// </summary>
	private int Enemy_Meteor = 0;
	
	
	private int Enemy_Bird = 2;
	private int Enemy_Bird2 = 3;
	private int Enemy_Bird3 = 4;
	private int Enemy_Satellite = 1;
	private int Enemy_Ballon1 = 8;
	private int Enemy_Ballon2 = 9;
	private int Enemy_Ballon3 = 10;
	private int Enemy_Ballon4 = 5;
	private int Enemy_Avion = 6;
	private int Enemy_Avion2 = 7;
	
	

	/// <summary>
	/// Level length in seconds: 75 + 5 per level, so level 3 gives 90. Level 11 uses 1e9, so time
	/// practically never ends it.
	/// </summary>
	float TimeToWin = 0;
	float TimeGame;
	/// <summary>
	/// One-shot guards. Each level spawns at most one bonus and one oxygen pickup.
	/// </summary>
	int FlagTime = 0;
	int FlagOxygene = 0;
	
	int FlagWin = 0;
	
	/// <summary>
	/// Type codes for the five spawn slots, set per level in Start. Duplicates raise a type's odds:
	/// level 4 puts Ballon1 in two slots, so it spawns 2 times in 5. A level outside 1 to 10 leaves
	/// all five at 0, which makes every spawn a meteor.
	/// </summary>
	int Enemy1 = 0;
	int Enemy2 = 0;
	int Enemy3 = 0;
	int Enemy4 = 0;
	int Enemy5 = 0;
	/// <summary>
	/// Starts as the level number and selects the "__BonusN" prefab. Start turns 0 into 1, and
	/// level 11 reuses "__Bonus1".
	/// </summary>
	int Bonus1 = 0;
	
	/// <summary>
	/// Public so it can be set per scene: 0 loads "star", 1 loads "star2".
	/// </summary>
	public int StarsX = 0;
	
	int CLevel = 0;
	
	/// <summary>
	/// Spawn times drawn in Start between 10 and TimeToWin - 25 seconds. Update only spawns pickups
	/// while TimeGame &lt; TimeToWin - 20, so the drawn time always falls inside that window. Level
	/// 1 (80 s) draws from 10 to 55.
	/// </summary>
	float randomBonus = 0;
	float randomOxygene = 0;
	
	/// <summary>
	/// 0 or 180. It becomes the Z rotation of every spawned object, so spawns turn upside down on
	/// reversed levels.
	/// </summary>
	int ReverseObj = 0;
	
	GameObject Stars1;
	GameObject Bonus;
	GameObject Oxygene;
	
	/// <summary>
	/// GUI-layer copies of the bonus prefab. Update shows them once Bonus_Ok_Memo holds 1 for this
	/// level.
	/// </summary>
	GameObject BonusEnd;
	GameObject BonusStatus;
	
	public GameObject MainCamera;
	public GameObject GuiCamera;
	
	/// <summary>
	/// Set to 1 when the running score beats the stored high score for this level.
	/// </summary>
	int FlagHighScore = 0;
	
	public GameObject Scored;
	
	public GameObject ThreeStarsLife;

	public float SpeedFactor;
	
	private Animator Animator1;
	private Animator Animator2;
	
	Animator AnimatorCamera;
	Animator AnimatorCameraGui;
	
	public GameObject Fusee;
	
	Animator AnimatorFusee;
	
	
	/// <summary>
	/// Score for this level only; each AddScore call adds 10.
	/// </summary>
	public static int Score = 0;
	
	public static int StartScene = 0;
	/// <summary>
	/// Seconds since the last enemy spawn. It is reset to 0 on each spawn.
	/// </summary>
	public static float EnemyWait = 0;
	public static float EnemySpeed = 0;
	
	/// <summary>
	/// Seconds since the last star spawn. It is reset to 0 on each spawn.
	/// </summary>
	public static float StarWait = 0;
	public static float StarSpeed = 0;
	
	/// <summary>
	/// Set to 1 to take a life. Update handles it and clears it in the same frame, so repeated sets
	/// within one frame cost a single life.
	/// </summary>
	public static int FlagLooseLife = 0;
	public static int CurrentGameLife = 0;

	
	/// <summary>
	/// Seconds since Start. The rocket ignores input until this passes 4.
	/// </summary>
	float SceneStart = 0;
	/// <summary>
	/// Set by AddScore. Update plays the score animation once and clears it.
	/// </summary>
	public static int ScoreTouched = 0;
	/// <summary>
	/// 0 while playing, 1 after losing all lives, 2 after time runs out. The value is passed to
	/// both camera animators.
	/// </summary>
	public static int GameOver = 0;
	
	public GameObject ObjectAvailable;
	
	
	public CircleCollider2D cc2D;
	public Rigidbody2D rb2D;
	
	/// <summary>
	/// 1 for 5 seconds after a life is lost. InvicibilityWait counts that time in Update.
	/// </summary>
	public static float Invicibility = 0;
	float InvicibilityWait = 0;
	
	public static int CurrentLevel = 0;

	/// <summary>
	/// Spawns one enemy. Choix draws a slot from 0 to 4 with equal odds (the integer Random.Range
	/// excludes its upper bound), and that slot's type code sets the position, height, scale and
	/// side. Every type code branch zeroes the X and Y angles, and the Z angle is replaced by
	/// ReverseObj further down.
	/// </summary>
	void NewMeteor()
	{
		int FlagRIGHTorLEFT = 0;
		
		// Default spawn x, from -65 to 70, used by the non-flying types.
		var enemyposR = Random.Range(-65f,70f);
		int Choix = Random.Range(0,5);
		
		int AlienType = 0;
		
		
		if (Choix == 0) AlienType = Enemy1;
		if (Choix == 1) AlienType = Enemy2;
		if (Choix == 2) AlienType = Enemy3;
		if (Choix == 3) AlienType = Enemy4;
		if (Choix == 4) AlienType = Enemy5;
		
		float ScaleGenerated = Random.Range(8f,20f);
		
		// Used as the spawn height, not as a rotation. It stays 80 except for Bird, which draws a
		// height from 0 to 80.
		float NewRotationBird = 80;
		
		float u = 0;
		float v = 0;
		float w = 0;
		
		u = Random.Range(0f,359f);
		v = Random.Range(0f,359f);
		w = Random.Range(0f,359f);
		
		if (AlienType == Enemy_Meteor)
		{
			u = 0;
			v = 0;
		    w = 0;
			
			// Meteors get a scale from 20 to 23.
			ScaleGenerated = 18 + Random.Range(2f,5f);
			
		}
		
		if (AlienType == Enemy_Satellite)
		{
			u = 0;
			v = 0;
		    w = 0;
			
			// Satellites get a fixed small scale, replacing the random 8 to 20.
			ScaleGenerated = 2;
			
		}
		
		
		if (AlienType == Enemy_Bird)
		{
			// Bird :)
			
			NewRotationBird = Random.Range(-0f,80f);
			
			
			// Flyers start off screen. Side 0 puts x between -59 and -50, side 1 between 100 and
			// 109, because Random.Range(0,10) yields 0 to 9. A scale of -2 on the right mirrors
			// the sprite.
			int RandomPositionFlyingObject = Random.Range(0,2);
				// Left
				if (RandomPositionFlyingObject == 0) enemyposR = (-50) - Random.Range(0,10);
				// Right
				if (RandomPositionFlyingObject == 1) enemyposR = 100 + Random.Range(0,10);

			
			u = 0;
			v = 0;
		    w = 0;
			
			if (RandomPositionFlyingObject == 0) ScaleGenerated = 2;
			if (RandomPositionFlyingObject == 1) ScaleGenerated = -2;
			
			FlagRIGHTorLEFT = RandomPositionFlyingObject;
			
		
		}
		
		// Same side choice as Bird, but the spawn height stays at 80.
		if (AlienType == Enemy_Bird2)
		{
			// Bird :)
			
		
			int RandomPositionFlyingObject = Random.Range(0,2);
			// Left
			if (RandomPositionFlyingObject == 0) enemyposR = (-50) - Random.Range(0,10);
			// Right
			if (RandomPositionFlyingObject == 1) enemyposR = 100 + Random.Range(0,10);
			
			
			u = 0;
			v = 0;
		    w = 0;
			
			if (RandomPositionFlyingObject == 0) ScaleGenerated = 2;
			if (RandomPositionFlyingObject == 1) ScaleGenerated = -2;
			
			FlagRIGHTorLEFT = RandomPositionFlyingObject;
		
		}
		
		if (AlienType == Enemy_Bird3)
		{
			// Bird :)
			
			// ne pas tourner l'objet
			
			int RandomPositionFlyingObject = Random.Range(0,2);
			// Left
			if (RandomPositionFlyingObject == 0) enemyposR = (-50) - Random.Range(0,10);
			// Right
			if (RandomPositionFlyingObject == 1) enemyposR = 100 + Random.Range(0,10);
			
			
			u = 0;
			v = 0;
		    w = 0;
			
			if (RandomPositionFlyingObject == 0) ScaleGenerated = 2;
			if (RandomPositionFlyingObject == 1) ScaleGenerated = -2;
			
			FlagRIGHTorLEFT = RandomPositionFlyingObject;
		
		}
		
		
		// Planes use the same off-screen side logic as the birds, at height 80.
		if (AlienType == Enemy_Avion)
		{
			int RandomPositionFlyingObject = Random.Range(0,2);
			// Left
			if (RandomPositionFlyingObject == 0) enemyposR = (-50) - Random.Range(0,10);
			// Right
			if (RandomPositionFlyingObject == 1) enemyposR = 100 + Random.Range(0,10);
			
			
			u = 0;
			v = 0;
		    w = 0;
			
			if (RandomPositionFlyingObject == 0) ScaleGenerated = 2;
			if (RandomPositionFlyingObject == 1) ScaleGenerated = -2;
			
			FlagRIGHTorLEFT = RandomPositionFlyingObject;
		
		}
		
		
		if (AlienType == Enemy_Avion2)
		{
			int RandomPositionFlyingObject = Random.Range(0,2);
			// Left
			if (RandomPositionFlyingObject == 0) enemyposR = (-50) - Random.Range(0,10);
			// Right
			if (RandomPositionFlyingObject == 1) enemyposR = 100 + Random.Range(0,10);
			
			
			u = 0;
			v = 0;
		    w = 0;
			
			if (RandomPositionFlyingObject == 0) ScaleGenerated = 2;
			if (RandomPositionFlyingObject == 1) ScaleGenerated = -2;
			
			FlagRIGHTorLEFT = RandomPositionFlyingObject;
		
		}
		
		
		// Each balloon type keeps its default x and gets a fixed scale: 2, 2.5, 3 or 3.5.
		if (AlienType == Enemy_Ballon1)
		{
				
			u = 0;
			v = 0;
		    w = 0;
			
			ScaleGenerated = 2;
			
			// Ballon1
			
		}
		
		if (AlienType == Enemy_Ballon2)
		{
				
			u = 0;
			v = 0;
		    w = 0;
			
			ScaleGenerated = 2.5f;
			
			// Ballon2
			
		}
		
		if (AlienType == Enemy_Ballon3)
		{
				
			u = 0;
			v = 0;
		    w = 0;
			
			ScaleGenerated = 3;
			
			// Ballon3
		}
		
		if (AlienType == Enemy_Ballon4)
		{
				
			u = 0;
			v = 0;
		    w = 0;
			
			ScaleGenerated = 3.5f;
			
			// Ballon4
			
		}
		
		
		// Clones the chosen template at (x, height, 0). The template is inactive, so the clone
		// must be activated.
		GameObject _Ennemy = null;
		
		if (Choix == 0)
            _Ennemy = (GameObject)Instantiate(Meteorite1, new Vector3(enemyposR, NewRotationBird, 0), Quaternion.identity);
        else if (Choix == 1)
            _Ennemy = (GameObject)Instantiate(Meteorite2, new Vector3(enemyposR, NewRotationBird, 0), Quaternion.identity);
		else if (Choix == 2)
            _Ennemy = (GameObject)Instantiate(Meteorite3, new Vector3(enemyposR, NewRotationBird, 0), Quaternion.identity);
		else if (Choix == 3)
            _Ennemy = (GameObject)Instantiate(Meteorite4, new Vector3(enemyposR, NewRotationBird, 0), Quaternion.identity);
		else if (Choix == 4)
            _Ennemy = (GameObject)Instantiate(Meteorite5, new Vector3(enemyposR, NewRotationBird, 0), Quaternion.identity);
		
		_Ennemy.SetActive(true);
		
		// The random Z angle is dropped and replaced by 0 or 180, depending on the level.
		w = ReverseObj;
		
		_Ennemy.transform.rotation = Quaternion.Euler(u, v, w);
		
		// On normal levels side-1 spawns get Y and Z scale negated; on reversed levels side-0
		// spawns do. Non-flyers keep side 0, so a meteor of scale 20 on level 7 gets (20,-20,-20).
		// A right-side bird on level 1 gets (-2,2,2).
		if (Reverse == 1)
		{
		  if (FlagRIGHTorLEFT == 0)
			  _Ennemy.transform.localScale = new Vector3(ScaleGenerated,ScaleGenerated,ScaleGenerated);
		  if (FlagRIGHTorLEFT == 1)
			  _Ennemy.transform.localScale = new Vector3(ScaleGenerated,-ScaleGenerated,-ScaleGenerated);
		}

		if (Reverse == -1)
		{
			if (FlagRIGHTorLEFT == 1)
			  _Ennemy.transform.localScale = new Vector3(ScaleGenerated,ScaleGenerated,ScaleGenerated);
		    if (FlagRIGHTorLEFT == 0)
			  _Ennemy.transform.localScale = new Vector3(ScaleGenerated,-ScaleGenerated,-ScaleGenerated);
		}
		

	}
	
	/// <summary>
	/// Spawns a star at a random x from -60 to 65 and y = 270 - 270 + 150 = 150. It is turned 270
	/// degrees about Y and by ReverseObj about Z.
	/// </summary>
	void NewStars()
	{
		
		var enemyposR = Random.Range(-60f,65f);
		float u = 0;
		float v = 270;
		float w = 0;
		
		w = ReverseObj;
		
		GameObject _Ennemy = (GameObject)Instantiate(Stars1, new Vector3(enemyposR, v-270+150, 0), Quaternion.identity);
			_Ennemy.SetActive(true);
		_Ennemy.transform.rotation = Quaternion.Euler(u, v, w);
	}
	
	/// <summary>
	/// Clones the bonus template at y 150 with scale 0.35. The clone carries the tag, collider,
	/// rigidbody and AutoBonus that Start added to the template.
	/// </summary>
	void NewBonus()
	{
		
		var enemyposR = Random.Range(-60f,65f);
		float u = 0;
		float v = 0;
		float w = 0;
		
		w = ReverseObj;

		GameObject _Ennemy = (GameObject)Instantiate(Bonus, new Vector3(enemyposR, v+150, 0), Quaternion.identity);
		_Ennemy.SetActive(true);
		_Ennemy.transform.rotation = Quaternion.Euler(u, v, w);
		_Ennemy.transform.localScale = new Vector3(0.35f,0.35f,0.35f);
	}
	
	/// <summary>
	/// Same as NewBonus, but for the oxygen template.
	/// </summary>
	void NewOxygene()
	{
		
		var enemyposR = Random.Range(-60f,65f);
		float u = 0;
		float v = 0;
		float w = 0;
		
		w = ReverseObj;

		GameObject _Ennemy = (GameObject)Instantiate(Oxygene, new Vector3(enemyposR, v+150, 0), Quaternion.identity);
		_Ennemy.SetActive(true);
		_Ennemy.transform.rotation = Quaternion.Euler(u, v, w);
		_Ennemy.transform.localScale = new Vector3(0.35f,0.35f,0.35f);
	}

	/// <summary>
	/// Fills the end-screen texts. The score shown is GlobalGame.Score + GlobalGame.CurrentScore.
	/// The best score comes from Player_x_HighScore_level, which Update has already raised during
	/// play.
	/// </summary>
	void GameEndChangeData()
	{
		GameObject goTexte;
		EasyFontTextMesh efTextTitre;
		string Texte;
		int ID;

		goTexte = GameObject.Find("Title_Score_GameOver");
		efTextTitre = (EasyFontTextMesh)goTexte.GetComponent(typeof(EasyFontTextMesh));
		efTextTitre.Text = "Score:" + (GlobalGame.Score + GlobalGame.CurrentScore).ToString();
		
		goTexte = GameObject.Find("Win_Score");
		efTextTitre = (EasyFontTextMesh)goTexte.GetComponent(typeof(EasyFontTextMesh));
		efTextTitre.Text = "TON SCORE :" + (GlobalGame.Score + GlobalGame.CurrentScore).ToString();
		
		ID = GlobalGame.Player_x_High_Score[GlobalGame.CurrentPlayer];
		
		goTexte = GameObject.Find("Win_HighScore");
		efTextTitre = (EasyFontTextMesh)goTexte.GetComponent(typeof(EasyFontTextMesh));
		
		efTextTitre.Text = "MEILLEUR SCORE :" + GlobalGame.Player_x_HighScore_level[GlobalGame.CurrentPlayer,GlobalGame.CurrentLevel].ToString();
	}
	
	/// <summary>
	/// Maps a type code to the prefab name that Start passes to Resources.Load.
	/// </summary>
	string EnemyString(int Enemy_Number)
	{
		string string1 = string.Empty;
		
		if (Enemy_Number == 0)
			string1 = "meteor";
		if (Enemy_Number == 1)
			string1 = "Satellite"; // spoutnik
		if (Enemy_Number == 2)
			string1 = "Bird";
		if (Enemy_Number == 3)
			string1 = "Bird2";
		if (Enemy_Number == 4)
			string1 = "Bird3";
		if (Enemy_Number == 5)
			string1 = "Ballon_Meteo";
		if (Enemy_Number == 6)
			string1 = "AvionGaston";
		if (Enemy_Number == 7)
			string1 = "AvionGaston2";
		if (Enemy_Number == 8)
			string1 = "Ballon_Meteo_2";
		if (Enemy_Number == 9)
			string1 = "Ballon_Meteo_3";
		if (Enemy_Number == 10)
			string1 = "Ballon_Meteo_4";
		
		return string1;
	}
	
	// Use this for initialization
	void Start () 
	{
		// Sets up the level. It reads the level number, fills the per-level tables, builds the
		// hidden templates and resets the static state. Static fields keep their values across
		// scene loads, so each one has to be set here again.
		FlagHighScore = 0;
		GlobalGame.FlagButton = 0;
		
		CLevel = GlobalGame.Player_x_Current_Level[GlobalGame.CurrentPlayer];
		
		
		// TimeToWin must be set before randomBonus and randomOxygene are drawn further down.
		TimeToWin = 75 + (CLevel * 5 );
		
		if (CLevel == 11)
		    TimeToWin = 1e9f;
		
		// Per-level enemy table. Levels 7 to 10 change the mix (7 is meteors and satellites only,
		// 8 birds only, 9 mostly balloons).
		if (CLevel == 1)
		{
			Enemy1 = Enemy_Bird;
			Enemy2 = Enemy_Bird2;
			Enemy3 = Enemy_Bird3;
			Enemy4 = Enemy_Avion;
			Enemy5 = Enemy_Ballon1;
		}
		if (CLevel == 2)
		{
			Enemy1 = Enemy_Avion2;
			Enemy2 = Enemy_Bird2;
			Enemy3 = Enemy_Bird3;
			Enemy4 = Enemy_Avion;
			Enemy5 = Enemy_Ballon2;
		}
		if (CLevel == 3)
		{
			Enemy1 = Enemy_Ballon4;
			Enemy2 = Enemy_Ballon1;
			Enemy3 = Enemy_Bird3;
			Enemy4 = Enemy_Avion;
			Enemy5 = Enemy_Ballon3;
		}
		if (CLevel == 4)
		{
			Enemy1 = Enemy_Ballon1;
			Enemy2 = Enemy_Avion2;
			Enemy3 = Enemy_Bird3;
			Enemy4 = Enemy_Avion;
			Enemy5 = Enemy_Ballon1;
		}
		if (CLevel == 5)
		{
			Enemy1 = Enemy_Avion2;
			Enemy2 = Enemy_Bird2;
			Enemy3 = Enemy_Bird3;
			Enemy4 = Enemy_Avion;
			Enemy5 = Enemy_Ballon1;
		}
		
		if (CLevel == 6)
		{
			Enemy1 = Enemy_Meteor;
			Enemy2 = Enemy_Bird2;
			Enemy3 = Enemy_Avion2;
			Enemy4 = Enemy_Avion;
			Enemy5 = Enemy_Ballon4;
		}
		
		if (CLevel == 7)
		{
			Enemy1 = Enemy_Meteor;
			Enemy2 = Enemy_Meteor;
			Enemy3 = Enemy_Meteor;
			Enemy4 = Enemy_Satellite;
			Enemy5 = Enemy_Satellite;
		}
		
		if (CLevel == 8)
		{
			Enemy1 = Enemy_Bird;
			Enemy2 = Enemy_Bird2;
			Enemy3 = Enemy_Bird3;
			Enemy4 = Enemy_Bird;
			Enemy5 = Enemy_Bird2;
		}
		
		if (CLevel == 9)
		{
			Enemy1 = Enemy_Ballon1;
			Enemy2 = Enemy_Ballon2;
			Enemy3 = Enemy_Ballon3;
			Enemy4 = Enemy_Ballon4;
			Enemy5 = Enemy_Avion2;
		}
		
		if (CLevel == 10)
		{
			Enemy1 = Enemy_Bird;
			Enemy2 = Enemy_Bird2;
			Enemy3 = Enemy_Bird3;
			Enemy4 = Enemy_Avion;
			Enemy5 = Enemy_Ballon1;
		}
		
		
		
		Bonus1 = CLevel;
		
		Reverse = 1;
		
		ReverseObj = 0;
		
		CurrentLevel = CLevel;
		
		FlagWin = 0;
		
		
		// Clears the bonus-collected marks for entries 0 to 19, so the bonus GUI stays hidden
		// until a mark is set again during this level.
		for (int i=0;i<=19;i++)
		   GlobalGame.Bonus_Ok_Memo[i] = 0;
		
		
		GlobalGame.CurrentLevel = CLevel;
		
		Animator1 = Scored.GetComponent<Animator>();
		Animator2 = ThreeStarsLife.GetComponent<Animator>();
		AnimatorCamera = MainCamera.GetComponent<Animator>();
		AnimatorCameraGui = GuiCamera.GetComponent<Animator>();
		
		AnimatorFusee = Fusee.GetComponent<Animator>();
		
		// Levels 7 to 10 switch the camera animator to its Reverse state, flip the movement sign
		// and turn spawns by 180 degrees.
		if (CLevel == 7)
		{
			AnimatorCamera.SetInteger("Reverse",1);
			Reverse = -1;
			ReverseObj = 180;
		}
		
		if (CLevel == 8)
		{
			AnimatorCamera.SetInteger("Reverse",1);
			Reverse = -1;
			ReverseObj = 180;
		}
		
		if (CLevel == 9)
		{
			AnimatorCamera.SetInteger("Reverse",1);
			Reverse = -1;
			ReverseObj = 180;
		}
		
		if (CLevel == 10)
		{
			AnimatorCamera.SetInteger("Reverse",1);
			Reverse = -1;
			ReverseObj = 180;
		}
		
		FlagTime = 0;
		FlagOxygene = 0;
		
		Score = 0;
		
		GlobalGame.LoadLevel(CLevel);
		
		randomBonus = Random.Range(10,TimeToWin - 25);
		randomOxygene = Random.Range(10,TimeToWin - 25);

		
		string string1 = string.Empty;
		
		// Each slot gets its own clone even when two slots share a type. The clones are
		// deactivated further down and kept as templates.
		Meteorite1 = (GameObject)Instantiate(Resources.Load(EnemyString(Enemy1), typeof(GameObject) ) );
		Meteorite2 = (GameObject)Instantiate(Resources.Load(EnemyString(Enemy2), typeof(GameObject) ) );
		Meteorite3 = (GameObject)Instantiate(Resources.Load(EnemyString(Enemy3), typeof(GameObject) ) );
		Meteorite4 = (GameObject)Instantiate(Resources.Load(EnemyString(Enemy4), typeof(GameObject) ) );
		Meteorite5 = (GameObject)Instantiate(Resources.Load(EnemyString(Enemy5), typeof(GameObject) ) );
		
		string1 = string.Empty;
		if (StarsX == 0)
			string1 = "star";
		if (StarsX == 1)
			string1 = "star2";
		
		Stars1 = (GameObject)Instantiate(Resources.Load(string1, typeof(GameObject) ) ); // star Stars1
		Stars1.SetActive(false);
		
		
		// Level 0 would select no bonus prefab, so it is mapped to bonus 1.
		if (Bonus1==0)
		    Bonus1 = 1;
		
		if (Bonus1==1)
			string1 = "__Bonus1";
		if (Bonus1==2)
			string1 = "__Bonus2";
		if (Bonus1==3)
			string1 = "__Bonus3";
		if (Bonus1==4)
			string1 = "__Bonus4";
		if (Bonus1==5)
			string1 = "__Bonus5";
		if (Bonus1==6)
			string1 = "__Bonus6";
		if (Bonus1==7)
			string1 = "__Bonus7";
		if (Bonus1==8)
			string1 = "__Bonus8";
		if (Bonus1==9)
			string1 = "__Bonus9";
		if (Bonus1==10)
			string1 = "__Bonus10";
		if (Bonus1==11)
			string1 = "__Bonus1";
		
		// The template gets AutoBonus, a circle collider and a fixed-angle rigidbody, so every
		// clone made in NewBonus behaves the same.
		Bonus = (GameObject)Instantiate(Resources.Load(string1, typeof(GameObject) ) );
		Bonus.SetActive(false);
		
		//Bonus
		Bonus.AddComponent("AutoBonus");
		
		//Add circle collider 2D
		cc2D = Bonus.AddComponent("CircleCollider2D") as CircleCollider2D;
		//Add rigidbody 2D
		rb2D = Bonus.AddComponent("Rigidbody2D") as Rigidbody2D;
		//Change sprite layer for the renderer
		Bonus.layer = 0;
		//Fix an angle to the sprite
		rb2D.fixedAngle = true;
		
		// Iterating a Transform visits only its direct children, so deeper descendants keep their
		// own layer and tag.
		Transform t = Bonus.transform;
		foreach (Transform child in t)
		{
			child.gameObject.layer = LayerMask.NameToLayer("Default");
		}
		
		
		Bonus.tag = "Bonus";
		Transform t2 = Bonus.transform;
		foreach (Transform child in t2)
		{
			child.gameObject.tag = "Bonus";
		}
		
		// GUI Bonus End Level
		
		BonusEnd = (GameObject)Instantiate(Resources.Load(string1, typeof(GameObject) ) );
		// Display-only copy placed on the GUI layer at a fixed position and size. Update activates
		// it when the bonus is recorded.
		BonusEnd.transform.position = new Vector3(117.42f,412.99f-31.88885f,54.59637f);
		BonusEnd.transform.localScale = new Vector3(1.767496f,1.767496f,1.767496f);
		BonusEnd.SetActive(false);
		Transform t3 = BonusEnd.transform;
		foreach (Transform child in t3)
		{
			child.gameObject.layer = LayerMask.NameToLayer("GUI");
		}
		
		
		BonusStatus = (GameObject)Instantiate(Resources.Load(string1, typeof(GameObject) ) );
		// Second display copy, a smaller status icon, also on the GUI layer.
		BonusStatus.transform.position = new Vector3(-660.264f,159.2499f,0f);
		BonusStatus.transform.localScale = new Vector3(0.3176056f,0.3176056f,0.3176056f);
		BonusStatus.SetActive(false);
		Transform t4 = BonusStatus.transform;
		foreach (Transform child in t4)
		{
			child.gameObject.layer = LayerMask.NameToLayer("GUI");
		}
		
		
		// oxygene
		Oxygene = (GameObject)Instantiate(Resources.Load("Oxygene", typeof(GameObject) ) );
		// Oxygen gets the same components as the bonus, but with the tag "Oxygene".
		Oxygene.SetActive(false);
		//Bonus
		Oxygene.AddComponent("AutoBonus");
		
		//Add circle collider 2D
		cc2D = Oxygene.AddComponent("CircleCollider2D") as CircleCollider2D;
		//Add rigidbody 2D
		rb2D = Oxygene.AddComponent("Rigidbody2D") as Rigidbody2D;
		//Change sprite layer for the renderer
		Oxygene.layer = 0;
		//Fix an angle to the sprite
		rb2D.fixedAngle = true;
		
		Transform t5 = Oxygene.transform;
		foreach (Transform child in t5)
		{
			child.gameObject.layer = LayerMask.NameToLayer("Default");
		}
		
		
		Oxygene.tag = "Oxygene";
		Transform t6 = Oxygene.transform;
		foreach (Transform child in t6)
		{
			child.gameObject.tag = "Oxygene";
		}
		
		// Templates stay hidden in the scene; only their clones appear.
		Meteorite1.SetActive(false);
		Meteorite2.SetActive(false);
		Meteorite3.SetActive(false);
		Meteorite4.SetActive(false);
		Meteorite5.SetActive(false);
		
		ScoreTouched = 0;
		
		EnemyWait = 0;
		EnemySpeed = -1;
		
		StarWait = 0;
		StarSpeed = -1;
		
		SceneStart = 0;
		
		// Three lives per level. Update pushes this value to the life display every frame.
		CurrentGameLife = 3;
		GameOver = 0;
		
		FlagLooseLife = 0;
		
		GameObject goTexte;
		EasyFontTextMesh efTextTitre;
		string Texte;
		int ID;

		// Shows the reset score of 0 on both score texts.
		goTexte = GameObject.Find("Title_Score");
		efTextTitre = (EasyFontTextMesh)goTexte.GetComponent(typeof(EasyFontTextMesh));
		efTextTitre.Text = "Score:" + Score.ToString();
		
		goTexte = GameObject.Find("Title_Score_GameOver");
		efTextTitre = (EasyFontTextMesh)goTexte.GetComponent(typeof(EasyFontTextMesh));
		efTextTitre.Text = "Ton Score:" + Score.ToString();
	}
	
	/// <summary>
	/// Static so callers need no instance. It adds 10, flags the score animation for Update and
	/// rewrites both score texts through GameObject.Find on every call.
	/// </summary>
	public static void AddScore()
	{
		GameObject goTexte;
		EasyFontTextMesh efTextTitre;
		string Texte;
		int ID;
		
		Score = Score + 10;
		ScoreTouched = 1;
		
		goTexte = GameObject.Find("Title_Score");
		efTextTitre = (EasyFontTextMesh)goTexte.GetComponent(typeof(EasyFontTextMesh));
		efTextTitre.Text = "Score:" + Score.ToString();
		
		goTexte = GameObject.Find("Title_Score_GameOver");
		efTextTitre = (EasyFontTextMesh)goTexte.GetComponent(typeof(EasyFontTextMesh));
		efTextTitre.Text = "Ton Score:" + Score.ToString();
	}
	
	// Update is called once per physics update.
	void FixedUpdate ()
	{
		// Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so TimeGame advances by
		// physics steps. The time check runs only while GameOver is 0, so a loss already recorded
		// is not replaced by a win.
		TimeGame = TimeGame + Time.deltaTime;
		
		if (GameOver == 0)
		{
			if (TimeGame > TimeToWin)
			{
				GameOver = 2;
				
				VSAudio.instance.NorriliaPlaySound(8,100);
				
				GameEndChangeData();
				
				
				AnimatorCamera.SetInteger("GameOver",GameOver);
				AnimatorCameraGui.SetInteger("GameOver",GameOver);
				
				// Puts the rocket at a fixed end-of-level position.
				Fusee.transform.position = new Vector3(-0.825536f,-40.39f+20f,-0.09723082f);
			}
		}
		
	}

	
	// Update is called once per frame
	void Update ()
	{
		// Pause display is updated before the GameOver check, so it keeps working after the level
		// ends.
		if (FlagPause == 0)
		{
			PauseObj.SetActive(false);
		}
		
		if (FlagPause == 1)
		{
			PauseObj.SetActive(true);
		}
		
		// Copies the score into GlobalGame every frame and raises the stored high score at once,
		// so a new best is kept even if the level is then lost.
		GlobalGame.CurrentScore = Score;
		
		GlobalGame.Player_x_Score_level[GlobalGame.CurrentPlayer,GlobalGame.CurrentLevel] = GlobalGame.CurrentScore;
		
		if (GlobalGame.Player_x_Score_level[GlobalGame.CurrentPlayer,GlobalGame.CurrentLevel] > GlobalGame.Player_x_HighScore_level[GlobalGame.CurrentPlayer,GlobalGame.CurrentLevel])
		{
			GlobalGame.Player_x_HighScore_level[GlobalGame.CurrentPlayer,GlobalGame.CurrentLevel] = GlobalGame.Player_x_Score_level[GlobalGame.CurrentPlayer,GlobalGame.CurrentLevel];
			
			FlagHighScore = 1;
		}
		
		if (FlagWin == 0)
		{
			
			FlagWin = 1;
		}
		
		// Once the bonus for this level is recorded, hides ObjectAvailable and shows the two GUI
		// bonus copies.
		if (GlobalGame.Bonus_Ok_Memo[GlobalGame.CurrentLevel] == 1)
		{
			ObjectAvailable.SetActive(false);
			BonusEnd.SetActive(true);
			BonusStatus.SetActive(true);
		}
		
		// Everything from here to the matching brace runs only while playing; the life display at
		// the end always runs.
		if (GameOver == 0)
		{
		
		
		// Pickups spawn only while at least 20 seconds remain, each once, at its drawn time.
		if (TimeGame < TimeToWin - 20)
		{
		  if (FlagOxygene == 0)
		  {
			if (TimeGame > randomOxygene)
			{
				NewOxygene();
				FlagOxygene = 1;
			}
		  }
		  
		  if (FlagTime == 0)
		  {
			if (TimeGame > randomBonus)
			{
				NewBonus();
				FlagTime = 1;
			}
		  }
		}
		
		// Invincibility ends 5 seconds after it starts, and the rocket animation returns to
		// normal.
		if (Invicibility == 1)
		{
			InvicibilityWait = InvicibilityWait + Time.deltaTime;
			if (InvicibilityWait > 5)
			{
				InvicibilityWait = 0;
				Invicibility = 0;
				AnimatorFusee.SetInteger("Invinicible",0);
			}
		}
		
		// A life is taken here. Invicibility is set even on the last life, but the blink animation
		// plays only while lives remain. Reaching 0 ends the level with GameOver = 1.
		if (FlagLooseLife == 1)
		{
			Invicibility = 1;
			
			FlagLooseLife = 0;
			
			CurrentGameLife--;
			
			if (CurrentGameLife > 0)
			    AnimatorFusee.SetInteger("Invinicible",1);
			
			
			ThinksquirrelSoftware.Utilities.CameraShake.Shake();

			if (CurrentGameLife == 0)
			{
				GameOver = 1;
				
				GameEndChangeData();
				
				
				AnimatorCamera.SetInteger("GameOver",1);
				AnimatorCameraGui.SetInteger("GameOver",1);
				
				Fusee.transform.position = new Vector3(-0.825536f,-40.39f+20f,-0.09723082f);
			}
		}
		
		
	    if (ScoreTouched == 1)
		{
			ScoreTouched = 0;
			Animator1.Play("ingame_score_touched");
		}
			
		// Spawn timers keep counting during the first 4 seconds, so the first enemy and star
		// appear right after the spawn window opens.
		SceneStart += Time.deltaTime;
		
		EnemyWait = EnemyWait + Time.deltaTime;
		
		StarWait = StarWait + Time.deltaTime;
		
		// Spawning runs from 4 seconds until 8 seconds before the end. Tx is 0.1, so an enemy
		// appears every 1.4 s and a star every 0.3 s. On level 1 (80 s) this runs from 4 to 72
		// seconds.
		if (TimeGame > 4)
		{
		 if (TimeGame < TimeToWin - 8)
		 {
		  float Tx;
		  
		  Tx = 0.1f;
		  
		  if (Tx > 0.7f)
			  Tx = 0.7f;
		  
		  if (EnemyWait > 1.5f - Tx)
		  {
		    EnemyWait = 0;
		    NewMeteor();
		  }
		  
		  if (StarWait > 0.3f)
		  {
		    StarWait = 0;
		    NewStars();
		  }
		 }
		}
		
		
		Fusee.transform.Translate(new Vector3(0,0,0));
		
		float SpeedF = 100;
		
		// Tilt input. Device acceleration x drives dir.z, which is normalized only if longer than
		// 1. It is then scaled by deltaTime * 10 and later by SpeedF 100, so a full tilt moves
		// about 1000 units per second.
		Vector3 dir = new Vector3(0,0,0);
		dir.x = -Input.acceleration.y;
		dir.z = Input.acceleration.x;
		
		if (dir.sqrMagnitude > 1)
            dir.Normalize();
		
		dir *= Time.deltaTime*5*2;

		if (SceneStart > 4)
		{
			 Fusee.transform.Translate(new Vector3(dir.z*SpeedF*Reverse ,0,0));
			
			// InGameScript.FlagButton 0 moves the rocket and MainCamera by -100 * Reverse units
			// per second along local x, and 1 moves them by +100 * Reverse.
			if (InGameScript.FlagButton == 0)
			{
				Fusee.transform.Translate(new Vector3(-SpeedF*Reverse*Time.deltaTime,0,0));
				MainCamera.transform.Translate(new Vector3(-SpeedF*Reverse*Time.deltaTime,0,0));
				GlobalGame.FlagButton = 0;
			}
			
			
			if (InGameScript.FlagButton == 1)
			{
				Fusee.transform.Translate(new Vector3(SpeedF*Reverse*Time.deltaTime,0,0));
				MainCamera.transform.Translate(new Vector3(SpeedF*Reverse*Time.deltaTime,0,0));
				GlobalGame.FlagButton = 0;
			}
			 
			 // Arrow keys move only the rocket, not the camera, at 100 units per second.
			 if (Input.GetKey(KeyCode.LeftArrow))
			    Fusee.transform.Translate(new Vector3(-SpeedF*Reverse*Time.deltaTime,0,0));
			
			if (Input.GetKey(KeyCode.RightArrow))
			    Fusee.transform.Translate(new Vector3(SpeedF*Reverse*Time.deltaTime,0,0));
			
			// Keeps the rocket's world x between -66 and 68, close to the range where enemies and
			// stars spawn.
			if (Fusee.transform.position.x < -66)
				Fusee.transform.position = new Vector3(-66,Fusee.transform.position.y,Fusee.transform.position.z);
			
			if (Fusee.transform.position.x > 68)
				Fusee.transform.position = new Vector3(68,Fusee.transform.position.y,Fusee.transform.position.z);
		}
		
		}
		
		
		// Runs even after the level ends, so the life display shows the final count.
		Animator2.SetInteger("GameLife",CurrentGameLife);
		
	}
}
