/*
 * Covers the menu scene a new Game opens, with its ads, default prefs, intro delay, Loading and
 * TruckSelection, and the animated props; also the Loading screen's delay before it loads a level.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenuStartsWithAdsAndDefaultsAndOpensLoadingOnlyAfterItsIntro()
	{
		Game game = new Game();
		// A new game opens NewMenu, which writes default prefs, shows ads at once, and on a later
		// visit keeps the values already stored.
		string start = game.Do("prefs");
		Assert.Contains("[scene] NewMenu", start);
		Assert.Contains("[ads] ShowPopupAd MENU", start);
		Assert.Contains("[ads] ShowAd MENU", start);
		foreach (string pref in new[] { "SetPlayerPref -1", "LevelsUnlocked 1", "LevelsPurchased -1", "Truck2unlocked false", "Truck5unlocked false",
			"NoAdsDone false", "TotalUnlockedLevs 1", "Score 0", "gplusclicked false" })
			Assert.Contains(pref, start);

		// During the two-second intro a tap on play loads nothing.
		Assert.DoesNotContain("[scene]", game.Do("tap TEX_TAP_TO_PLAY", "wait 0.1"));
		Assert.Contains("[ads] ShowMoreGames", game.Do("wait 2", "tap moregames"));
		Assert.Contains("[scene] Loading", game.Do("tap TEX_TAP_TO_PLAY"));
		// Loading leads to TruckSelection exactly once within 2.5 seconds.
		Assert.Equal(1, Game.Count(game.Do("wait 2.5"), "[scene] TruckSelection"));

		PlayerPrefs.SetInt("Score", 500);
		game.Do("load NewMenu");
		Assert.Equal(-1, PlayerPrefs.GetInt("SetPlayerPref"));
		Assert.Equal(500, PlayerPrefs.GetInt("Score"));
	}

	[Fact]
	public void LoadingScreenLoadsItsLevelOnceAfterTwoSeconds()
	{
		Game game = new Game();
		Loading.levelName = "Level2";
		Assert.DoesNotContain("[scene] Level2", game.Do("load Loading", "wait 1.9"));
		// Nothing loads in the first 1.9 seconds; by 2.4 seconds Level2 has loaded exactly once.
		Assert.Equal(1, Game.Count(game.Do("wait 0.5"), "[scene] Level2"));
	}

	[Fact]
	public void MenuPropsTurnRockMoveAndScale()
	{
		Game game = new Game();
		game.Do("wait 1");
		Assert.NotEqual(0, Host.Named("turntable").transform.eulerAngles.y);
		Assert.NotEqual(0, Host.Named("menuTruck").transform.localRotation.eulerAngles.y);
		Assert.True(Host.Named("truckBody").transform.eulerAngles.z > 180);
		game.Do("wait 1");
		float rocked = Host.Named("truckBody").transform.eulerAngles.z;
		game.Do("wait 0.2");
		Assert.True(Host.Named("truckBody").transform.eulerAngles.z > rocked);
		// After 2.2 seconds the title has come to rest at y 3.009 and staring at y 15.
		Assert.Equal(3.009f, Host.Named("title").transform.position.y, 3);
		Assert.Equal(15f, Host.Named("staring").transform.position.y, 3);
		Assert.True(Host.Named("road").renderer.materials[0].offsets["_MainTex"].x > 0);
		Assert.Equal(10f, Host.Named("background").transform.localScale.x, 3);

		// A tap on TEX_TAP_TO_PLAY would load Loading in its frame: a press without the button shows the effect.
		game.Do("swipe TEX_TAP_TO_PLAY 0 0", "swipe TEX_TAP_TO_PLAY 0 0");
		Assert.Single(Host.Named("TEX_TAP_TO_PLAY").GetComponents<iTween>());
		// Only one iTween runs after two presses, and the scale has grown by 0.6 times 0.08 over
		// 0.5 from 2.4.
		Assert.Equal(2.4f + 0.6f * 0.08f / 0.5f, Host.Named("TEX_TAP_TO_PLAY").transform.localScale.x, 3);
		game.Do("tap moregames", "tap moregames");
		Assert.Single(Host.Named("moregames").GetComponents<iTween>());
	}
}
