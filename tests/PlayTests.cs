/*
 * Drives the game through a Launch harness with scripted commands such as "wait", "tilt", "touch",
 * "release", "click" and "key", and checks object positions, Play's static fields, saved
 * PlayerPrefs and the text log that Run returns, in which engine calls such as Animation.Play and
 * AudioSource.Play appear one per line. Most tests start from Launch.Playing and take spawned
 * balls with NextBall. Steer and EndGame chain commands to send a ball into a lane or to knock
 * over red then green. Each test builds its own Launch before it reads or writes Play's static
 * state.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests
{
	/// <summary>
	/// The index order doubles as the lane number in Steer and matches RuleTests.Fallen: 0 red, 1
	/// green, 2 blue, 3 yellow.
	/// </summary>
	static readonly string[] colours = { "Red", "Green", "Blue", "Yellow" };

	static int Colour(GameObject ball)
	{
		// Matching on c + " Ball" lets a "Glowing Red Ball(Clone)" still give 0; a name with no
		// colour gives -1.
		return Array.FindIndex(colours, c => ball.name.Contains(c + " Ball"));
	}

	/// <summary>
	/// What a person does with a ball just spawned to send it into a lane of the first formation
	/// (0 to 3 from the left): the left lanes by touching the left or right half as it comes off
	/// the big cuboid, the right ones by tilting the big cuboid right first.
	/// </summary>
	static string Steer(Launch game, int lane)
	{
		// Even lanes (0, 2) touch at x 100, the left half; odd lanes (1, 3) touch at x 1200, the
		// right half.
		string touch = lane % 2 == 0 ? "touch 100 300" : "touch 1200 300";
		// Lanes 0 and 1 touch at 4 s and hold for 5 s. Lanes 2 and 3 tilt at 2 s, touch at 5 s,
		// release 2.5 s later and set the tilt back to 0, so the next step starts level.
		if (lane < 2)
			return game.Run("wait 4", touch, "wait 5", "release");
		return game.Run("wait 2", "tilt 1", "wait 3", touch, "wait 2.5", "release", "tilt 0");
	}

	[Fact]
	public void PlayButtonClearsTheMenuBringsInTheBoardAndCountsDown()
	{
		// The saved tutorial value of 0 is what a first run leaves behind in TutorialTests, so the
		// menu's Play goes to the countdown here rather than to the lesson.
		Launch game = new Launch("tutorial toggle slider value=0");
		// A second click on the departing Play button starts nothing more.
		string countdown = game.Run("wait 1.1", "click Menu Play Button", "wait 1", "click Menu Play Button", "wait 1.1");
		// These checks run 2.1 s after the first click (1 + 1.1). By then every piece must be at
		// its play position.
		Assert.Equal(new Vector3(-30, 7, 5), game.Where("Tilt City"));
		Assert.Equal(new Vector3(-12, -12, 11), game.Where("Red Cylinder"));
		Assert.Equal(new Vector3(12, -10, 11), game.Where("Yellow Cylinder Halo"));
		Assert.Equal(15, game.Where("Crane").x);
		Assert.Equal(1, game.Where("Big Cuboid").y);
		Assert.Equal(-3.5f, game.Where("Small Cuboid 2").y);
		Assert.Equal(new Vector3(-18, 8, 11), game.Where("Score"));
		Assert.Equal(new Vector3(13.5f, -7.5f, 5), game.Where("Pause Button"));
		// Play.play must still be off 5.4 s after the first click and on by 5.5 s, which fixes
		// when the countdown ends.
		countdown += game.Run("wait 3.3");
		Assert.False(Play.play);
		countdown += game.Run("wait 0.1");
		Assert.True(Play.play);
		// Three digits, each followed by a beep, then the finish beep, in that order and with
		// nothing else logged. \r is stripped so line endings do not matter.
		Assert.Equal(string.Join("\n", "Animation.Play 3(Clone)", "AudioSource.Play Countdown Beep", "Animation.Play 2(Clone)", "AudioSource.Play Countdown Beep",
			"Animation.Play 1(Clone)", "AudioSource.Play Countdown Beep", "AudioSource.Play Countdown Finish Beep", ""), countdown.Replace("\r", ""));
		Assert.Equal(-30, game.Where("Menu Play Button").x);
	}

	[Fact]
	public void BallsComeFromThePoolEveryDifficultyTimePlusTheTierAndNotWhilePlayIsOff()
	{
		Launch game = new Launch("tutorial toggle slider value=0");
		// For 600 frames before any click, no cloned Rigidbody may sit between y -50 and 10, so no
		// ball appears while play is off.
		for (int frame = 0; frame < 600; frame++)
		{
			Engine.Frame();
			Assert.DoesNotContain(UnityEngine.Object.FindObjectsOfType<Rigidbody>(), b => b.name.EndsWith("(Clone)") && b.transform.position.y > -50 && b.transform.position.y < 10);
		}
		// 5.5 s covers the countdown, which the first test shows has ended by then.
		game.Run("click Menu Play Button", "wait 5.5");
		GameObject first = game.NextBall();
		float spawned = Time.time;
		Assert.Equal(new Vector3(25, 10, 11), first.transform.position);
		game.NextBall();
		// The wait, then the frame the spawn loop waits at the end of each pass.
		Assert.Equal(4 + 1 / 60f, Time.time - spawned, 3);
		// Once "(Clone)" is stripped, Play.clone must be one of the eight kinds: plain or glowing
		// in each colour.
		Assert.Contains(Play.clone.name.Replace("(Clone)", ""), new[] { "Red Ball", "Glowing Red Ball", "Green Ball", "Glowing Green Ball", "Blue Ball", "Glowing Blue Ball", "Yellow Ball", "Glowing Yellow Ball" });
	}

	[Fact]
	public void TiltTurnsTheBigCuboidAndTouchesTiltTheSmallOnes()
	{
		Launch game = Launch.Playing();
		game.Run("tilt 0.3", "wait 0.1");
		// The expected angle is 360 − 2·asin(tilt²) in degrees. For 0.3, asin(0.09) ≈ 5.16°,
		// giving about 349.67°. At ±1 the formula would give 180°, but the next checks expect
		// 340.1 and 19.9, a limit of 19.9° either way.
		Assert.Equal(360 - 2 * Math.Asin(0.3 * 0.3) * 180 / Math.PI, GameObject.Find("Big Cuboid").transform.eulerAngles.z, 2);
		game.Run("tilt 1", "wait 0.1");
		Assert.Equal(340.1f, GameObject.Find("Big Cuboid").transform.eulerAngles.z, 3);
		game.Run("tilt -1", "wait 0.1");
		Assert.Equal(19.9f, GameObject.Find("Big Cuboid").transform.eulerAngles.z, 3);

		// A left touch sets both small cuboids to 25°. A right touch sets them to 335°, which is
		// −25°.
		game.Run("touch 100 300", "wait 0.2");
		Assert.Equal(25, GameObject.Find("Small Cuboid 1").transform.eulerAngles.z, 3);
		Assert.Equal(25, GameObject.Find("Small Cuboid 2").transform.eulerAngles.z, 3);
		// A second finger on the right, the first one held, tilts them right.
		game.Run("touch 1200 300", "wait 0.2");
		Assert.Equal(335, GameObject.Find("Small Cuboid 1").transform.eulerAngles.z, 3);
		// With every finger lifted, the small cuboids must be back at 0 within 0.2 s, even with a
		// short left tap in between.
		game.Run("release", "wait 0.1", "touch 100 300", "release", "wait 0.2");
		Assert.Equal(0, GameObject.Find("Small Cuboid 1").transform.eulerAngles.z, 3);
		game.Run("touch 1200 300", "wait 0.2");
		Assert.Equal(335, GameObject.Find("Small Cuboid 2").transform.eulerAngles.z, 3);
		game.Run("release", "wait 0.2");

		// A quick swing from one limit to the other lifts a ball lying near the platform.
		GameObject ball = game.Place("Red Ball", -5, 1);
		// A kinematic body is not moved by gravity or collisions, so the exact y of 4 after the
		// swing from -1 to 1 must come from the game setting its position.
		ball.GetComponent<Rigidbody>().isKinematic = true;
		game.Run("tilt 1", "wait 0.1");
		Assert.Equal(4, ball.transform.position.y);

		// Balls roll the way the platform leans.
		ball = game.Place("Green Ball", 3, 3);
		// The tilt is still 1 from the swing above, so a ball placed at x 3 must pass x 4 within
		// 1.5 s.
		game.Run("wait 1.5");
		Assert.True(ball.transform.position.x > 4);
	}

	[Fact]
	public void ABallInItsOwnCylinderScoresOneOrTwo()
	{
		Launch game = Launch.Playing();
		GameObject ball = game.NextBall();
		// In the first formation the lanes from the left hold red, green, blue and yellow, so
		// steering to the ball's colour index aims it at its own cylinder.
		string played = Steer(game, Colour(ball));
		int points = ball.name.StartsWith("Glowing") ? 2 : 1;
		Assert.Equal(points, Play.score_int);
		Assert.Equal(points.ToString(), Play.score.text);
		// A glowing ball must log "Score Music" ending the line, which "Score Music 2" would not
		// match. A plain ball must log "Score Music 2".
		Assert.Contains(points == 2 ? "AudioSource.Play Score Music\n" : "AudioSource.Play Score Music 2", played);
	}

	[Fact]
	public void EachCylinderMouthIsReachedByTiltingAndTouching()
	{
		for (int lane = 0; lane < 4; lane++)
		{
			Launch game = Launch.Playing();
			GameObject ball = game.NextBall();
			Steer(game, lane);
			// Each lane uses a fresh Launch. A ball in its own lane must score; in any other lane,
			// that lane's cylinder must be flagged fallen.
			Assert.True(Colour(ball) == lane ? Play.score_int > 0 : RuleTests.Fallen()[lane], ball.name + " steered to lane " + lane);
		}
	}

	[Fact]
	public void ABallLeftAloneReachesTheBaseAndCostsOne()
	{
		Launch game = Launch.Playing();
		GameObject ball = game.NextBall();
		// A destroyed GameObject converts to false, so frames run until the ball is removed at the
		// base.
		while (ball)
			Engine.Frame();
		Assert.Equal(-1, Play.score_int);
		Assert.Equal("-1", Play.score.text);

		// Only the ball that reaches the base goes, not an older one of its kind.
		ball = game.NextBall();
		// The copy is placed at y -10.5 while the newly spawned ball is still high. After one
		// frame, only the copy may be gone.
		GameObject missed = game.Place(ball.name.Replace("(Clone)", ""), 0, -10.5f);
		Engine.Frame();
		Assert.True(ball && !missed);
	}

	[Fact]
	public void ABallInAnotherColoursCylinderKnocksItOverAndThatColourLeaves()
	{
		Launch game = Launch.Playing();
		GameObject ball = game.NextBall();
		// Red's lane 0 unless the ball is red, in which case green's lane 1, so the lane never
		// matches the ball's colour.
		int lane = Colour(ball) == 0 ? 1 : 0;
		string played = Steer(game, lane);
		// Vibration must be logged immediately before that cylinder's first-formation falling
		// animation.
		Assert.Contains("Handheld.Vibrate\nAnimation.Play " + colours[lane] + " Cylinder: " + colours[lane] + " Cylinder Falling Animation First Formation", played.Replace("\r", ""));
		Assert.True(lane == 0 ? Play.red_cylinder_fallen : Play.green_cylinder_fallen);
		// Every ball left in Play.balls must belong to a colour other than the fallen one.
		for (int i = 0; i < Play.balls.length; i++)
			Assert.DoesNotContain(colours[lane], ((GameObject)Play.balls[i]).name);
		// A ball of the fallen colour placed later at the spawn point must be gone within 0.1 s.
		game.Place(colours[lane] + " Ball", 20, 10);
		game.Run("wait 0.1");
		Assert.Null(GameObject.Find(colours[lane] + " Ball(Clone)"));
	}

	/// <summary>
	/// Holds a finger on the left until the red cylinder falls, then on the right until the green
	/// one does: every ball goes to the first or second lane, and the game ends.
	/// </summary>
	static void EndGame(Launch game)
	{
		game.Run("touch 100 300");
		// Each pass waits 0.5 s, capped at 200 passes (100 s), so a cylinder that never falls ends
		// the loop instead of hanging the test.
		for (int i = 0; i < 200 && !Play.red_cylinder_fallen; i++)
			game.Run("wait 0.5");
		game.Run("release", "wait 0.1", "touch 1200 300");
		for (int i = 0; i < 200 && !Play.green_cylinder_fallen; i++)
			game.Run("wait 0.5");
		// Callers check the game-over pieces after this 4 s wait.
		game.Run("release", "wait 4");
	}

	[Fact]
	public void AfterThirtySecondsOfPlayTheCylindersMoveToAnotherFormation()
	{
		Launch game = Launch.Playing();
		// No digit appears in the first 29.9 s. By 33.4 s, digits 3 and 2 must have appeared in
		// order.
		Assert.DoesNotContain("3(Clone)", game.Run("wait 29.9"));
		Assert.Contains("Animation.Play 3(Clone)\nAudioSource.Play Countdown Beep\nAnimation.Play 2(Clone)", game.Run("wait 3.5").Replace("\r", ""));
		game.Run("wait 1.2");
		// Cylinder x positions in colour order are matched against RuleTests.formation_x. Row 0 is
		// the first formation, so InRange(1, 4) requires a move to one of the other four.
		float[] x = colours.Select(c => game.Where(c + " Cylinder").x).ToArray();
		int formation = Array.FindIndex(RuleTests.formation_x, f => f.SequenceEqual(x));
		Assert.InRange(formation, 1, 4);
		// Blue's halo must follow its cylinder to the new x, at y -10.
		Assert.Equal(new Vector3(x[2], -10, 11), game.Where("Blue Cylinder Halo"));
		game.NextBall();
		game.NextBall();
		// After two more balls, the formation flags must name only the formation found from the
		// positions.
		Assert.Equal(new[] { false, formation == 1, formation == 2, formation == 3, formation == 4 },
			new[] { Play.first_formation, Play.second_formation, Play.third_formation, Play.fourth_formation, Play.fifth_formation });
	}

	/// <summary>
	/// Red or green knocked over, then blue or yellow: a pair that does not end the game, down
	/// before the first change is due. With this seed the change would move them apart.
	/// </summary>
	[Fact]
	public void TwoCylindersDownApartKeepTheFormationTheyFellIn()
	{
		Launch game = Launch.Playing();
		// Red's or green's lane, whichever is not the ball's colour. The second call does the same
		// with blue's lane 2 and yellow's lane 3.
		Steer(game, Colour(game.NextBall()) == 0 ? 1 : 0);
		Steer(game, Colour(game.NextBall()) == 2 ? 3 : 2);
		Assert.True((Play.red_cylinder_fallen || Play.green_cylinder_fallen) && (Play.blue_cylinder_fallen || Play.yellow_cylinder_fallen));
		float[] x = colours.Select(c => game.Where(c + " Cylinder").x).ToArray();
		// 20 s more passes the 30 s mark at which a change is due, yet every x must stay
		// unchanged.
		game.Run("wait 20");
		Assert.Equal(x, colours.Select(c => game.Where(c + " Cylinder").x).ToArray());
		game.NextBall();
	}

	/// <summary>
	/// Red knocked over alone, then blue just after a countdown starts: the spawn loop takes the
	/// pair under the first formation, and with this seed the change puts them on one side.
	/// </summary>
	[Fact]
	public void ASecondCylinderDownAsAChangeStartsEndsTheGameOnceThePairIsOnOneSide()
	{
		Launch game = Launch.Playing();
		// Mouth x -13 sits over red's cylinder (x -12) in the first formation, so a green ball
		// placed there is meant to knock red over.
		UnityEngine.Object.Destroy(game.Place("Green Ball", -13, -8.25f));
		// The "3" digit marks the start of a formation change.
		while (!GameObject.Find("3(Clone)"))
			Engine.Frame();
		game.Run("wait 0.1");
		// x 3 is over blue's cylinder (x 5), so blue goes down 0.1 s into the countdown.
		UnityEngine.Object.Destroy(game.Place("Red Ball", 3, -8.25f));
		// Running the frames on a worker task lets the test notice a freeze: if 10 s of game time
		// take more than 10 s of real time, it fails instead of hanging.
		var frames = System.Threading.Tasks.Task.Run(() => game.Run("wait 10"));
		if (!frames.Wait(10000))
		{
			// Lets the frozen loop yield again, so that the frames end before the next test.
			Play.two_cylinders = false;
			frames.Wait();
			Assert.Fail("Play froze after the change");
		}
		Assert.True(Play.red_cylinder_fallen && Play.blue_cylinder_fallen);
		// Both cylinders must be on the same side of 0 after the change, the condition for ending
		// the game.
		Assert.True(game.Where("Red Cylinder").x < 0 == game.Where("Blue Cylinder").x < 0);
		Assert.Equal(new Vector3(0, 0, 5), game.Where("Game Over Plane(Clone)"));
		Assert.StartsWith("Time Elapsed : ", GameObject.Find("Time Elapsed(Clone)").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void TwoCylindersDownOnOneSideEndTheGameWithTheSummaryAndTheSavedFigures()
	{
		// A saved medium high score of -5 sets up the new-high-score checks at the end.
		Launch game = Launch.Playing("highscore medium=-5");
		EndGame(game);
		Play play = GameObject.Find("Game").GetComponent<Play>();
		Assert.Equal(new Vector3(0, 0, 5), game.Where("Game Over Plane(Clone)"));
		Assert.Equal(new Vector3(0, 3.5f, 1), game.Where("Game Over(Clone)"));
		Assert.Equal("Score : " + Play.score_int, GameObject.Find("Game Over Score(Clone)").GetComponent<TextMesh>().text);
		// play.time is rounded to two decimals, for example 12.3456 → 1234.56 → 1235 → 12.35 s.
		Assert.Equal("Time Elapsed : " + Mathf.Round(play.time * 100) / 100 + " s", GameObject.Find("Time Elapsed(Clone)").GetComponent<TextMesh>().text);
		// With nothing saved before, one game at medium makes both total and longest time equal
		// that game's time.
		Assert.Equal(play.time, PlayerPrefs.GetFloat("total time played medium"));
		Assert.Equal(play.time, PlayerPrefs.GetFloat("longest time played medium"));
		Assert.Equal(Play.score_int, PlayerPrefs.GetInt("highscore medium"));
		Assert.Equal(new Vector3(-7, -22.5f, 0), game.Where("New High Score(Clone)"));
	}

	[Fact]
	public void EscapeOrThePauseButtonPausesAndThePlayButtonOrEscapeResumes()
	{
		Launch game = Launch.Playing();
		GameObject ball = game.NextBall();
		GameObject music = GameObject.Find("Background Music");
		// Escape 1 s into the ball's fall must open the pause menu and pause AudioListener.
		string paused = game.Run("wait 1", "key Escape", "wait 0.1");
		Assert.NotNull(GameObject.Find("Pause Menu(Clone)"));
		Assert.True(AudioListener.pause);
		// The ball position and music time are sampled here and must not change over the next
		// second.
		Vector3 at = ball.transform.position;
		float time = music.audio.time;
		paused += game.Run("wait 1");
		Assert.DoesNotContain("Exception", paused);
		Assert.Equal(at, ball.transform.position);
		Assert.Equal(time, music.audio.time);

		game.Run("click Play Button(Clone)", "wait 0.1");
		Assert.Null(GameObject.Find("Pause Menu(Clone)"));
		Assert.False(AudioListener.pause);
		// After resuming, the ball must move again.
		Assert.NotEqual(at, ball.transform.position);

		// The on-screen Pause Button opens the same menu, and Escape then closes it.
		game.Run("click Pause Button", "wait 0.1");
		Assert.NotNull(GameObject.Find("Pause Menu(Clone)"));
		game.Run("key Escape", "wait 0.1");
		Assert.Null(GameObject.Find("Pause Menu(Clone)"));
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void RestartAndPlayAgainClearTheBoardAndPlayAgain()
	{
		Launch game = Launch.Playing();
		GameObject ball = game.NextBall();
		while (ball)
			Engine.Frame();
		// The pause menu's Restart button must reset the score and the play flag at once, then run
		// the countdown again.
		game.Run("key Escape", "click Restart Button(Clone)", "wait 0.1");
		Assert.Null(GameObject.Find("Pause Menu(Clone)"));
		Assert.Equal(0, Play.score_int);
		Assert.Equal("0", Play.score.text);
		Assert.False(Play.play);
		string countdown = game.Run("wait 4.5");
		Assert.Contains("AudioSource.Play Countdown Finish Beep", countdown);
		Assert.True(Play.play);

		// The restart makes the game-over pieces again 1.5 s into play; Play.Update goes on
		// without them.
		Assert.DoesNotContain("Exception", countdown + game.Run("wait 1.6"));
		EndGame(game);
		game.Run("click Play Again Button(Clone)", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Play.score_int);
		Assert.False(Play.red_cylinder_fallen || Play.green_cylinder_fallen);
		// Right after Play Again, no cloned Rigidbody may be above y -20, so every ball has been
		// cleared.
		Assert.DoesNotContain(UnityEngine.Object.FindObjectsOfType<Rigidbody>(), b => b.name.EndsWith("(Clone)") && b.transform.position.y > -20);
		game.Run("wait 2");
		// Green must be back at its first-formation x of -5 after 2 s.
		Assert.Equal(new Vector3(-5, -12, 11), game.Where("Green Cylinder"));
		Assert.Contains("AudioSource.Play Countdown Finish Beep", game.Run("wait 2.5"));
		Assert.True(Play.play);
	}

	[Fact]
	public void AGameAfterPlayAgainShowsAndAddsItsOwnTime()
	{
		Launch game = Launch.Playing();
		EndGame(game);
		Play play = GameObject.Find("Game").GetComponent<Play>();
		float first = play.time;
		game.Run("click Play Again Button(Clone)", "wait 6.1");
		// Measured 6.1 s after Play Again. The second game's time must be at least the span since
		// then and at most 7 s more, so it counts from the new game and not from the first.
		float start = Time.timeSinceLevelLoad;
		EndGame(game);
		Assert.InRange(play.time, Time.timeSinceLevelLoad - start, Time.timeSinceLevelLoad - start + 7);
		Assert.Equal("Time Elapsed : " + Mathf.Round(play.time * 100) / 100 + " s", GameObject.Find("Time Elapsed(Clone)").GetComponent<TextMesh>().text);
		// The saved total is the sum of both games' times.
		Assert.Equal(first + play.time, PlayerPrefs.GetFloat("total time played medium"), 3);
	}

	[Fact]
	public void ExitSlidesThePiecesAwayAndReloadsToTheMenuWithTheMusicGoingOn()
	{
		Launch game = Launch.Playing();
		game.Run("wait 2", "key Escape");
		float time = GameObject.Find("Background Music").audio.time;
		game.Run("click Exit Button(Clone)", "wait 0.2");
		// 0.2 s after Exit, red must be below its play height of -12.
		Assert.True(game.Where("Red Cylinder").y < -12);
		Assert.Contains("Loaded scene Play Scene", game.Run("wait 0.2"));
		game.Run("wait 1.1");
		// After the reload, the menu button must be back at x 0; the first test shows it at -30
		// during play.
		Assert.Equal(0, game.Where("Menu Play Button").x);
		// 1.5 s of waits have passed since sampling (0.2 + 0.2 + 1.1), so a music time 1 to 1.5 s
		// further on shows the music kept playing through the reload.
		Assert.InRange(GameObject.Find("Background Music").audio.time, time + 1, time + 1.5f);
		Assert.Equal(1, PlayerPrefs.GetInt("total games medium"));

		game.Run("click Menu Play Button", "wait 5.5");
		EndGame(game);
		game.Run("click Game Over Exit Button(Clone)");
		Assert.Contains("Loaded scene Play Scene", game.Run("wait 0.4"));
		Assert.Equal(1, Time.timeScale);
		// The count is expected to stay at 1 after leaving through the game-over screen.
		Assert.Equal(1, PlayerPrefs.GetInt("total games medium"));
	}
}
