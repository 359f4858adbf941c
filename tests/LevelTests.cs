/*
 * The level tests load a level with Play.Load, run frames of 0.02 seconds through Play.Frames, and
 * press buttons by sending GameLogic the message each button sends, then read scene objects,
 * GameManager.Instance, Preferences.Instance and PlayerPrefs. GameManager.Instance and
 * Time.timeScale are static and survive a Load, so some tests set them to wrong values first to
 * show that the level start resets them. Play.Log captures console output, which is how the ad
 * calls are checked. Tests run one at a time because they share this static state.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The level's start, timer, end screens, pause and scene changes.
public class LevelTests
{
	[Fact]
	public void LevelStartSetsUpTheLevel()
	{
		// These three values are set to the opposite of what a fresh level should hold, so the
		// asserts below prove the start resets them rather than keeping them.
		GameManager.Instance.death = true;
		GameManager.Instance.isStartDriving = false;
		Time.timeScale = 0;
		Play.Load(2);
		// Load has just cleared PlayerPrefs, so TotalCoins is saved here, before the first frame,
		// where the start code reads it into CoinsVal as "70".
		PlayerPrefs.SetInt("TotalCoins", 70);
		Play.Frames(1);
		Assert.True(Play.Find("Level2").activeSelf);
		Assert.True(Play.Find("InfoDialog").activeSelf && Play.Find("Info2").activeSelf);
		Assert.Equal("70", Play.Get<Text>("CoinsVal").text);
		Assert.Equal("0/10", Play.Get<Text>("Points").text);
		Assert.True(GameManager.Instance.isStartDriving);
		Assert.False(GameManager.Instance.death);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Play.Find("Player").activeSelf);
		// Level 15 has checkpoints to reach too.
		Play.Load(15);
		Play.Frames(1);
		Assert.False(Play.Find("LevelComplete").activeSelf);
	}

	[Fact]
	public void LevelsFromFiveFlyFromTheirSpawnPoint()
	{
		// From level 5 the level uses the Flying object and its buttons in place of the Player and
		// the attack button, and it does not start driving.
		Play.Load(5);
		Play.Frames(1);
		Assert.False(GameManager.Instance.isStartDriving);
		Assert.False(Play.Find("Player").activeSelf || Play.Find("AttackButton").activeSelf);
		Assert.True(Play.Find("Flying").activeSelf && Play.Find("FlyButton").activeSelf);
		Assert.True(Play.Find("FlyHighButton").activeSelf && Play.Find("GroundButton").activeSelf);
		Play.Click("GameLogic", "hideInfoDialog");
		// Closing the intro moves Flying onto this level's spawn point.
		Assert.Equal(Play.Find("Spawn5").transform.position, Play.Find("Flying").transform.position);
	}

	[Fact]
	public void ClosingTheIntroPlacesThePlayerOnce()
	{
		Play.Load(3);
		Play.Frames(1);
		Play.Click("GameLogic", "hideInfoDialog");
		Assert.False(Play.Find("InfoDialog").activeSelf);
		Assert.Equal(Play.Find("Spawn3").transform.position, Play.Find("Player").transform.position);
		Assert.Same(Play.Find("Player"), Play.Get<bl_MiniMap>("MiniMap").m_Target);
		// The intro is opened again and the player moved away, so the second close shows that the
		// spawn placement happens only on the first close.
		Play.Click("GameLogic", "showInfoDialog");
		Assert.True(Play.Find("InfoDialog").activeSelf);
		Play.Find("Player").transform.position = new Vector3(1, 2, 3);
		Play.Click("GameLogic", "hideInfoDialog");
		Assert.Equal(new Vector3(1, 2, 3), Play.Find("Player").transform.position);
	}

	[Fact]
	public void TimerCountsDownOnceASecond()
	{
		Play.Load(1);
		Play.Frames(1);
		Play.Click("GameLogic", "hideInfoDialog");
		// Fifty frames of 0.02 seconds make one second, so the shown time drops by one, from 03:00
		// to 02:59.
		Play.Frames(50);
		Assert.Equal("02:59", Play.Get<Text>("Timer").text);
	}

	[Fact]
	public void TimerTurnsRedHaltsWhenPausedAndFailsAtZero()
	{
		Play.Load(1);
		Play.Frames(1);
		Play.Click("GameLogic", "hideInfoDialog");
		GameLogic logic = Play.Get<GameLogic>("GameLogic");
		// One second brings 16 down to 15, and by then the timer text is red.
		logic.LevelTime = 16;
		Play.Frames(50);
		Assert.Equal(Color.red, Play.Get<Text>("Timer").color);
		Play.Click("GameLogic", "pauseBtn");
		// With the game paused, 100 frames (two seconds) leave LevelTime at 15.
		Play.Frames(100);
		Assert.Equal(15, logic.LevelTime);
		Play.Click("GameLogic", "ResumeBtn");
		// At 1 the fail screen is still off, and one more second takes the timer to zero, which
		// opens it.
		logic.LevelTime = 1;
		Assert.False(Play.Find("LevelFail").activeSelf);
		Play.Frames(50);
		Assert.True(Play.Find("LevelFail").activeSelf);
	}

	[Fact]
	public void FinishingTheHighestLevelUnlocksTheNext()
	{
		Play.Load(1);
		Play.Frames(1);
		// Level 1 is complete after two cars, and each car pays 30, which makes the "60" shown on
		// the complete screen.
		string log = Play.Log(() =>
		{
			Play.Collide("Car1", "Player");
			Play.Collide("Car2", "Player");
			// The frame lets the level notice that enough checkpoints are reached.
			Play.Frames(1);
		});
		Assert.True(Play.Find("LevelComplete").activeSelf);
		Assert.Equal("60", Play.Get<Text>("coinsValueonComplete").text);
		// Load cleared the saved level, so finishing level 1 unlocks level 2.
		Assert.Equal(2, Preferences.Instance.Level);
		Assert.True(Play.Find("RateUs").activeSelf && Play.Find("Next").activeSelf);
		Assert.False(Play.Get<AudioSource>("bgmusic").isPlaying);
		Assert.True(Play.Get<AudioSource>("gameplay_level_complete").isPlaying);
		Assert.Contains("interstitial", log);
	}

	[Fact]
	public void LevelSixCompletesWithoutANextLevelOrAFailOverIt()
	{
		Play.Load(6);
		// Level 8 is already unlocked and the rate prompt is marked as done. Completing level 6
		// therefore unlocks nothing and shows neither Next nor RateUs.
		PlayerPrefs.SetInt("Level", 8);
		PlayerPrefs.SetInt("rateus", 1);
		Play.Frames(1);
		Play.Click("GameLogic", "hideInfoDialog");
		// Five checkpoints are set directly instead of being earned, which is enough to complete
		// level 6.
		GameManager.Instance.levelCheckPoints = 5;
		Play.Frames(1);
		Assert.True(Play.Find("LevelComplete").activeSelf);
		Assert.False(Play.Find("Next").activeSelf || Play.Find("RateUs").activeSelf);
		Assert.Equal(8, Preferences.Instance.Level);
		// After completion the timer running out no longer fails the level.
		Play.Get<GameLogic>("GameLogic").LevelTime = 1;
		Play.Frames(50);
		Assert.False(Play.Find("LevelFail").activeSelf);
		// From level 6 nextLevel stays on level 6 and leaves the complete screen up.
		Play.Click("GameLogic", "nextLevel");
		Assert.Equal(6, GameManager.Instance.CurrentLevel);
		Assert.True(Play.Find("LevelComplete").activeSelf);
	}

	[Fact]
	public void LevelTenUnlocksNoMore()
	{
		Play.Load(10);
		// Level 10 is both the one played and the highest unlocked, and completing it with four
		// checkpoints leaves the saved level at 10.
		PlayerPrefs.SetInt("Level", 10);
		Play.Frames(1);
		GameManager.Instance.levelCheckPoints = 4;
		Play.Frames(1);
		Assert.True(Play.Find("LevelComplete").activeSelf);
		Assert.Equal(10, Preferences.Instance.Level);
	}

	[Fact]
	public void FailingShowsTheFailScreen()
	{
		Play.Load(1);
		Play.Frames(1);
		// The fail screen swaps to the front camera, hides the fill bar, plays the fail sound and
		// logs an interstitial.
		string log = Play.Log(() => Play.Click("GameLogic", "showLevelFail"));
		Assert.True(Play.Find("LevelFail").activeSelf);
		Assert.True(Play.Get<Camera>("FrontCamera").enabled);
		Assert.False(Play.Get<Camera>("Main Camera").enabled || Play.Get<Image>("FillBar").enabled);
		Assert.True(Play.Get<AudioSource>("gameplay_level_fail").isPlaying);
		Assert.Contains("interstitial", log);
	}

	[Fact]
	public void PauseAndResume()
	{
		Play.Load(1);
		Play.Frames(1);
		// Pausing sets timeScale to 0, stops the scream sound and logs an AdMob interstitial, and
		// resuming undoes all but the log.
		string log = Play.Log(() => Play.Click("GameLogic", "pauseBtn"));
		Assert.True(Play.Find("PauseDialog").activeSelf && GameManager.Instance.isPause);
		Assert.Equal(0, Time.timeScale);
		Assert.False(Play.Get<AudioSource>("scream").isPlaying);
		Assert.Contains("AdMob interstitial", log);
		Play.Click("GameLogic", "ResumeBtn");
		Assert.False(Play.Find("PauseDialog").activeSelf || GameManager.Instance.isPause);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Play.Get<AudioSource>("scream").isPlaying);
	}

	[Fact]
	public void ReplayNextLevelAndMenu()
	{
		Play.Load(2);
		Play.Frames(1);
		Play.Click("GameLogic", "hideInfoDialog");
		GameObject before = Play.Find("GameLogic");
		// replay reloads the scene after a frame, so a new GameLogic object replaces the old one
		// and the intro for the same level shows again.
		Play.Click("GameLogic", "replay");
		Play.Frames(1);
		Assert.NotSame(before, Play.Find("GameLogic"));
		Assert.True(Play.Find("InfoDialog").activeSelf && Play.Find("Info2").activeSelf);
		Play.Click("GameLogic", "nextLevel");
		Play.Frames(1);
		Assert.Equal(3, GameManager.Instance.CurrentLevel);
		Assert.True(Play.Find("Level3").activeSelf);
		// menu loads scene 0, where there is no GameLogic, and logs an interstitial.
		string log = Play.Log(() => Play.Click("GameLogic", "menu"));
		Assert.Equal(0, Application.loadedLevel);
		Assert.Null(Play.Find("GameLogic"));
		Assert.Contains("interstitial", log);
	}
}
