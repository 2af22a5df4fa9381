/*
 * Walks the first-run lesson from the menu's Play button, reading the texts drawn through
 * GUI.drawn at each step and checking the pieces the lesson clones. Lesson replays the steps up to
 * the practice ball so the later tests can start there. Those tests seed "tutorial random balls
 * instantiate" to fix which practice ball appears.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialTests
{
	static string[] Texts()
	{
		// Elements without text are skipped; the rest stay in drawn order, so labels and buttons
		// compare in order.
		return GUI.drawn.Where(c => c.text != null).Select(c => c.text).ToArray();
	}

	/// <summary>
	/// Plays the lesson up to the trial: the main platform, the secondary ones and the ball.
	/// </summary>
	static void Lesson(Launch game)
	{
		// Three Okay taps pass the tilt, touch and ball pages.
		game.Run("wait 1.1", "click Menu Play Button", "wait 3", "tap Okay, Got It !", "wait 0.2", "tap Okay, Got It !", "wait 1.2", "tap Okay, Got It !");
	}

	[Fact]
	public void OnAFirstRunPlayLeadsThroughTheLessonIntoAGame()
	{
		// No saved prefs, so this is a first run and the menu's Play opens the lesson.
		Launch game = new Launch();
		game.Run("wait 1.1", "click Menu Play Button", "wait 3", "tilt 1", "wait 0.2");
		Assert.Equal(new[] { "Tilt the device to tilt the main platform", "Okay, Got It !" }, Texts());
		Assert.Equal(new Vector3(0, 1, 11), game.Where("Big Cuboid (Clone)"));
		Assert.Equal(340.1f, GameObject.Find("Big Cuboid (Clone)").transform.eulerAngles.z, 3);
		// The lesson's big cuboid tilts like the game's (340.1 at tilt 1), while play stays off.
		Assert.False(Play.play);

		game.Run("tilt 0", "tap Okay, Got It !", "touch 100 300", "wait 0.2");
		// Moved to x -100 once the touch page starts.
		Assert.Equal(-100, game.Where("Big Cuboid (Clone)").x);
		Assert.StartsWith("Touch the device on the left and right sides", Texts()[0]);
		Assert.Equal(new Vector3(-9.240073f, -3.5f, 11), game.Where("Small Cuboid 1 (Clone)"));
		Assert.Equal(new Vector3(9.055124f, -3.5f, 11), game.Where("Small Cuboid 2 (Clone)"));
		Assert.Equal(25, GameObject.Find("Small Cuboid 2 (Clone)").transform.eulerAngles.z, 3);
		// A second finger on the right, the first one held, tilts them right.
		game.Run("touch 1200 300", "wait 0.2");
		Assert.Equal(335, GameObject.Find("Small Cuboid 2 (Clone)").transform.eulerAngles.z, 3);

		game.Run("release", "wait 0.1", "touch 100 300", "release", "wait 0.2", "tap Okay, Got It !", "wait 1.2");
		Assert.StartsWith("Put the colored balls in their respective cylinders", Texts()[0]);
		// The practice red ball must stay put until the next Okay.
		Vector3 held = game.Where("Red Ball(Clone)");
		game.Run("wait 0.5");
		Assert.Equal(held, game.Where("Red Ball(Clone)"));

		// A left touch held for 5 s steers red into lane 0, which brings up "EXCELLENT !".
		game.Run("tap Okay, Got It !", "wait 2", "touch 100 300", "wait 5", "release");
		Assert.Equal(new[] { "EXCELLENT !" }, Texts());
		game.Run("wait 2");
		Assert.Equal(new[] { "Be ready for surpises which will be preceded by a\n3 second countdown !", "Okay, Got It !" }, Texts());
		game.Run("tap Okay, Got It !", "wait 0.1");
		Assert.Equal(new[] { "The game will end if 2 cylinders on the right or left\nfall down", "Okay, Got It !" }, Texts());
		game.Run("tap Okay, Got It !", "wait 0.1");
		Assert.Equal(new[] { "EXCELLENT !", "Got it ?", "I Got it !", "I didn't get it !" }, Texts());

		// "I Got it !" must start the countdown, with the finish beep within 5 s.
		Assert.Contains("AudioSource.Play Countdown Finish Beep", game.Run("tap I Got it !", "wait 5"));
		Assert.True(Play.play);
		Assert.Empty(GUI.drawn);
		Assert.Equal(0, Play.score_int);
		// The saved 0 is the value PlayTests start from.
		Assert.Equal(0, PlayerPrefs.GetInt("tutorial toggle slider value"));
	}

	[Fact]
	public void AMissedPracticeBallIsTriedAgainAndEscapePausesTheLesson()
	{
		// With the seed set to 3, the practice ball is blue.
		Launch game = new Launch("tutorial random balls instantiate=3");
		Lesson(game);
		GameObject ball = GameObject.Find("Blue Ball(Clone)");
		Assert.NotNull(ball);
		while (ball)
			Engine.Frame();
		game.Run("wait 0.1");
		// A missed ball shows "Try Again !", gives no score and brings a new blue ball.
		Assert.Equal(new[] { "Try Again !" }, Texts());
		Assert.Equal(0, Play.score_int);
		Assert.NotNull(GameObject.Find("Blue Ball(Clone)"));

		game.Run("key Escape", "wait 0.1");
		Assert.NotNull(GameObject.Find("Pause Menu(Clone)"));
		// Nothing is drawn while paused; the text returns after resuming.
		Assert.Empty(GUI.drawn);
		game.Run("click Play Button(Clone)", "wait 0.1");
		Assert.Null(GameObject.Find("Pause Menu(Clone)"));
		Assert.Equal(new[] { "Try Again !" }, Texts());
	}

	[Fact]
	public void IDidntGetItStartsTheLessonAgainWithTheSavedColour()
	{
		Launch game = new Launch("tutorial random balls instantiate=4");
		Lesson(game);
		// These steps mirror Steer for lane 3, tilting then touching right, then pass the two
		// pages that follow.
		game.Run("wait 2", "tilt 1", "wait 3", "touch 1200 300", "wait 2.5", "release", "tilt 0", "wait 2.1", "tap Okay, Got It !", "wait 0.1", "tap Okay, Got It !", "wait 0.1");
		int colour = PlayerPrefs.GetInt("tutorial random balls instantiate");
		game.Run("tap I didn't get it !", "wait 0.1");
		Assert.Equal(new[] { "Tilt the device to tilt the main platform", "Okay, Got It !" }, Texts());
		Assert.False(Play.play);
		Assert.Equal(0, Play.score_int);
		game.Run("tap Okay, Got It !", "wait 0.2", "tap Okay, Got It !", "wait 0.2");
		string[] names = { "Red", "Green", "Blue", "Yellow" };
		// The saved value is 1-based, so 4 gives names[3], yellow.
		Assert.NotNull(GameObject.Find(names[colour - 1] + " Ball(Clone)"));
	}
}
