/*
 * Opens the options and statistics screens from the menu or the pause menu and taps their controls
 * at screen points. Each test then checks the drawn GUI calls, the scripts' static values, the
 * audio volumes and what PlayerPrefs keeps across relaunches built from the previous run's saved
 * file.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class OptionsTests
{
	/// <summary>
	/// Each recorded GUI call in its string form, so a test can look for one exact control by its
	/// rectangle and value.
	/// </summary>
	static string[] Drawn()
	{
		return GUI.drawn.Select(c => c.ToString()).ToArray();
	}

	[Fact]
	public void OptionsFromTheMenuAreSetAppliedSavedAndReadBackOnTheNextRun()
	{
		Launch game = new Launch();
		game.Run("wait 1.1", "click Menu Options Button", "wait 0.7");
		Assert.Empty(GUI.drawn);
		game.Run("wait 0.1");
		string[] labels = GUI.drawn.Where(c => c.kind == "Label").Select(c => c.text).ToArray();
		Assert.Equal(new[] { "Difficulty", "Easy", "Medium", "Hard", "Music Volume", "Sound Volume", "Tilt Sensitivity", "Tutorial", "ON", "OFF" }, labels);
		Assert.Equal(4, GUI.drawn.Count(c => c.kind == "HorizontalSlider"));

		// The music slider spans x 128 to 768, so a tap at 448 is halfway: 0.5 of its 0.75 top
		// gives 0.375. The same halfway tap on the sound slider gives 0.5, and a tap at 768 puts
		// tilt at its 0.7 top.
		game.Run("tap 448 150", "tap 448 300", "tap 768 480", "tap 900 190", "tap 760 590", "wait 0.1");
		Assert.Equal(0.375f, GameObject.Find("Background Music").audio.volume);
		Assert.Equal(0.5f, GameObject.Find("Countdown Beep").audio.volume);
		Assert.Equal(0.25f, GameObject.Find("Score Music").audio.volume);
		Assert.Equal(0.7f, Accelerometer_Rotate.tilt_sensitivity);
		Assert.Contains("Button (853.333, 144, 98, 90) \" \" [Toggle On]", Drawn());

		float time = GameObject.Find("Background Music").audio.time;
		game.Run("key Escape", "wait 1.1");
		Assert.Equal(0, game.Where("Menu Play Button").x);
		// The music keeps playing behind the options, so 1.1 s of waiting moves its time on by 1
		// to 1.2 s.
		Assert.InRange(GameObject.Find("Background Music").audio.time, time + 1, time + 1.2f);
		// Leaving the options counts no new game. The relaunch below counts its first game under
		// easy, the difficulty chosen here.
		Assert.Equal(1, PlayerPrefs.GetInt("total games medium"));

		// After relaunching from the saved file, each slider is drawn on its own row at the value
		// set before.
		game = new Launch(game.Saved);
		game.Run("wait 1.1", "click Menu Options Button", "wait 1");
		Assert.Contains("HorizontalSlider (128, 120, 640, 72) value 0.375", Drawn());
		Assert.Contains("HorizontalSlider (128, 276.923, 640, 72) value 0.5", Drawn());
		Assert.Contains("HorizontalSlider (128, 450, 640, 72) value 0.7", Drawn());
		Assert.Contains("HorizontalSlider (640, 553.846, 128, 72) value 0", Drawn());
		Assert.Equal(1, PlayerPrefs.GetInt("total games easy"));

		game = new Launch(game.Saved);
		game.Run("wait 1.1", "click Menu Play Button", "wait 5.5");
		Assert.True(Play.play);
		// The first call lines up on a spawn, so the time to the second measures one pass of the
		// spawn loop.
		game.NextBall();
		float spawned = Time.time;
		game.NextBall();
		// The wait, then the frame the spawn loop waits at the end of each pass.
		Assert.Equal(5 + 1 / 60f, Time.time - spawned, 3);
	}

	[Fact]
	public void OptionsFromThePauseMenuDrawOverABackgroundAndEscapeGoesBackToIt()
	{
		Launch game = Launch.Playing();
		game.Run("key Escape", "click Options Button(Clone)", "wait 0.1");
		Assert.Contains("DrawTexture (0, 0, 1280, 720)", Drawn());
		Assert.Contains("HorizontalSlider (128, 120, 640, 72) value 0.75", Drawn());
		game.Run("tap 128 150", "wait 0.1");
		Assert.Equal(0, GameObject.Find("Background Music").audio.volume);
		game.Run("key Escape", "wait 0.1");
		Assert.Empty(GUI.drawn);
		Assert.NotNull(GameObject.Find("Pause Menu(Clone)"));
		Assert.True(AudioListener.pause);
		// The default of 1 coming back as 0 shows that the volume was written to PlayerPrefs, not
		// only applied.
		Assert.Equal(0, PlayerPrefs.GetFloat("music volume", 1));
	}

	[Fact]
	public void OnlyOneDifficultyIsOnAtATime()
	{
		Launch game = new Launch();
		// Tapping a second difficulty turns the first off, leaving only the last one on.
		game.Run("wait 1.1", "click Menu Options Button", "wait 1", "tap 900 190", "tap 900 410");
		Assert.Equal(new[] { false, false, true }, new[] { Difficulty_Easy.easy, Difficulty_Medium.medium, Difficulty_Hard.hard });
		Assert.Equal(new[] { 0, 0, 1 }, new[] { "easy", "medium", "hard" }.Select(d => PlayerPrefs.GetInt("difficulty " + d)).ToArray());
		// The same toggle tapped twice goes on and then off, leaving no difficulty on.
		game.Run("tap 900 300", "tap 900 300");
		Assert.Equal(new[] { false, false, false }, new[] { Difficulty_Easy.easy, Difficulty_Medium.medium, Difficulty_Hard.hard });
		Assert.Equal(new[] { 0, 0, 0 }, new[] { "easy", "medium", "hard" }.Select(d => PlayerPrefs.GetInt("difficulty " + d)).ToArray());
	}

	[Fact]
	public void SlidersRunOverTheirRangesAndTheTutorialOneIsOnOnlyAtItsLeftEnd()
	{
		Launch game = new Launch();
		// The left ends give 0, 0 and 0.1, the tilt minimum. A tap at 641, one pixel right of the
		// tutorial slider's left end, leaves the tutorial off.
		game.Run("wait 1.1", "click Menu Options Button", "wait 1", "tap 128 150", "tap 128 300", "tap 128 480", "tap 641 590", "wait 0.1");
		Assert.Equal(new[] { 0, 0, 0.1f }, new[] { Music_Volume.music_volume_slider_value, Sound_Volume.sound_volume_slider_value, Tilt_Sensitivity.tilt_sensitivity_slider_value });
		Assert.Equal(0, Tutorial_Toggle_Slider.tutorial_toggle_slider_value);
		game.Run("tap 768 150", "tap 768 300", "tap 768 480", "tap 640 590", "wait 0.1");
		Assert.Equal(new[] { 0.75f, 1, 0.7f }, new[] { Music_Volume.music_volume_slider_value, Sound_Volume.sound_volume_slider_value, Tilt_Sensitivity.tilt_sensitivity_slider_value });
		Assert.Equal(1, Tutorial_Toggle_Slider.tutorial_toggle_slider_value);
		Assert.Equal(1, PlayerPrefs.GetInt("tutorial toggle slider value"));
	}

	[Fact]
	public void StatisticsDrawTheSavedFiguresAndRecordTheButtons()
	{
		// Total games medium is not in the saved file, yet it is drawn as 1, the game this launch
		// counts.
		Launch game = new Launch("highscore easy=3; highscore medium=12; highscore hard=7; longest time played medium=90; total games hard=4; total time played easy=3725.5");
		game.Run("wait 1.1", "click Menu Statistics Button", "wait 0.8");
		Assert.Empty(GUI.drawn);
		game.Run("wait 0.1");
		string[] drawn = Drawn();
		Assert.Contains("Label (387.879, 240, 1000, 500) \"3\"", drawn);
		Assert.Contains("Label (533.333, 240, 1000, 500) \"12\"", drawn);
		Assert.Contains("Label (699.454, 240, 1000, 500) \"7\"", drawn);
		Assert.Contains("Label (533.333, 313.043, 1000, 500) \"1 min.\\n30 s\"", drawn);
		Assert.Contains("Label (984.615, 476.033, 1000, 500) \"1\"", drawn);
		Assert.Contains("Label (1147.982, 476.033, 1000, 500) \"4\"", drawn);
		// 3725.5 s is 3600 + 120 + 5.5, which is 1 hrs., 2 min. and 5.5 s.
		Assert.Contains("Label (832.52, 553.846, 1000, 500) \"1 hrs.\\n2 min.\\n5.5 s\"", drawn);

		PlayerPrefs.SetInt("sign in", 0);
		game.Run("tap 1000 110", "tap 200 580");
		Assert.Equal(1, PlayerPrefs.GetInt("sign in"));
		Assert.Equal(1, PlayerPrefs.GetInt("show leaderboard"));
		game.Run("key Escape", "wait 1.1");
		Assert.Empty(GUI.drawn);
		Assert.Equal(0, game.Where("Menu Play Button").x);
		Assert.Equal(1, PlayerPrefs.GetInt("total games medium"));
	}

	[Fact]
	public void TimesShowSecondsThenMinutesThenHoursMinutesAndSeconds()
	{
		Launch game = new Launch("longest time played easy=45.678; longest time played medium=150; longest time played hard=7199; total time played easy=60; total time played medium=61; total time played hard=3600.25");
		game.Run("wait 1.1", "click Menu Statistics Button", "wait 1");
		// The y values 720 / 2.3 and 720 / 1.3 pick the longest-time and total-time rows, each
		// drawn easy, medium, hard.
		string[] times = GUI.drawn.Where(c => c.kind == "Label" && (c.rect.y == 720 / 2.3f || c.rect.y == 720 / 1.3f)).Select(c => c.text).ToArray();
		// Under a minute keeps two decimals, so 45.678 reads 45.68 s, and exactly 60 still reads
		// as seconds. From 61 on, minutes show, and an hour or more shows hours as well.
		Assert.Equal(new[] { "45.68 s", "2 min.\n30 s", "1 hrs.\n59 min.\n59 s", "60 s", "1 min.\n1 s", "1 hrs.\n0 min.\n0.25 s" }, times);
	}
}
