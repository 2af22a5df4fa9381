/*
 * Drives fresh launches through the main menu, checking that the titles slide in, that the music
 * plays, how each launch is counted per difficulty in PlayerPrefs, and when Escape or the exit
 * button quits.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenuSlidesInWithTheMusicAndAFreshLaunchCountsOneGame()
	{
		Launch game = new Launch();
		string shown = game.Run("wait 1.1", "show");
		foreach (string name in new[] { "Tilt City", "Menu Play Button", "Menu Options Button", "Menu Statistics Button", "Menu Exit Button" })
			Assert.Equal(0, game.Where(name).x);
		// The music is playing at a volume from 0.75 up to just under 0.8.
		Assert.Matches("AudioSource Background Music volume 0\\.7[5-9]\\d* time [\\d.]+ playing", shown);
		Assert.Equal(1, PlayerPrefs.GetInt("total games medium"));

		game.Run("click Menu Options Button", "wait 1", "key Escape", "wait 1.1");
		Assert.Equal(0, game.Where("Menu Play Button").x);
		Assert.Equal(1, PlayerPrefs.GetInt("total games medium"));

		// The saved file now turns medium off and hard on, so this launch counts its game under
		// hard while medium keeps the 1 from before.
		game = new Launch(game.Saved + "difficulty medium=0; difficulty hard=1");
		Assert.Equal(1, PlayerPrefs.GetInt("total games medium"));
		Assert.Equal(1, PlayerPrefs.GetInt("total games hard"));
	}

	[Fact]
	public void EscapeAtTheMenuOrTheExitButtonQuits()
	{
		Launch game = new Launch();
		Assert.Contains("Application.Quit", game.Run("wait 1.1", "key Escape"));
		Assert.True(Engine.quit);

		game = new Launch();
		Assert.Contains("Application.Quit", game.Run("wait 1.1", "click Menu Exit Button"));
	}

	[Fact]
	public void EscapeQuitsOnlyWhileTheTitleIsInPlace()
	{
		Launch game = new Launch();
		Assert.DoesNotContain("Application.Quit", game.Run("wait 0.5", "key Escape", "wait 1.1", "click Menu Statistics Button", "wait 0.5", "key Escape"));
		Assert.False(Engine.quit);
	}
}
