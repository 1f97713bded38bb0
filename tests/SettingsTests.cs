/*
 * Checks where the Settings scene lays out its buttons, what each one prints, and that the mute
 * toggle holds through a level's pause and close.
 */
using UnityEngine;
using Xunit;

public class SettingsTests
{
	[Fact]
	public void SettingsButtonsAndTheMuteToggleThatPauseAndCloseKeep()
	{
		Game game = new Game();
		string shown = game.Do("load Settings", "wait 3", "show");
		Assert.Contains("home (x:1004.8, y:466.4, width:150, height:80)", shown);
		Assert.Contains("mute (x:998.4, y:373.6, width:150, height:80)", shown);
		Assert.Contains("mgames (x:972.8, y:281.6, width:150, height:80)", shown);
		Assert.Contains("fb (x:985.6, y:144, width:150, height:80)", shown);
		Assert.Contains("moreAtTimu (x:76.8, y:672, width:300, height:60)", shown);
		Assert.Contains("copyright (x:320, y:16, width:640, height:53)", shown);
		Assert.Contains("[ads] ShowMoreGames", game.Do("tap mgames"));
		Assert.Contains("[share] Transporter 3d", game.Do("tap fb"));

		game.Do("tap mute");
		Assert.True(mute.mute1);
		Assert.Equal(0, AudioListener.volume);
		game.Do("tap mute");
		Assert.False(mute.mute1);
		Assert.Equal(1, AudioListener.volume);
		// A third tap leaves the game muted before going home, and in Level1 a pause followed by
		// close keeps the volume at 0.
		game.Do("tap mute");
		Assert.Contains("[scene] Menu", game.Do("tap home"));

		game.Do("load Level1", "wait 3", "tap start", "tap pause", "tap close");
		Assert.Equal(0, AudioListener.volume);
	}
}
