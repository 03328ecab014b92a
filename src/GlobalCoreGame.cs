/*
 * Holds the game's settings and progress in static fields that every scene reads and writes, saves
 * and restores them with PlayerPrefs, and relabels on-screen text in five languages. One instance
 * tagged CoreGame is kept alive across scene loads, and its first Start loads the saved values.
 * Callers such as the button handler change a field, call Changelanguage to refresh the labels,
 * then call SaveProgress. Text updates look objects up by name, so they only affect labels present
 * in the current scene.
 */
using UnityEngine;

public class GlobalCoreGame : MonoBehaviour {

	static bool wasFullScreen = false;

	/// <summary>
	/// NextLevel compares this against 1; only a value of 1 lets the current level advance.
	/// </summary>
	public static int WinGame;

	/// <summary>
	/// 0 means sound on and 1 means sound off: the button handler pauses the audio listener at 1,
	/// and Changelanguage shows the matching on/off label.
	/// </summary>
	public static int GM_Sound;
	/// <summary>
	/// Index into the five languages, in the argument order of VsChangeTextMulti: 0 French, 1
	/// English, 2 German, 3 Spanish, 4 Italian.
	/// </summary>
	public static int GM_Language;

	/// <summary>
	/// 0 is easy, 1 medium and 2 difficult, as set by the menu buttons; SaveProgress does not store
	/// it.
	/// </summary>
	public static int GMD_Difficulty;
	/// <summary>
	/// The level being played: 1 to 8 for normal levels, 9 for infinite mode.
	/// </summary>
	public static int GMD_LevelCurrent;

	/// <summary>
	/// Unlock count: level button N accepts clicks only while this is at least N. A fresh save
	/// reads it as 0.
	/// </summary>
	public static int GMD_LevelMax;

	public static int GMD_ScoreLevel;

	/// <summary>
	/// Per-level scores, saved and loaded under keys that match their field names.
	/// </summary>
	public static int GMD_ScoreLevel1;
	public static int GMD_ScoreLevel2;
	public static int GMD_ScoreLevel3;
	public static int GMD_ScoreLevel4;
	public static int GMD_ScoreLevel5;
	public static int GMD_ScoreLevel6;
	public static int GMD_ScoreLevel7;
	public static int GMD_ScoreLevel8;
	public static int GMD_ScoreLevel9;
	

	public static int GMD_ScoreLevelInfiny;
	
	/// <summary>
	/// Per-puzzle values, saved and loaded the same way as the scores.
	/// </summary>
	public static int GMD_Puzzle1;
	public static int GMD_Puzzle2;
	public static int GMD_Puzzle3;
	public static int GMD_Puzzle4;
	public static int GMD_Puzzle5;
	public static int GMD_Puzzle6;
	public static int GMD_Puzzle7;
	public static int GMD_Puzzle8;

	/// <summary>
	/// Set to 1 by the first Start so LoadProgress runs once; because it is static, it stays set
	/// across scene loads.
	/// </summary>
	public static int FirstLoading;

	/// <summary>
	/// Cursor textures, loaded from Resources in Awake.
	/// </summary>
	public static Texture2D CursorOn;
	public static Texture2D CursorOff;

	/// <summary>
	/// Forwards a sound index to the shared VSAudio instance, with a fixed second argument of 100.
	/// </summary>
	public static void VsPlaySound(int sound) {
		VSAudio.instance.NorriliaPlaySound(sound,100);
	}


	/// <summary>
	/// Advances only after a win (WinGame 1) and is capped at 8. Level 7 becomes 8, level 8 stays
	/// 8, and 9 (infinite) goes to 10 and is then clamped back to 8. GMD_LevelMax is not changed
	/// here.
	/// </summary>
	public static void NextLevel() {
		// Fonction du passage au niveau suivant.
		
		if (WinGame==1){
			if (GMD_LevelCurrent!=8){GMD_LevelCurrent++;}
			if (GMD_LevelCurrent>8) {GMD_LevelCurrent=8;}
		}

	}

	


