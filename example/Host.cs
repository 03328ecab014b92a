// The start of the game: a console host that plays Unity's part. It builds each scene from the
// table below, runs the frames, and turns the commands read on standard input into input,
// clicks and collisions. It holds none of the game's logic.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Added to each menu scene. The clip of Musique is loaded from Resources or is an empty clip
	/// named Musique.
	/// </summary>
	const string Menu = "|Langue;ChangeLanguage|Musique#MusicTag;AudioSource;PlayTitle;clip=Musique";
	// Ce que porte chaque motif que InGameScript.PutPattern envoie vers la fusée.
	const string Pattern = ";CollisionScript;CircleCollider2D";

	// Chaque scène : des objets séparés par « | » ; un objet est « Nom[#Tag];Composant;...;champ=valeur;off ».
	// Nom{1-8} en donne huit. Text_*, Title_*, Win_* et Compteur portent un EasyFontTextMesh, Bouton_* et Button_Continuer* un GameButtons.
	public static readonly Dictionary<string, string> Scenes = new Dictionary<string, string>
	{
		["splash"] = "Splash;SplashScreen;screens=2;screenDuration=2;scene=LoadGame;moviefile=intro.mp4",
		["LoadGame"] = "CoreGame#CoreGame;GlobalCoreGame;VSAudio;AudioSource;NorriliaSounds=8;VetaSounds=8",
		["title"] = "Titre;TitleScript;GOQuitButton=Bouton_Quitter|FR_FuseeNoe_titre;AudioSource|EN|DE|FR|IT|SP"
			+ "|Bouton_Jouer|Bouton_Options|Bouton_TelnoLix|Bouton_SuivezNous|Bouton_Quitter|Bouton_Yes|Bouton_No"
			+ "|Text_TitreJeu|Text_Jouer|Text_Options|Text_SuivezNous|Text_Quitter|Text_Quitter2|Text_Yes|Text_No"
			+ "|Planete;AutoTurn;Speed=0.25|Nuage;autosinus;SinusY=1|Fusee_Titre;AutoApparition;ApparitionDirection=2"
			+ "|Halo;SpriteRenderer;AutoLighting|Etoiles;Animator;AutoStartAnimation;StartFrameTime=0.5"
			+ "|Logo;SpriteRenderer;AutoResolution;alignment=Left;Marging=0.5|Coin;AutoResolution2;position=1" + Menu,
		["options"] = "Options;OptionsScript|Bouton_Sound|Bouton_Language|Bouton_Credits|Bouton_Back_Options"
			+ "|Text_Options|Text_Son|Text_Son_OnOff|Text_Language|Text_Language_Langue|Text_Credits|Text_Back" + Menu,
		["credits"] = "Bouton_Back_Credits|Text_Credits|Text_Back" + Menu,
		["niveaux"] = "Bouton_Easy|Bouton_Medium|Bouton_Difficult|Text_ChoixDifficult|Text_Easy|Text_Medium|Text_Difficult" + Menu,
		["map"] = "Carte;MapScript;Map|Text_Score_Num|all_0001_stars_white|Bouton_N{1-8};SpriteRenderer|Bouton_INFINI;SpriteRenderer"
			+ "|Bouton_Puzzle|Text_ChoixLevel|Text_N{1-8}|Text_INFINI|Text_Puzzle|Map_Text_Score;EasyFontTextMesh"
			+ "|Button_Level{1-11};SpriteRenderer;CircleCollider2D" + Menu,
		["Animation"] = "Lancement;animation1;PlayMultiple;XAudio1=FR_FuseeNoe_1;XAudio2=FR_FuseeNoe_17"
			+ "|FR_FuseeNoe_1;AudioSource;clip=FR_FuseeNoe_1|RedButton;Animator;GameButtons|Compteur|Button_Continuer_Anm1",
		["HowToPlay"] = "Regles;ChangeLanguage|Text_HowToPlaySmartphone|Text_HowToPlayPC|Bouton_HowToPlayJouer",
		["InGame"] = "Main Camera#MainCamera;Camera;AudioSource;Animator;VSAudio2;_CameraShake"
			+ "|Jeu;ChangeLanguage;InGameScript;InGame;MainCamera=Main Camera"
			+ "|__Ballon_Patern{1-6}" + Pattern + "|__Bird_Pattern{1-4}" + Pattern + "|__Meteorite_Pattern{1-5}" + Pattern
			+ "|__Satellite_Patern{1-2}" + Pattern + "|__Stars_Pattern{1-5}" + Pattern + "|BonusLife" + Pattern + "|BonusPuzzle" + Pattern
			+ "|Enemy_Avion" + Pattern + "|Enemy_Avion2" + Pattern + "|Enemy_Avion3" + Pattern + "|Enemy_Ballon{1-8}|Enemy_Bird|Enemy_Bird2|Enemy_Bird3"
			+ "|Enemy_Meteorite|Enemy_Satellite|Enemy_Satellite2|Enemy_Satellite3|StarPoints|Enemy_Heli" + Pattern + "|Enemy_Ufo" + Pattern
			+ "|FX_HIT;AutoDestruction|FX_Life;AutoDestruction|FX_Meteorite;EasyFontTextMesh;AutoDestruction;AutoFontFading"
			+ "|FX_Puzzle;AutoDestruction|FX_Score_10;AutoDestruction|FX_Score_50|FX_Score_100"
			+ "|FX_Stars;EasyFontTextMesh;AutoDestruction;AutoFontFading"
			+ "|Text_LevelX|StatusGoal|____Level_Background;Animator|StatusPuzzle;Animator|Bouton_Life;Animator|Text_Score|Text_TonMeilleurScore|Text_Start"
			+ "|Fusee2D#Player;Animator;PlayerMouvement;SpriteSize=1|Fusee_{1-3};off|MusicIG;AudioSource;clip=MusicIG|Nuages;ScrollInGame2"
			+ "|Bouton_Virtual_Left|Bouton_Virtual_Right|Bouton_Pause|Bouton_Pause_Continue|Bouton_Pause_Return|Pause_Scene;Animator|Text_Pause"
			+ "|PauseObj|GuiCamera;Animator|Scored;Animator|ThreeStarsLife;Animator|Fusee;Animator|ObjectAvailable"
			+ "|Title_Score|Title_Score_GameOver|Win_Score|Win_HighScore"
			+ "|meteor;AutoMeteorite;CircleCollider2D;Rigidbody2D;explosion=FX_Meteorite;MovSpeed=0.05;position=0,80,0"
			+ "|star;AutoStars;CircleCollider2D;Rigidbody2D;explosion=FX_Stars;position=0,150,0"
			+ "|bonus#Bonus;AutoBonus;CircleCollider2D;Rigidbody2D;position=0,150,0|oxygen#Oxygene;AutoBonus;CircleCollider2D;Rigidbody2D;position=0,150,0",
		["bravo"] = "Bravo;MN_Bravo;AudioSource;ChangeLanguage|Bouton_Continuer|Bouton_Back_Map|Bouton_Puzzle"
			+ "|Text_Bravo|Text_Bravo2|Text_TonScore|Text_TonMeilleurScore|Text_Continuer|Text_Menu",
		["perdu"] = "Perdu;MN_Perdu;ChangeLanguage|FR_FuseeNoe_18;AudioSource;clip=FR_FuseeNoe_18|Bouton_Replay|Bouton_Back_Map"
			+ "|Text_Perdu|Text_Replay|Text_TonScore|Text_TonMeilleurScore|Text_Menu",
		["puzzle"] = "Puzzle;PuzzleScript;ChangeLanguage|Puzzle{2-9};SpriteRenderer;color=1,1,1,0.5|Text_N{1-8}|Bouton_Back_Map",
		["Animation_2"] = "Animation;ChangeLanguage|Text_Animation2|Button_Continuer_Anm2",
		["Animation_3"] = "Animation;ChangeLanguage|Text_Animation3|Button_Continuer_Anm3",
		["parents"] = "close-btn-parents@2x;ParentalControl;GO_Text=Text_Parents;LevelNameifOK=title;LevelNameifNOK=title|Text_Parents",
	};

	// Les prefabs que InGame charge de Resources, comme Unity les garde : « noms » et ce que porte chacun.
	public static readonly Dictionary<string, string> Prefabs = new Dictionary<string, string>
	{
		["meteor,Satellite,Bird,Bird2,Bird3,Ballon_Meteo,Ballon_Meteo_2,Ballon_Meteo_3,Ballon_Meteo_4,AvionGaston,AvionGaston2"]
			= "AutoMeteorite;CircleCollider2D;Rigidbody2D;explosion=FX_Meteorite",
		["star,star2"] = "AutoStars;CircleCollider2D;Rigidbody2D;explosion=FX_Stars",
	};

	/// <summary>
	/// Make gives an EasyFontTextMesh to each object whose name starts with one of these.
	/// </summary>
	static readonly string[] TextNames = { "Text_", "Title_", "Win_", "Compteur" };

	static void Main()
	{
		Start();
		string line;
		while (!Engine.Quitting && (line = Console.ReadLine()) != null && Command(line)) { }
	}

	// Une commande par ligne ; faux quand il faut s'arrêter.
	public static bool Command(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		string arg = string.Join(" ", w.Skip(1));
		int n = 1;
		// A trailing number is a count only when there are at least three words, so "key Space 5"
		// holds Space for 5 frames, while "key 5" names key "5" with a count of 1.
		bool counted = w.Length > 2 && int.TryParse(w.Last(), out n);
		// int.TryParse leaves n at 0 when it fails, so the default of 1 has to be set again.
		if (!counted) n = 1;
		string name = counted ? string.Join(" ", w.Skip(1).Take(w.Length - 2)) : arg;
		// The name may hold spaces, as in "click Main Camera".
		GameObject target = GameObject.Find(name);
		switch (w[0])
		{
			case "quit": return false;
			case "frames": Frames(int.Parse(arg)); break;
			case "scene":
				if (!Engine.Scenes.ContainsKey(arg)) { Console.WriteLine("unknown scene " + arg); break; }
				Application.LoadLevel(arg); Engine.Frame(); break;
			case "lang":
				// The name must be a SystemLanguage member, such as French.
				if (Enum.TryParse(arg, out SystemLanguage language)) Application.systemLanguage = language;
				else Console.WriteLine("unknown language " + arg);
				break;
			case "tilt":
				// Takes three numbers with a dot decimal, as x, y and z: "tilt 0.5 0 0".
				float[] a = w.Skip(1).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
				Engine.Acceleration = new Vector3(a[0], a[1], a[2]); break;
			case "key":
				if (!Enum.TryParse(name, out KeyCode key)) { Console.WriteLine("unknown key " + name); break; }
				// The key is down for n frames, then released.
				Engine.Keys.Add(key); Frames(n); Engine.Keys.Remove(key); break;
			case "swipe":
				var delta = new Dictionary<string, Vector2> { ["left"] = new Vector2(-100, 0), ["right"] = new Vector2(100, 0), ["up"] = new Vector2(0, 100), ["down"] = new Vector2(0, -100) };
				if (!delta.ContainsKey(name)) { Console.WriteLine("unknown direction " + name); break; }
				// Les n doigts se posent, glissent, puis s'arrêtent un instant avant de se lever.
				Touch[] fingers = Enumerable.Range(0, n).Select(i => new Touch { fingerId = i, phase = TouchPhase.Began, position = new Vector2(400 + 60 * i, 300) }).ToArray();
				Engine.Touches = fingers; Engine.Frame();
				for (int i = 0; i < n; i++) { fingers[i].phase = TouchPhase.Moved; fingers[i].deltaPosition = delta[name]; fingers[i].position = (Vector3)fingers[i].position + delta[name]; }
				Engine.Frame();
				for (int i = 0; i < n; i++) { fingers[i].phase = TouchPhase.Ended; fingers[i].deltaPosition = new Vector2(0, 0); }
				// Touches are cleared after the Ended frame, so later frames see no finger.
				Engine.Frame(); Engine.Touches = new Touch[0]; break;
			case "show":
				if (w.Length == 1) Show();
				else Show(Engine.Objects.Where(o => o.name == arg).OrderBy(o => !o.activeSelf).FirstOrDefault(), arg);
				break;
			case "click":
			case "hold":
			case "hit":
				if (target == null) { Console.WriteLine("no object " + name); break; }
				// A click sends OnMouseDown and runs one frame. A hold keeps the mouse button down
				// for n frames and sends OnMouseOver in each.
				if (w[0] == "click") { target.SendMessage("OnMouseDown"); Engine.Frame(); }
				else if (w[0] == "hold") { Engine.MouseButton = true; for (int i = 0; i < n; i++) { target.SendMessage("OnMouseOver"); Engine.Frame(); } Engine.MouseButton = false; }
				else Hit(target);
				break;
			default: Console.WriteLine("unknown command " + w[0]); break;
		}
		return true;
	}

	static void Frames(int n)
	{
		// Stops early once the game quits.
		for (int i = 0; i < n && !Engine.Quitting; i++) Engine.Frame();
	}

	// Pas de détection de collision : l'objet heurte le joueur, si son collider est actif.
	static void Hit(GameObject target)
	{
		// An object with no collider still counts as a hit; only a disabled collider blocks it.
		// The other side is the first object tagged Player.
		Collider2D collider = target.GetComponent<Collider2D>();
		if (collider != null && !collider.enabled) Console.WriteLine("no collision: the collider of " + target.name + " is off");
		else target.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = GameObject.FindGameObjectsWithTag("Player").FirstOrDefault() });
		Engine.Frame();
	}

	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		// Only active objects with text are listed. Newlines print as \n, so each text stays on
		// one line.
		foreach (GameObject go in Engine.Objects.Where(o => o.activeSelf && o.GetComponent<EasyFontTextMesh>() != null))
			Console.WriteLine(go.name + ": " + go.GetComponent<EasyFontTextMesh>().Text.Replace("\n", "\\n"));
	}

	static void Show(GameObject go, string name)
	{
		if (go == null) { Console.WriteLine("no object " + name); return; }
		// The z angle comes from where the x axis points, kept in [0, 360): a turn of 90 gives
		// right (0,1,0), so 90; a turn of -90 gives (-90+360)%360 = 270.
		Vector3 right = go.transform.rotation * new Vector3(1, 0, 0);
		float z = ((float)(Math.Atan2(right.y, right.x) * 180 / Math.PI) + 360) % 360;
		string s = go.name + ": " + (go.activeSelf ? "active" : "inactive") + ", position " + go.transform.position + ", scale " + go.transform.localScale + ", rotation z " + Number(z);
		EasyFontTextMesh text = go.GetComponent<EasyFontTextMesh>();
		if (text != null) s += ", text \"" + text.Text.Replace("\n", "\\n") + "\" alpha " + Number(text.FontColorTop.a);
		Animator animator = go.GetComponent<Animator>();
		// After the state and time comes each integer parameter, as name=value.
		if (animator != null) s += ", animator \"" + animator.state + "\" time " + Number(animator.normalizedTime) + string.Concat(animator.integers.Select(kv => " " + kv.Key + "=" + kv.Value));
		SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
		if (sprite != null) s += ", colour " + sprite.color;
		AudioSource audio = go.GetComponent<AudioSource>();
		if (audio != null) s += ", clip " + (audio.clip ? audio.clip.name : "none") + (audio.isPlaying ? " playing" : " stopped")
			+ " volume " + Number(audio.volume) + " pitch " + Number(audio.pitch) + (audio.loop ? " loop" : "")
			+ ", played once: " + string.Join(" ", audio.playedOnce.Select(c => c ? c.name : "none"));
		Console.WriteLine(s);
	}

	/// <summary>
	/// At most two decimals with a dot: 0.256 prints "0.26", 2 prints "2".
	/// </summary>
	static string Number(float f) { return f.ToString("0.##", CultureInfo.InvariantCulture); }

	public static void Start(string scene = "splash")
	{
		// Scenes are only built when loaded; each lambda keeps its own scene name.
		foreach (string name in Scenes.Keys) Engine.Scenes[name] = () => Build(name);
		foreach (var prefab in Prefabs)
			foreach (string name in prefab.Key.Split(',')) Engine.Prefabs[name] = go => Make(name + ";" + prefab.Value, go);
		Engine.Reset();
		Application.LoadLevel(scene);
		Engine.Frame();
	}

	static void Build(string scene)
	{
		Console.WriteLine("scene " + scene);
		string spec = Scenes[scene];
		// A scene with no "Main Camera" in its table gets a plain camera first. InGame declares
		// its own with an Animator and scripts.
		if (!spec.Contains("Main Camera")) spec = "Main Camera#MainCamera;Camera;AudioSource|" + spec;
		Make(spec, null);
	}

	// Crée les objets d'une table, ou garnit le prefab donné ; un champ nomme un objet de la table ou de la scène.
	static void Make(string spec, GameObject prefab)
	{
		// A range repeats the rest of the object on each copy: "Bouton_N{1-8};SpriteRenderer"
		// becomes Bouton_N1;SpriteRenderer up to Bouton_N8;SpriteRenderer. Only the first range in
		// an object is expanded.
		spec = Regex.Replace(spec, @"([^|;]*)\{(\d+)-(\d+)\}([^|]*)", m =>
		{
			int first = int.Parse(m.Groups[2].Value), last = int.Parse(m.Groups[3].Value);
			return string.Join("|", Enumerable.Range(first, last - first + 1).Select(i => m.Groups[1].Value + i + m.Groups[4].Value));
		});
		var objects = new Dictionary<string, GameObject>();
		// Settings wait until every object in the table exists, so a field can name an object
		// listed later, as GOQuitButton=Bouton_Quitter does in the title scene.
		var settings = new List<(GameObject, string)>();
		foreach (string[] tokens in spec.Split('|').Select(o => o.Split(';')))
		{
			string[] nameTag = tokens[0].Split('#');
			// With a prefab, every token list is applied to that one object.
			GameObject go = prefab ?? new GameObject(nameTag[0]);
			if (nameTag.Length > 1) go.tag = nameTag[1];
			// A later object with the same name replaces the earlier one in this lookup.
			objects[go.name] = go;
			if (TextNames.Any(go.name.StartsWith)) go.AddComponent<EasyFontTextMesh>();
			if (go.name.StartsWith("Bouton_") || go.name.StartsWith("Button_Continuer")) go.AddComponent<GameButtons>();
			foreach (string token in tokens.Skip(1))
			{
				// "off" deactivates the object, a token with "=" sets a field later, and any other
				// token is a component type.
				if (token == "off") go.SetActive(false);
				else if (token.Contains('=')) settings.Add((go, token));
				else go.AddComponent(token);
			}
		}
		foreach ((GameObject go, string token) in settings)
		{
			string[] kv = token.Split('=');
			// The value goes to the first component that declares a public field with that name.
			// Transform is sorted last, so a script field wins over it.
			Component c = go.GetComponents<Component>().OrderBy(x => x is Transform).First(x => x.GetType().GetField(kv[0]) != null);
			FieldInfo f = c.GetType().GetField(kv[0]);
			f.SetValue(c, Value(f, kv[1], objects));
		}
		// Les champs restés vides : l'objet du même nom, ou un clip ou une courbe vides.
		foreach (MonoBehaviour c in objects.Values.SelectMany(go => go.GetComponents<MonoBehaviour>()))
			foreach (FieldInfo f in c.GetType().GetFields().Where(f => !f.IsStatic && f.GetValue(c) == null))
			{
				// An unset GameObject or Component field takes the object of the same name, so
				// InGame gets PauseObj, Scored, GuiCamera, Fusee and ObjectAvailable this way.
				// AudioClip and AnimationCurve fields get an empty value named after the field.
				if (objects.ContainsKey(f.Name) && (f.FieldType == typeof(GameObject) || f.FieldType.IsSubclassOf(typeof(Component))))
					f.SetValue(c, Value(f, f.Name, objects));
				else if (f.FieldType == typeof(AudioClip) || f.FieldType == typeof(AnimationCurve))
					f.SetValue(c, Blank(f.FieldType, f.Name));
			}
	}

	static object Value(FieldInfo field, string value, Dictionary<string, GameObject> objects)
	{
		Type type = field.FieldType;
		if (type == typeof(string)) return value;
		if (type == typeof(GameObject) || type.IsSubclassOf(typeof(Component)))
		{
			// Table objects come first; any other object of the scene is matched by name, as in
			// MainCamera=Main Camera.
			GameObject named = objects.TryGetValue(value, out GameObject go) ? go : Engine.Objects.First(o => o.name == value);
			// A component field gets that object's component of the field's type.
			return type == typeof(GameObject) ? named : named.GetComponent(type);
		}
		// A clip loads from Resources under the given name, or is an empty clip of that name.
		if (type == typeof(AudioClip)) return Resources.Load(value, type) ?? Blank(type, value);
		if (type.IsEnum) return Enum.Parse(type, value);
		if (type.IsArray)
		{
			// For an array, the value is a count: NorriliaSounds=8 gives eight elements, named
			// NorriliaSounds1 to NorriliaSounds8.
			Array items = Array.CreateInstance(type.GetElementType(), int.Parse(value));
			for (int i = 0; i < items.Length; i++) items.SetValue(Blank(type.GetElementType(), field.Name + (i + 1)), i);
			return items;
		}
		// Numbers are comma-separated with a dot decimal. A Vector3 takes three and a Color four;
		// other types take the first, so screens=2 becomes the int 2.
		float[] n = value.Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
		if (type == typeof(Vector3)) return new Vector3(n[0], n[1], n[2]);
		if (type == typeof(Color)) return new Color(n[0], n[1], n[2], n[3]);
		return Convert.ChangeType(n[0], type, CultureInfo.InvariantCulture);
	}

	static object Blank(Type type, string name)
	{
		if (type == typeof(AudioClip)) return new AudioClip(name);
		if (type == typeof(Texture2D)) return new Texture2D(1024, 768) { name = name };
		return AnimationCurve.Linear(0, 0, 1, 1);
	}
}
