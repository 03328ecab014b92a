/*
 * Checks the launch animation, win, loss, puzzle and parental-gate scenes by setting
 * GlobalCoreGame state, loading a scene and counting frames or sending input. Won prepares the
 * bravo facts, Asked reads back what the gate requests, and Slide feeds raw touches frame by
 * frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : GameTest
{
	[Fact]
	public void LaunchAnimationSpeaksTheLanguageAndPlaysBothVoicesInTurn()
	{
		Begin();
		GlobalCoreGame.GM_Language = 2;
		Scene("Animation");
		// Language 2 swaps in the German clips: the camera plays clip 1 once, then holds clip 17
		// and keeps playing it.
		Assert.Equal("DE_FuseeNoe_1", Audio("FR_FuseeNoe_1").clip.name);
		AudioSource camera = Audio("Main Camera");
		Assert.Equal("DE_FuseeNoe_1", camera.playedOnce.Single().name);
		Assert.Equal("DE_FuseeNoe_17", camera.clip.name);
		Assert.True(camera.isPlaying);
		Do("frames 100");
		Assert.Equal("", Text("Compteur"));
	}

	[Fact]
	public void RedButtonStartsTheCountdownAndHowToPlayFollows()
	{
		Begin();
		Scene("Animation");
		// The press shows 00:00:05 at once and sets the animator integer; 51 frames later the
		// counter reads 4, and 200 more reach zero.
		Do("click RedButton");
		Assert.Equal("00:00:05", Text("Compteur"));
		Assert.Equal(1, Anim("RedButton").integers["RedButton"]);
		Do("frames 51");
		Assert.Equal("00:00:04", Text("Compteur"));
		Do("frames 200");
		Assert.Equal("00:00:00", Text("Compteur"));
		Assert.Equal(new[] { "NorriliaSounds5", "NorriliaSounds4", "NorriliaSounds7", "NorriliaSounds8" }, Audio("CoreGame").playedOnce.Skip(5).Select(c => c.name));
		// The scene is still Animation after 490 more frames and is HowToPlay 10 later, 751 frames
		// after the press; the player's level is then 1.
		Do("frames 490");
		Assert.Equal("Animation", Level);
		Do("frames 10");
		Assert.Equal("HowToPlay", Level);
		Assert.Equal(1, GlobalGame.Player_x_Current_Level[GlobalGame.CurrentPlayer]);
	}

	// Un niveau gagné avec ce score, le record enregistré avant.
	static void Won(int level, int record, int score)
	{
		// The record is saved before Begin so it is loaded at start-up; the level, score and win
		// flag are set afterwards.
		PlayerPrefs.SetInt("GMD_ScoreLevel" + level, record);
		Begin();
		GlobalCoreGame.GMD_LevelCurrent = level; GlobalCoreGame.GMD_ScoreLevel = score;
		GlobalCoreGame.WinGame = 1;
		Scene("bravo");
	}

	[Fact]
	public void BravoStoresABeatenRecordAnnouncesItAndContinuesToTheNextLevel()
	{
		// 450 beats 100, so it is stored in memory and in prefs, clip 17 plays, and Continue leads
		// to level 3.
		Won(2, 100, 450);
		Assert.Equal(450, GlobalCoreGame.GMD_ScoreLevel2);
		Assert.Equal(450, PlayerPrefs.GetInt("GMD_ScoreLevel2"));
		Assert.Equal("FR_FuseeNoe_17", Audio("Bravo").clip.name);
		Assert.True(Audio("Bravo").isPlaying);
		Assert.Equal(-0.2826234f, Pos("Text_Bravo2").y);
		Assert.Equal("Meilleur Score: 450", Text("Text_TonMeilleurScore"));
		Assert.Equal("Ton Score: 450", Text("Text_TonScore"));
		Do("click Bouton_Continuer");
		Assert.Equal("InGame", Level);
		Assert.Equal(3, GlobalCoreGame.GMD_LevelCurrent);
	}

	[Fact]
	public void BravoMovesTheRecordTextAwayWhenNotBeatenAndHidesContinueFromLevelEight()
	{
		// 600 only equals the record, so its text moves to y -50 and no voice plays; from level 8
		// Continue is hidden, and the map keeps level 8.
		Won(8, 600, 600);
		Assert.Equal(600, GlobalCoreGame.GMD_ScoreLevel8);
		Assert.Equal(-50f, Pos("Text_Bravo2").y);
		Assert.False(Audio("Bravo").isPlaying);
		Assert.False(Obj("Bouton_Continuer").activeSelf);
		Do("click Bouton_Back_Map");
		Assert.Equal("map", Level);
		Assert.Equal(8, GlobalCoreGame.GMD_LevelCurrent);
		GlobalCoreGame.GMD_LevelCurrent = 9; GlobalCoreGame.GMD_ScoreLevel = 700;
		Scene("bravo");
		Assert.Equal(700, PlayerPrefs.GetInt("GMD_ScoreLevel9"));
	}

	[Fact]
	public void LostScreenSpeaksTheLanguageShowsTheScoresAndStoresARecord()
	{
		Begin();
		// Language 4 plays the Italian clip; 300 is stored as the record, and a later 200 leaves
		// it at 300.
		GlobalCoreGame.GM_Language = 4;
		GlobalCoreGame.GMD_LevelCurrent = 3; GlobalCoreGame.GMD_ScoreLevel = 300;
		Scene("perdu");
		Assert.Equal("IT_FuseeNoe_18", Audio("FR_FuseeNoe_18").clip.name);
		Assert.True(Audio("FR_FuseeNoe_18").isPlaying);
		Assert.Equal("Il tuo punteggio: 300", Text("Text_TonScore"));
		Assert.Equal("Record: 300", Text("Text_TonMeilleurScore"));
		Assert.Equal(300, PlayerPrefs.GetInt("GMD_ScoreLevel3"));
		GlobalCoreGame.GMD_ScoreLevel = 200;
		Scene("perdu");
		Assert.Equal(300, GlobalCoreGame.GMD_ScoreLevel3);
		Assert.Equal("Record: 300", Text("Text_TonMeilleurScore"));
	}

	[Fact]
	public void PuzzleShowsFoundPiecesInFullColourAndHidesTheirLabels()
	{
		Begin();
		// Piece n lights object Puzzle(n+1) and hides Text_Nn: pieces 1 and 8 give Puzzle2 and
		// Puzzle9 alpha 1, while missing piece 2 leaves Puzzle3 at 0.5.
		GlobalCoreGame.GMD_Puzzle1 = 1; GlobalCoreGame.GMD_Puzzle8 = 1;
		Scene("puzzle");
		Assert.Equal(new[] { 1f, 0.5f, 1f }, new[] { "Puzzle2", "Puzzle3", "Puzzle9" }.Select(p => Obj(p).GetComponent<SpriteRenderer>().color.a));
		Assert.Equal(new[] { false, true, false }, new[] { "Text_N1", "Text_N2", "Text_N8" }.Select(t => Obj(t).activeSelf));
		Assert.Equal("Niveau 2", Text("Text_N2"));
	}

	/// <summary>
	/// French words come first, then English, each in left, right, up, down order like Slides, so
	/// index % 4 names the same way in either language.
	/// </summary>
	static readonly string[] Directions = { "gauche", "droite", "haut", "bas", "left", "right", "up", "down" };
	static readonly Vector2[] Slides = { new Vector2(-100, 0), new Vector2(100, 0), new Vector2(0, 100), new Vector2(0, -100) };

	// Le nombre de doigts et la direction demandés, lus dans le texte comme le ferait un parent.
	static (int fingers, int way) Asked()
	{
		// The first digit is the finger count; the first direction word set between spaces, taken
		// modulo 4, is the way, or -1 if none is found.
		string text = Text("Text_Parents");
		return (text.First(char.IsDigit) - '0', System.Array.FindIndex(Directions, w => text.Contains(" " + w + " ")) % 4);
	}

	// Les doigts se posent ; à l'image suivante, les « lifted » premiers se lèvent en « end », les autres glissent encore.
	static void Slide(int fingers, int lifted, Vector2 end)
	{
		// Began touches keep the default position, so each slide runs from there to end; the list
		// is emptied afterwards so later frames see no fingers.
		Engine.Touches = Enumerable.Range(0, fingers).Select(i => new Touch { fingerId = i, phase = TouchPhase.Began }).ToArray();
		Engine.Frame();
		Engine.Touches = Enumerable.Range(0, fingers).Select(i => new Touch { fingerId = i, phase = i < lifted ? TouchPhase.Ended : TouchPhase.Moved, position = end }).ToArray();
		Engine.Frame();
		Engine.Touches = new Touch[0];
	}

	[Fact]
	public void ParentalGateAsksInTheDeviceLanguageAndOpensOnTheRightSwipe()
	{
		Host.Start("parents");
		// The French device language gives the French prompt, while the swipe command takes the
		// English word for the asked way.
		Do("lang French", "frames 1");
		var asked = Asked();
		Assert.StartsWith("Fais glisser " + asked.fingers + " doigts vers \n ", Text("Text_Parents"));
		Do("swipe " + Directions[4 + asked.way] + " " + asked.fingers);
		Assert.Contains("more games", Output.ToString());
		Assert.Equal("title", Level);
	}

	[Fact]
	public void ParentalGateIgnoresWrongSwipesAndTheCloseButtonGoesOn()
	{
		Host.Start("parents");
		Do("frames 1");
		var asked = Asked();
		string way = Directions[4 + asked.way];
		Assert.StartsWith("Slide " + asked.fingers + " fingers", Text("Text_Parents"));
		// way ^ 1 swaps left with right and up with down, giving the wrong direction; one finger
		// too few and one too many follow.
		Do("swipe " + Directions[4 + (asked.way ^ 1)] + " " + asked.fingers, "swipe " + way + " " + (asked.fingers - 1), "swipe " + way + " " + (asked.fingers + 1));
		// Next come one finger lifted out of several, then every finger lifted on a diagonal; none
		// of these may open the gate.
		Slide(asked.fingers, 1, Slides[asked.way]);
		Slide(asked.fingers, asked.fingers, new Vector2(100, 40));
		Assert.Equal("parents", Level);
		Do("click close-btn-parents@2x");
		Assert.Equal("title", Level);
		Assert.DoesNotContain("more games", Output.ToString());
	}
}