	/// <summary>
	/// Writes sound, language, current and highest level, the nine level scores, the infinite-mode
	/// score and the eight puzzle values, each under a key named after its field. Difficulty,
	/// WinGame and GMD_ScoreLevel are not stored. These keys must stay identical to those read in
	/// LoadProgress.
	/// </summary>
	public static void SaveProgress() {
		// Sauvegarder mes variables.
		
		PlayerPrefs.SetInt("GM_Sound",GM_Sound);
		PlayerPrefs.SetInt("GM_Language",GM_Language);

		PlayerPrefs.SetInt("GMD_LevelCurrent",GMD_LevelCurrent);
		PlayerPrefs.SetInt("GMD_LevelMax",GMD_LevelMax);
		
		PlayerPrefs.SetInt("GMD_ScoreLevel1",GMD_ScoreLevel1);
		PlayerPrefs.SetInt("GMD_ScoreLevel2",GMD_ScoreLevel2);
		PlayerPrefs.SetInt("GMD_ScoreLevel3",GMD_ScoreLevel3);
		PlayerPrefs.SetInt("GMD_ScoreLevel4",GMD_ScoreLevel4);
		PlayerPrefs.SetInt("GMD_ScoreLevel5",GMD_ScoreLevel5);
		PlayerPrefs.SetInt("GMD_ScoreLevel6",GMD_ScoreLevel6);
		PlayerPrefs.SetInt("GMD_ScoreLevel7",GMD_ScoreLevel7);
		PlayerPrefs.SetInt("GMD_ScoreLevel8",GMD_ScoreLevel8);
		PlayerPrefs.SetInt("GMD_ScoreLevel9",GMD_ScoreLevel9);

		PlayerPrefs.SetInt("GMD_ScoreLevelInfiny",GMD_ScoreLevelInfiny);

		PlayerPrefs.SetInt("GMD_Puzzle1",GMD_Puzzle1);
		PlayerPrefs.SetInt("GMD_Puzzle2",GMD_Puzzle2);
		PlayerPrefs.SetInt("GMD_Puzzle3",GMD_Puzzle3);
		PlayerPrefs.SetInt("GMD_Puzzle4",GMD_Puzzle4);
		PlayerPrefs.SetInt("GMD_Puzzle5",GMD_Puzzle5);
		PlayerPrefs.SetInt("GMD_Puzzle6",GMD_Puzzle6);
		PlayerPrefs.SetInt("GMD_Puzzle7",GMD_Puzzle7);
		PlayerPrefs.SetInt("GMD_Puzzle8",GMD_Puzzle8);


	}

	/// <summary>
	/// Reads back the keys written by SaveProgress. PlayerPrefs.GetInt returns 0 for a missing key,
	/// so a first run gets language 0, level 0 and GMD_LevelMax 0. Sound alone defaults to 1,
	/// through the HasKey check. The audio listener itself is not paused here.
	/// </summary>
	public static void LoadProgress() {
		// Charger mes variables
		
		GM_Sound=1;

		if (PlayerPrefs.HasKey("GM_Sound")){
		GM_Sound=PlayerPrefs.GetInt("GM_Sound");}

		GM_Language=PlayerPrefs.GetInt("GM_Language");


		GMD_LevelCurrent=PlayerPrefs.GetInt("GMD_LevelCurrent");
		GMD_LevelMax=PlayerPrefs.GetInt("GMD_LevelMax");

		GMD_ScoreLevel1=PlayerPrefs.GetInt("GMD_ScoreLevel1");
		GMD_ScoreLevel2=PlayerPrefs.GetInt("GMD_ScoreLevel2");
		GMD_ScoreLevel3=PlayerPrefs.GetInt("GMD_ScoreLevel3");
		GMD_ScoreLevel4=PlayerPrefs.GetInt("GMD_ScoreLevel4");
		GMD_ScoreLevel5=PlayerPrefs.GetInt("GMD_ScoreLevel5");
		GMD_ScoreLevel6=PlayerPrefs.GetInt("GMD_ScoreLevel6");
		GMD_ScoreLevel7=PlayerPrefs.GetInt("GMD_ScoreLevel7");
		GMD_ScoreLevel8=PlayerPrefs.GetInt("GMD_ScoreLevel8");
		GMD_ScoreLevel9=PlayerPrefs.GetInt("GMD_ScoreLevel9");

		GMD_ScoreLevelInfiny=PlayerPrefs.GetInt("GMD_ScoreLevelInfiny");

		GMD_Puzzle1=PlayerPrefs.GetInt("GMD_Puzzle1");
		GMD_Puzzle2=PlayerPrefs.GetInt("GMD_Puzzle2");
		GMD_Puzzle3=PlayerPrefs.GetInt("GMD_Puzzle3");
		GMD_Puzzle4=PlayerPrefs.GetInt("GMD_Puzzle4");
		GMD_Puzzle5=PlayerPrefs.GetInt("GMD_Puzzle5");
		GMD_Puzzle6=PlayerPrefs.GetInt("GMD_Puzzle6");
		GMD_Puzzle7=PlayerPrefs.GetInt("GMD_Puzzle7");
		GMD_Puzzle8=PlayerPrefs.GetInt("GMD_Puzzle8");


	}

