/*
 * Covers how a level ends and what each end screen does: pause, fail and its two try-again pages,
 * complete, and the final win after Level12. It checks the scenes, ads, audio and shares each
 * button prints, and the score and best-time prefs the end screens save. Completed reaches an end
 * by waiting and then hitting Destination; the theories instead set the time statics directly and
 * load an end screen alone.
 */
using UnityEngine;
using Xunit;

public class OutcomeTests
{
	[Fact]
	public void PauseStopsPlayAndItsButtonsCloseRetryGoHomeAndShowMoreGames()
	{
		Game game = Game.Started("Level1");
		Time.timeScale = 0.5f; // the tap's frame runs no physics step
		string paused = game.Do("tap pause", "show");
		Assert.True(Game.Shown("PauseScreen"));
		// Pause sets timeScale and volume to 0 and draws the level's GUI far off to the left;
		// closing restores both, and the GUI returns after one step.
		Assert.Contains("timeScale 0, volume 0", paused);
		Assert.Contains("label \"00:00\" at (-2535", paused);
		Assert.Contains("button \"texture camsymbol\" at (-2543", paused);
		Assert.Contains("[ads] ShowMoreGames", game.Do("tap mgames"));
		Assert.Contains("timeScale 1, volume 1", game.Do("tap close", "show"));
		Assert.False(Game.Shown("PauseScreen"));
		Assert.Contains("button \"texture camsymbol\" at (16.5", game.Do("wait 0.02", "show"));
		// Retry reloads Level1 and brings timeScale back to 1.
		Assert.Contains("[scene] Level1", game.Do("tap pause", "tap retry"));
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("[scene] NewMenu", game.Do("wait 3", "tap start", "tap pause", "tap home"));
	}

	[Fact]
	public void FailShowsBothTryAgainPagesWhoseButtonsWorkOnlyThen()
	{
		Game game = new Game();
		game.Do("load Level1", "wait 3");
		// Before a fail none of the try-again buttons loads a scene or shows more games.
		string before = game.Do("tap newTryagainBtn", "tap newTryagainMGamesBtn", "tap tryagainBtn", "tap tryMGamesBtn", "tap tryagainHomeBtn");
		Assert.DoesNotContain("[scene]", before);
		Assert.DoesNotContain("[ads] ShowMoreGames", before);

		string fail = game.Do("tap start", "hit obstacle");
		// On a crash the popup ad comes first, then the fail and crash sounds, and the controls
		// are hidden.
		Assert.Contains("[ads] ShowPopupAd LEVEL_FAIL\n[audio] play fail\n[audio] play crash", fail.Replace("\r", ""));
		Assert.True(Game.Shown("tryagainPageNew"));
		Assert.False(Game.Shown("controls"));
		// The full ad follows within 0.2 seconds, while the game stays stopped at timeScale 0.
		Assert.Contains("[ads] ShowAd LEVEL_FAIL", game.Do("wait 0.2"));
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("[ads] ShowMoreGames", game.Do("tap newTryagainMGamesBtn"));
		Assert.Contains("[ads] ShowMoreGames", game.Do("tap tryMGamesBtn"));
		Assert.Contains("[scene] Level1", game.Do("tap newTryagainBtn"));
		Assert.Equal(1, Time.timeScale);

		game.Do("wait 3", "tap start", "hit obstacle", "wait 0.2");
		Assert.Contains("[scene] Level1", game.Do("tap tryagainBtn"));
		game.Do("wait 3", "tap start", "hit obstacle", "wait 0.2");
		// tryagainHomeBtn leads to Menu, while newTryagainHomeBtn leads to NewMenu.
		Assert.Contains("[scene] Menu", game.Do("tap tryagainHomeBtn"));
		game.Do("load Level1", "wait 3", "tap start", "hit obstacle", "wait 0.2");
		Assert.Contains("[scene] NewMenu", game.Do("tap newTryagainHomeBtn"));
	}

	static Game Completed(string level, float seconds)
	{
		Game game = Game.Started(level);
		game.Do("wait " + seconds, "hit Destination");
		return game;
	}

