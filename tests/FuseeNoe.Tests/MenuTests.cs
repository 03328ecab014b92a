/*
 * Checks the menu scenes through the shared harness. Each fact calls Begin, sets GlobalCoreGame or
 * GlobalGame statics or PlayerPrefs, and then either loads a scene with Scene or sends input with
 * Do. It then reads texts, positions, colours, audio and prefs. The language numbers relied on are
 * 0 French, 1 English, 2 German, 3 Spanish and 4 Italian, which is the order the options button
 * cycles through.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void TitleSpeaksTheSavedLanguageShowsItsFlagAndAsksBeforeQuitting()
	{
		// Saved before Begin so the title reads it at start-up; language 1 swaps the English clip
		// onto the French-named source.
		PlayerPrefs.SetInt("GM_Language", 1);
		Begin();
		Do("frames 1");
		Assert.Equal("EN_FuseeNoe_titre", Audio("FR_FuseeNoe_titre").clip.name);
		Assert.True(Audio("FR_FuseeNoe_titre").isPlaying);
		Assert.True(Obj("EN").activeSelf);
		Assert.False(Obj("FR").activeSelf);
		// Escape raises the quit prompt, seen as the camera moving to y 20; No brings it back to y
		// 1, and Yes after Quitter ends the game.
		Do("key Escape 1");
		Assert.Equal(20f, Pos("Main Camera").y);
		Do("click Bouton_No");
		Assert.Equal(1f, Pos("Main Camera").y);
		Do("click Bouton_Quitter");
		Assert.Equal(20f, Pos("Main Camera").y);
		Do("click Bouton_Yes");
		Assert.True(Engine.Quitting);
	}

	[Fact]
	public void EveryTextTakesTheCurrentLanguage()
	{
		Begin();
		GlobalCoreGame.GM_Language = 3;
		Scene("options");
		Assert.Equal("Idiomas", Text("Text_Language"));
		Assert.Equal("Español", Text("Text_Language_Langue"));
		Scene("niveaux");
		Assert.Equal("Fácil", Text("Text_Easy"));
	}

	[Fact]
	public void AnEmptyTranslationShowsTheFrenchMarkedAndAMissingTextIsPassedOver()
	{
		Begin();
		GlobalCoreGame.GM_Language = 2;
		// Language 2 picks the empty German argument, so the French text is shown wrapped in *T*
		// markers.
		GlobalCoreGame.VsChangeTextMulti("Text_Jouer", "Jouer", "Play", "", "Jugar", "Gioca");
		Assert.Equal("*T*Jouer*T*", Text("Text_Jouer"));
		GlobalCoreGame.GM_Language = 4;
		GlobalCoreGame.VsChangeTextMulti("Text_Jouer", "Jouer", "Play", "", "Jugar", "Gioca");
		Assert.Equal("Gioca", Text("Text_Jouer"));
		// No object has this name; the call must pass over it without throwing.
		GlobalCoreGame.VsChangeTextMulti("Text_Absent", "a", "b", "c", "d", "e");
	}

	[Fact]
	public void OptionsToggleTheSoundAndCycleTheLanguagesAndSaveThem()
	{
		Begin();
		// A paused listener reads as sound off: GM_Sound 1 and Désactivé.
		AudioListener.pause = true;
		Scene("options");
		Assert.Equal(1, GlobalCoreGame.GM_Sound);
		Assert.Equal("Désactivé", Text("Text_Son_OnOff"));
		Do("click Bouton_Sound");
		Assert.False(AudioListener.pause);
		Assert.Equal("Activé", Text("Text_Son_OnOff"));
		Do("click Bouton_Sound");
		Assert.True(AudioListener.pause);
		// Each click steps the language up by one and wraps after Italian: English first, three
		// more clicks reach Italian, the fifth gives French, and the sixth leaves 1 saved. The
		// listener, paused again by then, saves GM_Sound 1.
		Do("click Bouton_Language");
		Assert.Equal("English", Text("Text_Language_Langue"));
		Assert.Equal("Off", Text("Text_Son_OnOff"));
		Do("click Bouton_Language", "click Bouton_Language", "click Bouton_Language");
		Assert.Equal("Italiano", Text("Text_Language_Langue"));
		Do("click Bouton_Language");
		Assert.Equal("Français", Text("Text_Language_Langue"));
		Do("click Bouton_Language");
		Assert.Equal(1, PlayerPrefs.GetInt("GM_Language"));
		Assert.Equal(1, PlayerPrefs.GetInt("GM_Sound"));
	}

	[Fact]
	public void ButtonsLeadToTheirScenes()
	{
		Begin();
		string[,] paths = {
			{ "title", "Bouton_Jouer", "niveaux" }, { "title", "Bouton_Options", "options" }, { "options", "Bouton_Credits", "credits" },
			{ "credits", "Bouton_Back_Credits", "options" }, { "options", "Bouton_Back_Options", "title" }, { "map", "Bouton_Puzzle", "puzzle" },
			{ "perdu", "Bouton_Replay", "InGame" }, { "HowToPlay", "Bouton_HowToPlayJouer", "InGame" }, { "Animation", "Button_Continuer_Anm1", "HowToPlay" },
			{ "Animation_2", "Button_Continuer_Anm2", "bravo" }, { "Animation_3", "Button_Continuer_Anm3", "bravo" }, { "puzzle", "Bouton_Back_Map", "map" } };
		for (int i = 0; i < paths.GetLength(0); i++)
		{
			Scene(paths[i, 0]);
			Do("click " + paths[i, 1]);
			Assert.Equal(paths[i, 2], Level);
		}
		Scene("title");
		Do("click Bouton_TelnoLix");
		Assert.Contains("more games", Output.ToString());
	}

	[Fact]
	public void DifficultyIsKeptAndSetsTheTimeBetweenPatterns()
	{
		Begin();
		string[] buttons = { "Bouton_Easy", "Bouton_Medium", "Bouton_Difficult" };
		// Difficulty 0, 1 and 2 give 2.5, 2.0 and 1.5 between patterns, half a second less per
		// step.
		float[] times = { 2.5f, 2.0f, 1.5f };
		for (int d = 0; d < 3; d++)
		{
			Scene("niveaux");
			Do("click " + buttons[d]);
			Assert.Equal("map", Level);
			Assert.Equal(d, GlobalCoreGame.GMD_Difficulty);
			Scene("InGame");
			Assert.Equal(times[d], Field(Obj("Jeu").GetComponent<InGameScript>(), "IG_PatternTime"));
		}
	}

	[Fact]
	public void MapTotalsTheRecordsPlacesTheStarAndGreysLockedLevels()
	{
		Begin();
		// The total is 120 + 35 = 155, padded to six digits as 000155; the star's x is its spot
		// for current level 2.
		GlobalCoreGame.GMD_ScoreLevel1 = 120; GlobalCoreGame.GMD_ScoreLevel3 = 35;
		GlobalCoreGame.GMD_LevelMax = 3; GlobalCoreGame.GMD_LevelCurrent = 2;
		Scene("map");
		Assert.Equal("000155", Text("Text_Score_Num"));
		Assert.Equal(-2.357259f, Pos("all_0001_stars_white").x);
		// With LevelMax 3, N3 is full colour (red 1), while N4 and the infinite button are greyed
		// to 0.5 and N4 does not react to a click.
		Assert.Equal(1f, Obj("Bouton_N3").GetComponent<SpriteRenderer>().color.r);
		Assert.Equal(0.5f, Obj("Bouton_N4").GetComponent<SpriteRenderer>().color.r);
		Assert.Equal(0.5f, Obj("Bouton_INFINI").GetComponent<SpriteRenderer>().color.r);
		Assert.Equal(3, PlayerPrefs.GetInt("GMD_LevelMax"));
		Do("click Bouton_N4");
		Assert.Equal("map", Level);
		Do("click Bouton_N3");
		Assert.Equal("InGame", Level);
		Assert.Equal(3, GlobalCoreGame.GMD_LevelCurrent);
		Scene("map");
		Do("click Bouton_N1");
		Assert.Equal("Animation", Level);
	}

	[Fact]
	public void MapCountsTheCurrentLevelAsReachedAndAllPuzzlePiecesOpenTheInfiniteMode()
	{
		Begin();
		// A current level of 12 is pulled down to 9 and LevelMax follows it, which opens the
		// infinite mode.
		GlobalCoreGame.GMD_LevelCurrent = 12;
		Scene("map");
		Assert.Equal(9, GlobalCoreGame.GMD_LevelCurrent);
		Assert.Equal(9, GlobalCoreGame.GMD_LevelMax);
		Do("click Bouton_INFINI");
		Assert.Equal("InGame", Level);
		GlobalCoreGame.GMD_LevelCurrent = 1; GlobalCoreGame.GMD_LevelMax = 1;
		// Seven of the eight puzzle pieces leave LevelMax at 1; the eighth raises it to 9 and
		// lights the infinite button.
		GlobalCoreGame.GMD_Puzzle1 = GlobalCoreGame.GMD_Puzzle2 = GlobalCoreGame.GMD_Puzzle3 = GlobalCoreGame.GMD_Puzzle4 = 1;
		GlobalCoreGame.GMD_Puzzle5 = GlobalCoreGame.GMD_Puzzle6 = GlobalCoreGame.GMD_Puzzle7 = 1;
		Scene("map");
		Assert.Equal(1, GlobalCoreGame.GMD_LevelMax);
		GlobalCoreGame.GMD_Puzzle8 = 1;
		Scene("map");
		Assert.Equal(9, GlobalCoreGame.GMD_LevelMax);
		Assert.Equal(1f, Obj("Bouton_INFINI").GetComponent<SpriteRenderer>().color.r);
	}

	[Fact]
	public void AstroZapMapTotalsThePlayersLevelRecords()
	{
		Begin();
		// The expected 45 is 40 + 5 from row 0; the 900 in column 11 must stay out of the total.
		GlobalGame.Player_x_HighScore_level[0, 1] = 40;
		GlobalGame.Player_x_HighScore_level[0, 10] = 5;
		GlobalGame.Player_x_HighScore_level[0, 11] = 900;
		Scene("map");
		Assert.Equal("Score:45", Text("Map_Text_Score"));
		Assert.Equal(1, GlobalGame.CurrentPlayer);
		Assert.True(Obj("Button_Level11").GetComponent<CircleCollider2D>().enabled);
		Assert.Equal(1f, Obj("Button_Level10").GetComponent<SpriteRenderer>().color.a);
	}

	[Fact]
	public void OneMusicLivesThroughTheMenusAndStopsOnTheMap()
	{
		Begin();
		Do("frames 1");
		// The object is kept and compared by identity after two scene loads, so no second copy may
		// appear.
		GameObject music = GameObject.FindGameObjectsWithTag("MusicTag")[0];
		Scene("options");
		Scene("credits");
		Assert.Equal(new[] { music }, GameObject.FindGameObjectsWithTag("MusicTag"));
		Assert.True(music.GetComponent<AudioSource>().isPlaying);
		// Entering the map removes the music object altogether.
		Scene("map");
		Assert.Empty(GameObject.FindGameObjectsWithTag("MusicTag"));
	}
}