	/// <summary>
	/// Finds the named object and writes one string to its text-mesh component.
	/// </summary>
	private void VsChangeText(string gobj,string text){
		
		//Changer le texte
		
		GameObject TYPE =GameObject.Find(gobj);
		EasyFontTextMesh TYPEo = (EasyFontTextMesh)TYPE.GetComponent(typeof(EasyFontTextMesh)); 
		TYPEo.Text=text;
		
	}	

	/// <summary>
	/// Does nothing when no object with that name is in the current scene, which lets
	/// Changelanguage list labels from every scene. An empty translation is replaced by the French
	/// text wrapped in *T* markers, so "Son" with an empty English entry shows "*T*Son*T*" in
	/// English. A GM_Language outside 0 to 4 leaves the text unchanged.
	/// </summary>
	public static void VsChangeTextMulti(string gobj,string fr,string en,string de,string es,string it){

		
		//Changer le texte
		
		if (GameObject.Find(gobj)!=null){

		GameObject TYPE =GameObject.Find(gobj);
		EasyFontTextMesh TYPEo = (EasyFontTextMesh)TYPE.GetComponent(typeof(EasyFontTextMesh)); 

		if (en==string.Empty){en="*T*"+fr+"*T*";}
		if (de==string.Empty){de="*T*"+fr+"*T*";}
		if (es==string.Empty){es="*T*"+fr+"*T*";}
		if (it==string.Empty){it="*T*"+fr+"*T*";}

		if (GM_Language==0){TYPEo.Text=fr;}
		if (GM_Language==1){TYPEo.Text=en;}
		if (GM_Language==2){TYPEo.Text=de;}
		if (GM_Language==3){TYPEo.Text=es;}
		if (GM_Language==4){TYPEo.Text=it;}

		}
	}	