	[Fact]
	public void LevelCompleteScoresUnlocksKeepsTheBestTimeAndLeadsOn()
	{
		// 100 seconds lies in the 3000 band, is kept as a best time of 1 minute 40, and finishing
		// Level3 unlocks 4.
		Game game = Completed("Level3", 100);
		Assert.Contains("[scene] NewLevelcomplete", game.All);
		Assert.Equal(3000, PlayerPrefs.GetInt("Score"));
		Assert.Equal(4, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal(1, PlayerPrefs.GetInt("bestLevel3Min"));
		Assert.Equal(40, PlayerPrefs.GetInt("bestLevel3Sec"));
		Assert.Equal("01:40", Game.Get<GUIText>("yourTime").text);
		Assert.Equal("01:40", Game.Get<GUIText>("bestTime").text);
		// The ad and the report of score and unlocked levels come about a second after the screen
		// opens.
		string later = game.Do("wait 1.1");
		Assert.Contains("[ads] ShowAd LEVEL_COMPLETE", later);
		Assert.Contains("[games] report Score 3000, LevelsUnlocked 4", later);
		Assert.Contains("[ads] ShowMoreGames", game.Do("wait 0.5", "tap moreGames", "wait 0.5"));
		Assert.Contains("[ads] Share", game.Do("tap Facebook", "wait 0.5"));
		Assert.Contains("[scene] Loading", game.Do("tap nextLevelBtn", "wait 0.5"));
		Assert.Contains("[scene] Level4", game.Do("wait 2.5"));

		// Level 4 is now the current level: replay plays it again.
		game.Do("load NewLevelcomplete", "wait 1.5");
		Assert.Contains("[scene] Level4", game.Do("tap replayBtn", "wait 3"));
		game.Do("load NewLevelcomplete", "wait 1.5");
		Assert.Contains("[scene] NewMenu", game.Do("tap HomeBtn", "wait 0.5"));
	}

	[Fact]
	public void GameWinOnLevel12ScoresAndShares()
	{
		// Finishing Level12 opens NewGameWin instead and unlocks 13.
		Game game = Completed("Level12", 90);
		Assert.Contains("[scene] NewGameWin", game.All);
		Assert.Equal(13, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal(3000, PlayerPrefs.GetInt("Score"));
		Assert.Equal("01:30", Game.Get<GUIText>("bestTime").text);
		string later = game.Do("wait 2.5");
		Assert.Contains("[ads] ShowAd LEVEL_COMPLETE", later);
		Assert.Contains("[games] report Score 3000, LevelsUnlocked 13", later);
		Assert.Contains("[share] Transporter 3d", game.Do("tap Facebook", "wait 0.5"));
		Assert.Contains("[ads] ShowMoreGames", game.Do("tap moreGames", "wait 0.5"));
		Assert.Contains("[scene] Level12", game.Do("tap replayBtn", "wait 3"));
		game.Do("load NewGameWin", "wait 2.5");
		Assert.Contains("[scene] NewMenu", game.Do("tap HomeBtn", "wait 0.5"));
	}

	/// <summary>The score bands by the level's seconds, on both screens.</summary>
	[Theory]
	[InlineData(89, 5000)]
	[InlineData(90, 3000)]
	[InlineData(179, 3000)]
	[InlineData(180, 1000)]
	public void ScoreBands(int seconds, int score)
	{
		// Under 90 seconds scores 5000, 90 to 179 scores 3000, and 180 or more scores 1000; each
		// screen gets a fresh game, so the saved score comes from that screen alone.
		foreach (string screen in new[] { "NewLevelcomplete", "NewGameWin" })
		{
			Game game = new Game();
			JControlledCar.timeseconds = seconds;
			game.Do("load " + screen);
			Assert.Equal(score, PlayerPrefs.GetInt("Score"));
		}
	}

	/// <summary>A best time of 1:40 against a new run.</summary>
	[Theory]
	[InlineData(1, 50, "01:40")] // slower: kept
	[InlineData(1, 35, "01:35")] // same minute, fewer seconds: replaced
	[InlineData(0, 55, "00:55")] // fewer minutes: replaced
	[InlineData(2, 10, "01:40")] // more minutes: kept
	public void BestTimes(int minutes, int seconds, string best)
	{
		foreach (string screen in new[] { "NewLevelcomplete", "NewGameWin" })
		{
			Game game = new Game();
			// The stored best time is compared by minutes first and then by seconds, and the shown
			// best is whichever is lower.
			JControlledCar.currentlevel = 7;
			PlayerPrefs.SetInt("bestLevel7Min", 1);
			PlayerPrefs.SetInt("bestLevel7Sec", 40);
			newsmoothfollow.displayMinutes = minutes;
			newsmoothfollow.displaySeconds = seconds;
			game.Do("load " + screen);
			Assert.Equal(best, Game.Get<GUIText>("bestTime").text);
		}
	}
}
