/*
 * Checks start-up and saved progress: the splash-to-title sequence, and values written by
 * SaveProgress coming back after Restart.
 */
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void SplashFadesItsScreensThenLoadGameKeepsOneCoreAndGoesOnToTitle()
	{
		Host.Start();
		// The splash still holds at 220 frames and has reached title by 240; loading LoadGame
		// again must not add a second CoreGame.
		Do("frames 220");
		Assert.Equal("splash", Level);
		Do("frames 20");
		Assert.Equal("title", Level);
		Assert.Single(GameObject.FindGameObjectsWithTag("CoreGame"));
		Assert.Equal(1, GlobalCoreGame.FirstLoading);
		Scene("LoadGame");
		Assert.Single(GameObject.FindGameObjectsWithTag("CoreGame"));
	}

	[Fact]
	public void ProgressSurvivesARestart()
	{
		GlobalCoreGame.GM_Sound = 0; GlobalCoreGame.GM_Language = 3;
		GlobalCoreGame.GMD_LevelCurrent = 4; GlobalCoreGame.GMD_LevelMax = 5;
		GlobalCoreGame.GMD_ScoreLevel2 = 250; GlobalCoreGame.GMD_ScoreLevelInfiny = 70; GlobalCoreGame.GMD_Puzzle6 = 1;
		GlobalCoreGame.SaveProgress();
		Restart();
		// The expected order follows the assignments above: sound, language, current level, max
		// level, level 2 score, infinite score, piece 6.
		Assert.Equal(new[] { 0, 3, 4, 5, 250, 70, 1 }, new[] { GlobalCoreGame.GM_Sound, GlobalCoreGame.GM_Language, GlobalCoreGame.GMD_LevelCurrent,
			GlobalCoreGame.GMD_LevelMax, GlobalCoreGame.GMD_ScoreLevel2, GlobalCoreGame.GMD_ScoreLevelInfiny, GlobalCoreGame.GMD_Puzzle6 });
	}

	[Fact]
	public void SoundIsOffOnAFirstStart()
	{
		Begin();
		// A first start yields 1, the value the options screen shows as off.
		Assert.Equal(1, GlobalCoreGame.GM_Sound);
	}

	[Fact]
	public void InfiniteModeRecordSurvivesARestart()
	{
		GlobalCoreGame.GMD_ScoreLevel9 = 840;
		GlobalCoreGame.SaveProgress();
		Restart();
		Assert.Equal(840, GlobalCoreGame.GMD_ScoreLevel9);
	}
}