	/// <summary>
	/// Refreshes every label the game knows for the current GM_Language; VsChangeTextMulti skips
	/// labels that are not in the loaded scene. Call it after changing GM_Language or GM_Sound so
	/// the shown text follows.
	/// </summary>
	public static void Changelanguage() {

		//Changer la langue du texte affiché.
		
		VsChangeTextMulti("Text_Son","Son","Sound","Ton","Sonido","Suoni");
		
		// The on/off label follows GM_Sound: 0 shows the "on" words and 1 the "off" words; any
		// other value leaves the label as it was.
		if (GM_Sound==0) {VsChangeTextMulti("Text_Son_OnOff","Activé","On","Ein","Activado","On");}
		if (GM_Sound==1) {VsChangeTextMulti("Text_Son_OnOff","Désactivé","Off","Aus","Desactivado","Off");}
		
		VsChangeTextMulti("Text_Language","Langue","Languages","Sprache","Idiomas","Lingua");
		VsChangeTextMulti("Text_Language_Langue","Français","English","Deutsch","Español","Italiano");
		
		VsChangeTextMulti("Text_Options","Options","Settings","Optionen","Opciones","Impostazioni");
		VsChangeTextMulti("Text_Credits","Crédits","Credits","Mitwirkende","Créditos","Credits");
		VsChangeTextMulti("Text_Back","Menu","Home","Menü","Menú","Menu");
		
		VsChangeTextMulti("Text_TitreJeu","La Fusée de Noé - Le Jeu","Jett's space rocket - The game","Rafael und seine Rakete - Das Spiel","El cohete de Pepe - Juego","Il razzo di Lorenzo - Il gioco");
		VsChangeTextMulti("Text_SuivezNous","Suivez\nPartagez","Follow\nShare","Folgen\nTeilen","Seguir\nCompartir","Seguite\nCondividete");
		
		VsChangeTextMulti("Text_Jouer","Jouer","Play","Spielen","Jugar","Gioca");
		VsChangeTextMulti("Text_Pause","Pause","Pause","Pause","Pausa","Pausa");
		VsChangeTextMulti("Text_Score","Score:","Score:","Ergebnis:","Puntuación:","Punteggio:");
		VsChangeTextMulti("Text_TonMeilleurScore","Meilleur Score:","Highest score:","Rekord:","Mejor puntuación:","Record:");
		
		VsChangeTextMulti("Text_Life"," "," "," "," "," ");
		VsChangeTextMulti("Text_Puzzle","Puzzle","Jigsaw puzzle","Puzzle","Puzle","Puzzle");
		
		VsChangeTextMulti("Text_No","Non","No","Nein","No","No");
		VsChangeTextMulti("Text_Yes","Oui","Yes","Ja","Sí","Sì");
		
		VsChangeTextMulti("Text_Quitter","Quitter?","Quit?","Zu verlassen?","Dejar?","Lasciare?");
		VsChangeTextMulti("Text_Quitter2","Quitter","Quit","Zu verlassen","Dejar","Lasciare");
		
		VsChangeTextMulti("Text_N1","Niveau 1","Level 1","Level 1","Nivel 1","Livello 1");
		VsChangeTextMulti("Text_N2","Niveau 2","Level 2","Level 2","Nivel 2","Livello 2");
		VsChangeTextMulti("Text_N3","Niveau 3","Level 3","Level 3","Nivel 3","Livello 3");
		VsChangeTextMulti("Text_N4","Niveau 4","Level 4","Level 4","Nivel 4","Livello 4");
		VsChangeTextMulti("Text_N5","Niveau 5","Level 5","Level 5","Nivel 5","Livello 5");
		VsChangeTextMulti("Text_N6","Niveau 6","Level 6","Level 6","Nivel 6","Livello 6");
		VsChangeTextMulti("Text_N7","Niveau 7","Level 7","Level 7","Nivel 7","Livello 7");
		VsChangeTextMulti("Text_N8","Niveau 8","Level 8","Level 8","Nivel 8","Livello 8");
		VsChangeTextMulti("Text_INFINI","Mode infini","Infinite mode","Endlos-Modus","Modo infinito","Modalità infinito");
		
		VsChangeTextMulti("Text_ChoixLevel","Choix du niveau","Choose a level","Wähle ein Level","Elige un nivel","Scegli un livello");
		
		VsChangeTextMulti("Text_Perdu","Perdu !","You lost!","Verloren!","¡Has perdido!","Hai perso!");
		VsChangeTextMulti("Text_Replay","Rejouer","Replay ","Spiel wiederholen","Volver a jugar","Gioca di nuovo");
		VsChangeTextMulti("Text_TonScore","Ton Score:","Your score:","Dein Ergebnis:","Tu puntuación:","Il tuo punteggio:");
		VsChangeTextMulti("Text_Menu","Menu","Home","Menü","Menú","Menu");
		VsChangeTextMulti("Text_Continuer","Continuer","Continue","fortzufahren","continuar","continuare");
		VsChangeTextMulti("Text_Bravo","Bravo!","Congratulations!","Bravo!","¡Bravo!","Complimenti!");
		VsChangeTextMulti("Text_Bravo2","Tu as battu ton record !","You beat the highest score!","Du hast den Rekord gebrochen!","¡Has batido el récord!","Hai battuto il record!");
		
		VsChangeTextMulti("Text_Difficult","Difficile","Difficult","Schwer","Difícil","Difficile");
		VsChangeTextMulti("Text_Medium","Moyen","Average","Mittel","Medio","Medio");
		VsChangeTextMulti("Text_Easy","Facile","Easy","Einfach","Fácil","Facille");
		VsChangeTextMulti("Text_ChoixDifficult","Difficulté","Level","Schwierigkeitsstufen","Nivel","Livello");
		
		VsChangeTextMulti("Text_Animation2","Bravo, tu as atteint la Lune !\nTu as accompli la première partie de ta mission ! \n\nLe plus difficile reste à faire : \n maintenant, il faut revenir sur Terre !","Congratulations, you have reached the moon! \n You completed the first part of your mission! \n\nThe hardest part remains: \nyou must now get back to earth! ","Bravo, du hast den Mond erreicht! Du hast \n den ersten Teil deiner Mission erfüllt! \n\nDer schwierigste Teil steht dir noch bevor: \nJetzt musst du zur Erde zurückkehren!","¡Bravo! Has alcanzado la Luna. ¡Has cumplido \n la primera parte de la misión! \n\nTodavía queda lo más difícil: \n¡volver a la Tierra!","Complimenti, sei arrivato sulla Luna!\n\n La parte più difficile ti aspetta: \nadesso devi tornare sulla Terra! ");
		VsChangeTextMulti("Text_Animation3","Bravo, tu as accompli ta mission, \n tu es un véritable astronaute ! \n\nTu peux recommencer les niveaux pour augmenter ton score \n ou récupérer tous les objets perdus !","Well done, you completed you mission \nand are now a true astronaut! \n\nYou can try those levels again to increase your score, \nor to pick up all of the lost objects!","Bravo, du hast deine Mission erfüllt, \ndu bist ein echter Astronaut! \n\nDu kannst die Levels erneut durchlaufen, um dein Ergebnis zu \nerhöhen oder alle herumschwirrenden Objekte einzusammeln!","¡Bravo! Has cumplido la misión, \n¡eres un auténtico astronauta!\n\n Puedes volver a empezar los niveles para aumentar tu \npuntuación o recoger todos los objetos perdidos.","Complimenti, hai compiuto la tua missione,\n sei un vero astronauta! \n\nPuoi ricominciare i livelli per aumentare il tuo \npunteggio o recuperare tutti gli oggetti perduti!");
		
		// There are two how-to-play labels, one for touch and one for keyboard controls; each is
		// filled only if its object is in the scene.
		VsChangeTextMulti("Text_HowToPlaySmartphone","Dirige la fusée avec les flèches, \n ou en penchant l'écran à gauche et à droite. \n Récupère les bonus et les objets perdus, \n mais fais bien attention à éviter les obstacles !","Help navigate the rocket with the arrows,\n  or tilt the screen to the left and to the right. \n Pick up bonuses and lost objects, \n but watch out for the obstacles!","Lenke die Rakete mit den Pfeilen oder \n indem du den Bildschirm nach links oder rechts neigst. \n Sammle Bonusse und herumschwirrende Objekte, \n aber pass auf, dass du den Hindernissen ausweichst!","Dirige el cohete con las flechas, \n o inclinando la pantalla a la derecha y a la izquierda. \n Coge los bonus y los objetos perdidos \n ¡pero procura evitar los obstáculos!","Orienta il razzo con le frecce o inclinando \n lo schermo a destra e a sinistra. \n Recupera i bonus e gli oggetti perduti,\n  ma fai attenzione a evitare gli ostacoli!");
		VsChangeTextMulti("Text_HowToPlayPC","Dirige la fusée avec les flèches \n gauche et droite du clavier. \n Récupère les points bonus et les objets perdus, \n mais fais bien attention à éviter les obstacles !","Help navigate the rocket with \n the left and right arrows on the keyboard. \n Pick up bonus points and lost objects, \n but watch out for the obstacles!","Lenke die Rakete mit den Pfeilen \n der Tastatur nach links und rechts.\n  Sammle Bonuspunkte und herumschwirrende  Objekte, \n aber pass auf, dass du den Hindernissen ausweichst!","Dirige el cohete con las flechas \n izquierda y derecha del teclado. \n Coge los puntos de bonus y los objetos \n perdidos ¡pero procura evitar los obstáculos!","Orienta il razzo con la freccia \n sinistra e destra della tastiera. \n Recupera i punti bonus e gli oggetti perduti,\n  ma fai attenzione a evitare gli ostacoli!");

	}


