using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class InGameTests : GameTest
{
	static void Play(int level)
	{
		Begin();
		GlobalCoreGame.GMD_LevelCurrent = level;
		Scene("InGame");
	}

	static int Count(string name) { return Engine.Objects.Count(o => o.name == name && o.activeSelf); }

	// Attend que « together » motifs de ce genre soient envoyés vers la fusée, puis le premier la touche.
	static void HitNext(System.Func<string, bool> kind, int together = 1)
	{
		List<GameObject> patterns = new List<GameObject>();
		for (int i = 0; patterns.Count < together && i < 6000; i++)
		{
			Engine.Frame();
			patterns = Engine.Objects.Where(o => o.activeSelf && o.GetComponent<CollisionScript>() != null && kind(o.name)).ToList();
		}
		Assert.True(patterns.Count >= together);
		Do("hit " + patterns[0].name);
	}

	static bool Obstacle(string name) { return !name.StartsWith("__Stars") && !name.StartsWith("Bonus"); }

	[Fact]
	public void PatternsThatHitTheRocketScoreHealGiveThePieceAndThreeObstaclesLose()
	{
		PlayerPrefs.SetInt("GMD_LevelMax", 2);
		UnityEngine.Random.seed = 3; // une partie où le bonus de vie vient après la pièce du puzzle
		Begin();
		Do("click Bouton_Jouer", "click Bouton_Easy", "click Bouton_N2");
		HitNext(n => n.StartsWith("__Stars"));
		Assert.Equal("Score: 00010", Text("Text_Score"));
		Assert.Equal(1, Count("FX_Score_10(Clone)"));
		Assert.Equal("Audio1", Audio("Main Camera").playedOnce.Last().name);
		HitNext(Obstacle, 2);
		Assert.Equal("Life_2_hearts", Anim("Bouton_Life").state);
		Assert.Equal("Audio2", Audio("Main Camera").playedOnce.Last().name);
		HitNext(Obstacle);
		Assert.Equal("Life_2_hearts", Anim("Bouton_Life").state);
		HitNext(n => n == "BonusPuzzle");
		Assert.Equal("puzzle_2", Anim("StatusPuzzle").state);
		Assert.Equal("Score: 00110", Text("Text_Score"));
		HitNext(n => n == "BonusLife");
		Assert.Equal("Life_3_hearts", Anim("Bouton_Life").state);
		for (int i = 0; i < 3; i++) { Do("frames 260"); HitNext(Obstacle); }
		Do("frames 1");
		Assert.Equal("perdu", Level);
		Assert.Equal("Ton Score: 210", Text("Text_TonScore"));
		Assert.Equal(210, PlayerPrefs.GetInt("GMD_ScoreLevel2"));
		Assert.Equal(1, PlayerPrefs.GetInt("GMD_Puzzle2"));
	}

	[Fact]
	public void LevelCountsDownSendsPatternsDropsThePuzzleOnceAndEndsOnBravo()
	{
		Play(1);
		Assert.Equal("Niveau 1", Text("Text_N1"));
		Assert.Equal("Score: 00000", Text("Text_Score"));
		Assert.Equal("3", Text("Text_Start"));
		Do("frames 75");
		Assert.Equal("2", Text("Text_Start"));
		Do("frames 50");
		Assert.Equal("1", Text("Text_Start"));
		Do("frames 50");
		Assert.Equal("GO!", Text("Text_Start"));
		Do("frames 50");
		Assert.Equal("", Text("Text_Start"));
		Assert.True(Engine.Objects.Count(o => o.GetComponent<ScrollInGame>() != null) > 0);
		var puzzles = new HashSet<GameObject>();
		for (int i = 0; i < 4000; i++)
		{
			Engine.Frame();
			puzzles.UnionWith(Engine.Objects.Where(o => o.name == "BonusPuzzle" && o.activeSelf));
		}
		Assert.Single(puzzles);
		Assert.Equal("fuse_end", Anim("Fusee2D").state);
		Do("frames 300");
		Assert.Equal("bravo", Level);
		Assert.Equal(1, GlobalCoreGame.WinGame);
	}

	[Fact]
	public void EachLevelSetsItsOrientationRocketMusicBackgroundAndLength()
	{
		int[] orientation = { 0, 0, 0, 0, 0, 0, 1, 1, 0 };
		string[] rocket = { "Fusee_1", "Fusee_1", "Fusee_1", "Fusee_1", "Fusee_1", "Fusee_1", "Fusee_2", "Fusee_3", "Fusee_1" };
		string[] music = { "MusicIG", "Starfield2", "MusicIG", "Starfield1", "MusicIG", "Starfield2", "MusicIG", "Starfield1", "MusicIG" };
		float[] length = { 90, 100, 100, 110, 110, 120, 120, 130, 1e11f };
		string[] end = { "bravo", "bravo", "bravo", "bravo", "bravo", "Animation_2", "bravo", "Animation_3", "InGame" };
		for (int level = 1; level <= 9; level++)
		{
			Play(level);
			Assert.Equal(orientation[level - 1], InGameScript.IG_Orientation);
			Assert.Equal(new[] { rocket[level - 1] }, new[] { "Fusee_1", "Fusee_2", "Fusee_3" }.Where(f => Obj(f).activeSelf));
			Assert.Equal(music[level - 1], Audio("MusicIG").clip?.name);
			Assert.Equal("BG_Level" + (level == 9 ? 5 : level), Anim("____Level_Background").state);
			Assert.Equal(length[level - 1], InGameScript.GameTime);
			Assert.Equal(level != 9, Obj("StatusPuzzle").activeSelf);
			InGameScript.GameTimeCount = InGameScript.GameTime;
			Do("frames 1");
			Assert.Equal(end[level - 1], Level);
		}
	}

	[Fact]
	public void LivesStopAtThreeAndAFoundPieceShowsWhenTheLevelIsPlayedAgain()
	{
		Play(4);
		InGameScript.AddLife();
		InGameScript.AddPuzzle();
		Assert.Equal(3, InGameScript.IG_Life);
		Assert.Equal("Meilleur Score: 00200", Text("Text_TonMeilleurScore"));
		InGameScript.GameTimeCount = InGameScript.GameTime;
		Do("frames 2");
		Assert.Equal(1, PlayerPrefs.GetInt("GMD_Puzzle4"));
		Assert.Equal(200, GlobalCoreGame.GMD_ScoreLevel);
		Play(4);
		Assert.Equal("puzzle_4", Anim("StatusPuzzle").state);
	}

	[Fact]
	public void TheInfiniteModeSpeedsUpAndEndsOnBravoWithNoLifeLeft()
	{
		Play(9);
		Assert.Equal("Mode infini", Text("Text_INFINI"));
		InGameScript.GameTimeCount = 40;
		Do("frames 1");
		Assert.Equal(0.01f, InGameScript.LI_Speed);
		InGameScript.GameTimeCount = 100;
		Do("frames 1");
		Assert.Equal(0.03f, InGameScript.LI_Speed, 5);
		InGameScript.IG_Life = 0;
		Do("frames 1");
		Assert.Equal("bravo", Level);
		Assert.Equal(1, GlobalCoreGame.WinGame);
	}

	[Fact]
	public void ArrowsTiltAndVirtualButtonsMoveTheRocketWithinTheScreen()
	{
		Play(1);
		Do("key LeftArrow 30");
		float x = Pos("Fusee2D").x;
		Assert.True(x < -1);
		Do("frames 5");
		Assert.True(Pos("Fusee2D").x < x);
		Do("key LeftArrow 200");
		Assert.Equal(-20f / 3 + 0.5f, Pos("Fusee2D").x, 4);
		Do("frames 100", "hold Bouton_Virtual_Right 10");
		x = Pos("Fusee2D").x;
		Do("tilt 1 0 0", "frames 20", "tilt 0 0 0");
		Assert.True(Pos("Fusee2D").x > x);
		Do("key RightArrow 400");
		Assert.Equal(20f / 3 - 0.5f, Pos("Fusee2D").x, 4);
	}

	[Fact]
	public void TheRocketCannotTurnBackBeforeItStops()
	{
		Play(1);
		Do("key LeftArrow 10", "key RightArrow 5");
		float x = Pos("Fusee2D").x;
		Do("key RightArrow 1");
		Assert.True(Pos("Fusee2D").x < x);
		Do("frames 20", "key RightArrow 2");
		x = Pos("Fusee2D").x;
		Do("key RightArrow 1");
		Assert.True(Pos("Fusee2D").x > x);
	}

	[Fact]
	public void PauseNearlyStopsTimeContinueResumesReturnOpensTheMap()
	{
		Play(1);
		Do("frames 150");
		Transform pattern = Engine.Objects.First(o => o.activeSelf && o.GetComponent<ScrollInGame>() != null).transform;
		Do("click Bouton_Pause", "frames 1");
		Vector3 stopped = pattern.position;
		Assert.Equal("pause_on", Anim("Pause_Scene").state);
		Assert.True(Obj("PauseObj").activeSelf);
		float t = InGameScript.GameTimeCount;
		Do("frames 100");
		Assert.Equal(t, InGameScript.GameTimeCount, 4);
		Assert.Equal(stopped, pattern.position);
		Do("click Bouton_Pause_Continue", "frames 1");
		Assert.Equal("pause_off", Anim("Pause_Scene").state);
		Assert.False(Obj("PauseObj").activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Do("key Space 1");
		Assert.Equal(1, InGame.FlagPause);
		Do("click Bouton_Pause_Return");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("map", Level);
	}

	[Fact]
	public void EnemiesStarsAndBonusesComeAndCount()
	{
		Play(1);
		Assert.Equal(0, Count("meteor(Clone)"));
		Do("hit star");
		Assert.Equal(10, InGame.Score);
		Assert.Equal("Score:10", Text("Title_Score"));
		Assert.Equal(1, Count("FX_Stars(Clone)"));
		Do("hit bonus");
		Assert.Equal(50, InGame.Score);
		Assert.Equal(1, GlobalGame.Bonus_Ok_Memo[0]);
		Assert.Equal("VetaSounds1", Audio("CoreGame").playedOnce.Last().name);
		Assert.False(Obj("ObjectAvailable").activeSelf);
		Assert.Equal(50, GlobalGame.Player_x_HighScore_level[0, 0]);
		Do("frames 250");
		Assert.True(Count("meteor(Clone)(Clone)") > 0);
		Assert.DoesNotContain(Engine.Objects, o => o.name == "meteor(Clone)(Clone)" && !o.activeSelf);
		Assert.True(Count("star(Clone)(Clone)") > 0);
		Assert.Equal(0, Count("FX_Stars(Clone)"));
	}

	[Fact]
	public void MeteorCostsALifeShakesTheCameraAndGivesFiveSecondsOfInvincibility()
	{
		Play(1);
		GameObject second = (GameObject)Object.Instantiate(Obj("meteor"));
		Vector3 rest = Pos("Main Camera");
		Do("hit meteor");
		Assert.Equal(2, InGame.CurrentGameLife);
		Assert.Equal(1, Anim("Fusee").integers["Invinicible"]);
		Assert.Equal(2, Anim("ThreeStarsLife").integers["GameLife"]);
		Assert.Equal(1, Count("FX_Meteorite(Clone)"));
		Do("frames 1");
		Assert.NotEqual(rest, Pos("Main Camera"));
		Assert.False(second.GetComponent<CircleCollider2D>().enabled);
		Do("frames 40");
		Assert.Equal(rest, Pos("Main Camera"));
		Do("frames 215");
		Assert.True(second.GetComponent<CircleCollider2D>().enabled);
		Assert.Equal(0, Anim("Fusee").integers["Invinicible"]);
		Do("hit oxygen");
		Assert.Equal(3, InGame.CurrentGameLife);
		Assert.Equal(20, InGame.Score);
		Do("hit oxygen");
	}

	[Fact]
	public void LastLifeEndsOnTheGameOverScreenAndTimeUpOnTheWinScreen()
	{
		Play(1);
		Do("frames 300", "hit meteor(Clone)(Clone)", "frames 260", "hit meteor(Clone)(Clone)", "frames 260", "hit meteor(Clone)(Clone)", "frames 1");
		Assert.Equal(1, InGame.GameOver);
		Assert.Equal(1, Anim("Main Camera").integers["GameOver"]);
		Assert.Equal(0, Anim("Fusee").integers["Invinicible"]);
		Assert.Equal("Score:0", Text("Title_Score_GameOver"));
		Assert.Equal("MEILLEUR SCORE :0", Text("Win_HighScore"));
		Do("frames 3000");
		Assert.Equal(1, InGame.GameOver);
		Assert.DoesNotContain(Audio("CoreGame").playedOnce, c => c.name == "NorriliaSounds8");
		Play(1);
		Do("hit star", "frames 3700");
		Assert.Equal(0, InGame.GameOver);
		Do("frames 60");
		Assert.Equal(2, InGame.GameOver);
		Assert.Equal(2, Anim("GuiCamera").integers["GameOver"]);
		Assert.Equal("TON SCORE :10", Text("Win_Score"));
		Assert.Equal("NorriliaSounds8", Audio("CoreGame").playedOnce.Last().name);
	}

	[Fact]
	public void SoundEffectsPlayOnTheCameraAndTheCoreObject()
	{
		Play(1);
		VSAudio2.PlaySound(2, 0.5f, 1.2f, true);
		AudioSource camera = Audio("Main Camera");
		Assert.Equal(("Audio2", 0.5f, 1.2f, true, true), (camera.clip.name, camera.volume, camera.pitch, camera.loop, camera.isPlaying));
		Assert.False(camera.playOnAwake);
		VSAudio2.PlaySoundOne(5, 1f, 1f, false);
		Assert.Equal("Audio5", camera.playedOnce.Last().name);
		GlobalCoreGame.VsPlaySound(6);
		Assert.Equal("NorriliaSounds6", Audio("CoreGame").playedOnce.Last().name);
		VSAudio.instance.VetaPlaySound(4, 100);
		Assert.Equal("VetaSounds4", Audio("CoreGame").playedOnce.Last().name);
	}
}