	/// <summary>
	/// Keeps a single persistent core object. If more than one object carries the CoreGame tag,
	/// this one is destroyed; otherwise it is marked to survive scene loads. Destroy takes effect
	/// at the end of the frame, so the rest of Awake still runs for the duplicate.
	/// </summary>
	void Awake() {

		//Verification de l'objet à la 1ere ouverture, et mise en place pour les autre ouvertures.
		GameObject[] objs = GameObject.FindGameObjectsWithTag("CoreGame");
		if (objs.Length > 1){Destroy(this.gameObject);}
		else{DontDestroyOnLoad(transform.gameObject);}


		// Opening the LoadGame scene forwards straight to title, after the core object has been
		// made persistent above.
		if (Application.loadedLevelName=="LoadGame") {Application.LoadLevel("title");}

		// Resources.Load returns null for a missing asset, and the "as" cast then leaves the field
		// null.
		CursorOn = Resources.Load("cursor")as Texture2D;
		CursorOff = Resources.Load("cursor2")as Texture2D;


		// Requests 60 frames per second for the whole application.
		Application.targetFrameRate=60;


	}


	// Use this for initialization
	void Start () {

		// Only the first Start of a run loads saved progress; loading again later would overwrite
		// changes made in memory since then.
		if (FirstLoading==0) {
			FirstLoading=1;
			LoadProgress();}
		
	}
	
	// Update is called once per frame
	void Update () {

	
	}
}
