/*
 * Runs one round of play on a single MonoBehaviour that shares most of its state through static
 * fields. Main binds the scene objects by name and resets the flags. Awake counts a new game and
 * fades the music in. Start restores the music position, makes copies of the game-over and
 * countdown objects, then loops forever spawning a random ball from the balls pool, with delays
 * set by difficulty_time, the score and which cylinders have fallen. Update sets effect volumes,
 * opens the pause menu, turns touches into tilts of the two small cuboids, strips fallen colors
 * from the pool, and starts GameOver once when a losing pair of cylinders has fallen. GameOver
 * tweens the summary in with iTween, saves a new high score and starts DisplayScore and
 * DisplayTimeElapsed, which count up and then freeze time.
 */
using System;

[Serializable]
public class Play : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Main overwrites this and the other three cylinder fields with the scene objects named by
	/// color, so values set in the Inspector do not last. The spawner compares their x positions at
	/// the end of each pass to pick the formation.
	/// </summary>
	public UnityEngine.GameObject red_cylinder;

	public UnityEngine.GameObject green_cylinder;

	public UnityEngine.GameObject blue_cylinder;

	public UnityEngine.GameObject yellow_cylinder;

	public UnityEngine.GameObject crane;

	public UnityEngine.GameObject big_cuboid;

	/// <summary>
	/// Both small cuboids always get the same Rotation calls, from Start, from the touch handling
	/// in Update and from Destroy_Balls, so they tilt together about z.
	/// </summary>
	public UnityEngine.GameObject small_cuboid_1;

	public UnityEngine.GameObject small_cuboid_2;

	/// <summary>
	/// Scene objects found by name in Main and used as templates for Instantiate. Unity names each
	/// copy with a "(Clone)" suffix, and that is how Update, Destroy_Balls and the game-over checks
	/// find spawned balls again.
	/// </summary>
	[NonSerialized]
	public static UnityEngine.GameObject red_ball;

	[NonSerialized]
	public static UnityEngine.GameObject glowing_red_ball;

	[NonSerialized]
	public static UnityEngine.GameObject green_ball;

	[NonSerialized]
	public static UnityEngine.GameObject glowing_green_ball;

	[NonSerialized]
	public static UnityEngine.GameObject blue_ball;

	[NonSerialized]
	public static UnityEngine.GameObject glowing_blue_ball;

	[NonSerialized]
	public static UnityEngine.GameObject yellow_ball;

	[NonSerialized]
	public static UnityEngine.GameObject glowing_yellow_ball;

	public UnityEngine.GameObject red_ball_clone;

	public UnityEngine.GameObject green_ball_clone;

	public UnityEngine.GameObject blue_ball_clone;

	public UnityEngine.GameObject yellow_ball_clone;

	/// <summary>
	/// TextMesh on the object named "Score", bound in Main.
	/// </summary>
	[NonSerialized]
	public static UnityEngine.TextMesh score;

	/// <summary>
	/// The current score. The spawner picks its delay tier from it, DisplayScore counts toward it,
	/// and GameOver compares it with highscore.
	/// </summary>
	[NonSerialized]
	public static int score_int;

	/// <summary>
	/// Pool of ball templates the spawner picks from at random. Main rebuilds it with all eight.
	/// Update removes a color's plain and glowing entries once that color's cylinder has fallen, so
	/// later spawns never use that color.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array balls;

	/// <summary>
	/// The most recently spawned ball. Each spawn overwrites it, so the destroy calls on clone in
	/// Update and Destroy_Balls reach only this one copy. Older balls are found by name instead.
	/// </summary>
	[NonSerialized]
	public static UnityEngine.GameObject clone;

	/// <summary>
	/// One fallen flag per color. The spawner reads them to pick a branch, and Update uses them to
	/// strip balls and end the game. Main and the two cylinder-movement coroutines clear them.
	/// </summary>
	[NonSerialized]
	public static Boolean red_cylinder_fallen;

	[NonSerialized]
	public static Boolean green_cylinder_fallen;

	[NonSerialized]
	public static Boolean blue_cylinder_fallen;

	[NonSerialized]
	public static Boolean yellow_cylinder_fallen;

	/// <summary>
	/// Set by the spawner once a non-losing pair of cylinders has fallen. Only Main clears it.
	/// </summary>
	[NonSerialized]
	public static Boolean two_cylinders;

	/// <summary>
	/// Set by the spawner once exactly one cylinder has fallen. Only Main clears it.
	/// </summary>
	[NonSerialized]
	public static Boolean three_cylinders;

	/// <summary>
	/// Time since level load when Start reached its loop. The elapsed time shown at game over is
	/// measured from here.
	/// </summary>
	[NonSerialized]
	public static Single time_start;

	/// <summary>
	/// Stays at or below time_start until the first losing frame stamps it. Until then Update
	/// treats the game as not yet over.
	/// </summary>
	public Single time_finish;

	/// <summary>
	/// Seconds played, time_finish minus time_start, worked out once by DisplayTimeElapsed.
	/// </summary>
	public Single time;

	/// <summary>
	/// Static counter that DisplayScore steps toward score_int. Main does not reset it, so each
	/// count starts from whatever value it already holds.
	/// </summary>
	[NonSerialized]
	public static Single displayed_score;

	/// <summary>
	/// Static counter that DisplayTimeElapsed steps toward time in 5-second jumps. Main does not
	/// reset it either.
	/// </summary>
	[NonSerialized]
	public static Single displayed_time;

	/// <summary>
	/// When false, Update destroys the latest spawned ball every frame. When true, Update strips
	/// the fallen colors from the pool.
	/// </summary>
	[NonSerialized]
	public static Boolean play;

	/// <summary>
	/// Saved high score of the current difficulty. Main reads it and GameOver raises it.
	/// </summary>
	public Int32 highscore;

	/// <summary>
	/// Halo objects that the two cylinder-movement coroutines move together with their cylinders.
	/// The halos always go to y -10 while the cylinders go to y -12.
	/// </summary>
	public UnityEngine.GameObject red_cylinder_halo;

	public UnityEngine.GameObject green_cylinder_halo;

	public UnityEngine.GameObject blue_cylinder_halo;

	public UnityEngine.GameObject yellow_cylinder_halo;

	public UnityEngine.GameObject score_text;

	/// <summary>
	/// Formation flags. Main and every layout match in the spawner set all five at once, with
	/// exactly one true. The true one decides which cylinder pairs end the game in Update and which
	/// pairs keep the spawner going.
	/// </summary>
	[NonSerialized]
	public static Boolean first_formation;

	[NonSerialized]
	public static Boolean second_formation;

	[NonSerialized]
	public static Boolean third_formation;

	[NonSerialized]
	public static Boolean fourth_formation;

	[NonSerialized]
	public static Boolean fifth_formation;

	/// <summary>
	/// While true, Update starts Destroy_Balls every frame. Destroy_Balls lowers it after one
	/// second.
	/// </summary>
	[NonSerialized]
	public static Boolean destroy_balls;

	[NonSerialized]
	public static Single background_music_time;

	[NonSerialized]
	public static Boolean mute_sound_effects;

	[NonSerialized]
	public static Boolean mute_background_music;

	public UnityEngine.GameObject green_button;

	public UnityEngine.GameObject blue_button;

	public UnityEngine.GameObject music_on;

	public UnityEngine.GameObject music_off;

	public UnityEngine.GameObject mute;

	public UnityEngine.GameObject unmute;

	public UnityEngine.GameObject slash;

	/// <summary>
	/// One of the triggers for the pause branch in Update. Main clears it, and that branch does
	/// not.
	/// </summary>
	[NonSerialized]
	public static Boolean pause_button_clicked;

	[NonSerialized]
	public static Boolean big_cuboid_moving_fast_1;

	[NonSerialized]
	public static Boolean big_cuboid_moving_fast_2;

	/// <summary>
	/// One-shot guard. DisplayTimeElapsed adds this game's time to the saved totals only while it
	/// is true, then clears it. Main arms it.
	/// </summary>
	[NonSerialized]
	public static Boolean total_time_played;

	/// <summary>
	/// One-shot guard. DisplayTimeElapsed computes time only while it is true and clears it.
	/// GameOver's second display start checks it, so that path starts the displays at most once.
	/// </summary>
	[NonSerialized]
	public static Boolean calculate_time_elapsed;

	/// <summary>
	/// Seconds added to every spawn delay: 2 on easy, 1 on medium, 0 on hard.
	/// </summary>
	[NonSerialized]
	public static Single difficulty_time;

	public virtual void Awake()
	{
		// Awake runs before Start, so it still sees these restart flags raised, and Start clears
		// each flag after using it. Only when all three read 0 (the default when unset) does the
		// load count as a new game. In that case "sign in" is set to 1 and a game is added to the
		// counter of each difficulty key that reads 1.
		if (UnityEngine.PlayerPrefs.GetInt("is the application restarting from options?") == 0)
		{
			if (UnityEngine.PlayerPrefs.GetInt("is the application restarting from play?") == 0)
			{
				if (UnityEngine.PlayerPrefs.GetInt("is the application restarting from statistics?") == 0)
				{
					UnityEngine.PlayerPrefs.SetInt("sign in", 1);
					if (UnityEngine.PlayerPrefs.GetInt("difficulty easy") == 1)
					{
						UnityEngine.PlayerPrefs.SetInt("total games easy", (UnityEngine.PlayerPrefs.GetInt("total games easy", 0) + 1));
					}
					// Medium is read with a default of 1, so when no difficulty was ever saved the
					// game counts as medium. The three checks are independent, so several keys at
					// 1 each get a game.
					if (UnityEngine.PlayerPrefs.GetInt("difficulty medium", 1) == 1)
					{
						UnityEngine.PlayerPrefs.SetInt("total games medium", (UnityEngine.PlayerPrefs.GetInt("total games medium", 0) + 1));
					}
					if (UnityEngine.PlayerPrefs.GetInt("difficulty hard") == 1)
					{
						UnityEngine.PlayerPrefs.SetInt("total games hard", (UnityEngine.PlayerPrefs.GetInt("total games hard", 0) + 1));
					}
				}
			}
		}
		// Started on every load, restarts included. Start may then jump the music to a saved time
		// while the volume is still rising.
		StartCoroutine_Auto(Background_Music_Fade_In());
	}

	/// <summary>
	/// Unity runs this coroutine across frames. Its loop never returns, so it stops only when this
	/// component or its object is destroyed or disabled.
	/// </summary>
	public virtual System.Collections.IEnumerator Start()
	{
		// The pause branch in Update sets AudioListener.pause to true. Clearing it here lets a
		// load that follows a pause start with sound.
		UnityEngine.AudioListener.pause = false;
		// The checks are not exclusive. If several difficulty flags are true the last one wins,
		// and if none is true difficulty_time keeps its previous static value.
		if (Difficulty_Easy.easy)
		{
			difficulty_time = 2;
		}
		if (Difficulty_Medium.medium)
		{
			difficulty_time = 1;
		}
		if (Difficulty_Hard.hard)
		{
			difficulty_time = 0;
		}
		UnityEngine.PlayerPrefs.SetInt("is the game paused from tutorial?", 0);
		// Each block restores the music position saved by the screen that restarted the scene,
		// then lowers that screen's flag so the next load counts as fresh in Awake. A saved time
		// of 0 skips the block, and the flag is then left raised.
		if (Music_Volume.background_music_time != 0)
		{
			if (UnityEngine.PlayerPrefs.GetInt("is the application restarting from options?") == 1)
			{
				UnityEngine.GameObject.Find("Background Music").audio.time = Music_Volume.background_music_time;
				UnityEngine.PlayerPrefs.SetInt("is the application restarting from options?", 0);
			}
		}
		if (Buttons_Clicking.background_music_time != 0)
		{
			if (UnityEngine.PlayerPrefs.GetInt("is the application restarting from play?") == 1)
			{
				UnityEngine.GameObject.Find("Background Music").audio.time = Buttons_Clicking.background_music_time;
				UnityEngine.PlayerPrefs.SetInt("is the application restarting from play?", 0);
			}
		}
		if (Statistics.background_music_time != 0)
		{
			if (UnityEngine.PlayerPrefs.GetInt("is the application restarting from statistics?") == 1)
			{
				UnityEngine.GameObject.Find("Background Music").audio.time = Statistics.background_music_time;
				UnityEngine.PlayerPrefs.SetInt("is the application restarting from statistics?", 0);
			}
		}
		// Levels both small cuboids over 0.1 s so a round starts flat.
		StartCoroutine_Auto(Rotation(UnityEngine.GameObject.Find("Small Cuboid 1").transform, new UnityEngine.Vector3(0, 0, 0), 0.1f));
		StartCoroutine_Auto(Rotation(UnityEngine.GameObject.Find("Small Cuboid 2").transform, new UnityEngine.Vector3(0, 0, 0), 0.1f));
		// These copies get "(Clone)" names. GameOver tweens the game-over copies in, and
		// DisplayScore and DisplayTimeElapsed write into them. Update looks for the plane and
		// digit copies to decide when pausing and touch input are allowed.
		UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Game Over Plane"));
		UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Game Over"));
		UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Game Over Score"));
		UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Game Over Exit Button"));
		UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Time Elapsed"));
		UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("New High Score"));
		UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Play Again Button"));
		UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("1"));
		UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("2"));
		UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("3"));
		// Start point for the elapsed-time display and for the once-per-game test time_finish <=
		// time_start in Update.
		time_start = UnityEngine.Time.timeSinceLevelLoad;
		// -1 is Unity's SleepTimeout.NeverSleep, so the device screen stays on during play.
		UnityEngine.Screen.sleepTimeout = -1;
		// One pass may run several branches, and every spawn yields its delay, so a pass can take
		// many seconds. The formation is checked only at the end of a pass, after those waits.
		while (true)
		{
			// This branch covers play before any cylinder has fallen. Once two_cylinders or
			// three_cylinders is set, the loop stops using it. The bounds are inclusive upward: a
			// score of exactly 10 uses the +3 tier and a score of exactly 30 uses the +2 tier.
			if (!(two_cylinders || three_cylinders))
			{
				// Example: on medium (difficulty_time 1) at score 4 the wait is 1 + 3 = 4 s; on
				// hard at the same score it is 3 s.
				if (score_int <= 10)
				{
					// With a pause menu open, the ball is created and destroyed at once. No ball
					// enters play, but the spawn rhythm keeps its timing.
					if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
					{
						// Random.Range with int arguments excludes the upper bound, so the index
						// runs from 0 to balls.length - 1. Every ball enters at (25, 10, 11) with
						// this object's rotation.
						clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
						UnityEngine.Object.Destroy(clone);
						yield return new UnityEngine.WaitForSeconds(difficulty_time + 3);
					}
					else
					{
						clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
						yield return new UnityEngine.WaitForSeconds(difficulty_time + 3);
					}
				}
				// The tiers are separate ifs, not else-ifs. If the score moves past 10 during the
				// wait above, this tier spawns again in the same pass with no gap. Example: easy
				// at score 20 waits 2 + 2 = 4 s.
				if (score_int > 10 && score_int <= 30)
				{
					if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
					{
						clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
						UnityEngine.Object.Destroy(clone);
						yield return new UnityEngine.WaitForSeconds(difficulty_time + 2);
					}
					else
					{
						clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
						yield return new UnityEngine.WaitForSeconds(difficulty_time + 2);
					}
				}
				// Example: easy at score 40 waits 2 + 1.5 = 3.5 s.
				if (score_int > 30 && score_int <= 50)
				{
					if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
					{
						clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
						UnityEngine.Object.Destroy(clone);
						yield return new UnityEngine.WaitForSeconds(difficulty_time + 1.5f);
					}
					else
					{
						clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
						yield return new UnityEngine.WaitForSeconds(difficulty_time + 1.5f);
					}
				}
				// Example: hard at score 60 waits 0 + 1 = 1 s, the shortest delay in this branch.
				if (score_int > 50)
				{
					if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
					{
						clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
						UnityEngine.Object.Destroy(clone);
						yield return new UnityEngine.WaitForSeconds(difficulty_time + 1);
					}
					else
					{
						clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
						yield return new UnityEngine.WaitForSeconds(difficulty_time + 1);
					}
				}
			}
			// The pairs tested under each formation are the cylinder pairs whose fall does not end
			// the game in that formation. The losing pairs are handled in Update. In the first
			// formation, red and green, or blue and yellow, end the game, so the four mixed pairs
			// here keep spawning, with the shorter +1, +0.75 and +0.5 second tiers.
			if (first_formation)
			{
				// In the first layout red and green sit left of x 0 and blue and yellow right of
				// it, so each pair tested here takes one cylinder from each side. two_cylinders
				// stays raised once set, and only Main clears it.
				if ((red_cylinder_fallen && blue_cylinder_fallen || red_cylinder_fallen && yellow_cylinder_fallen || green_cylinder_fallen && blue_cylinder_fallen || green_cylinder_fallen && yellow_cylinder_fallen))
				{
					two_cylinders = true;
					// Example: medium at score 15 waits 1 + 1 = 2 s, at score 30 it waits 1 + 0.75
					// = 1.75 s, and hard at score 60 waits 0 + 0.5 = 0.5 s.
					if (two_cylinders && score_int <= 20)
					{
						if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							UnityEngine.Object.Destroy(clone);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 1);
						}
						else
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 1);
						}
					}
					if (two_cylinders && score_int > 20 && score_int <= 50)
					{
						if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							UnityEngine.Object.Destroy(clone);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 0.75f);
						}
						else
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 0.75f);
						}
					}
					if (two_cylinders && score_int > 50)
					{
						if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							UnityEngine.Object.Destroy(clone);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 0.5f);
						}
						else
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 0.5f);
						}
					}
				}
			}
			// Second layout: red and blue sit left of x 0, green and yellow right. The four pairs
			// here each take one cylinder from each side.
			if (second_formation)
			{
				if ((red_cylinder_fallen && green_cylinder_fallen || red_cylinder_fallen && yellow_cylinder_fallen || blue_cylinder_fallen && green_cylinder_fallen || blue_cylinder_fallen && yellow_cylinder_fallen))
				{
					two_cylinders = true;
					if (two_cylinders && score_int <= 20)
					{
						if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							UnityEngine.Object.Destroy(clone);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 1);
						}
						else
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 1);
						}
					}
					if (two_cylinders && score_int > 20 && score_int <= 50)
					{
						if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							UnityEngine.Object.Destroy(clone);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 0.75f);
						}
						else
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 0.75f);
						}
					}
					if (two_cylinders && score_int > 50)
					{
						if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							UnityEngine.Object.Destroy(clone);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 0.5f);
						}
						else
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 0.5f);
						}
					}
				}
			}
			// Third layout: yellow and green sit left of x 0, blue and red right. Each pair here
			// is one from each side.
			if (third_formation)
			{
				if ((yellow_cylinder_fallen && blue_cylinder_fallen || yellow_cylinder_fallen && red_cylinder_fallen || green_cylinder_fallen && blue_cylinder_fallen || green_cylinder_fallen && red_cylinder_fallen))
				{
					two_cylinders = true;
					if (two_cylinders && score_int <= 20)
					{
						if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							UnityEngine.Object.Destroy(clone);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 1);
						}
						else
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 1);
						}
					}
					if (two_cylinders && score_int > 20 && score_int <= 50)
					{
						if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							UnityEngine.Object.Destroy(clone);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 0.75f);
						}
						else
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 0.75f);
						}
					}
					if (two_cylinders && score_int > 50)
					{
						if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							UnityEngine.Object.Destroy(clone);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 0.5f);
						}
						else
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 0.5f);
						}
					}
				}
			}
			// Fourth layout: blue and green sit left of x 0, red and yellow right. Each pair here
			// is one from each side.
			if (fourth_formation)
			{
				if ((blue_cylinder_fallen && red_cylinder_fallen || blue_cylinder_fallen && yellow_cylinder_fallen || green_cylinder_fallen && red_cylinder_fallen || green_cylinder_fallen && yellow_cylinder_fallen))
				{
					two_cylinders = true;
					if (two_cylinders && score_int <= 20)
					{
						if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							UnityEngine.Object.Destroy(clone);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 1);
						}
						else
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 1);
						}
					}
					if (two_cylinders && score_int > 20 && score_int <= 50)
					{
						if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							UnityEngine.Object.Destroy(clone);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 0.75f);
						}
						else
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 0.75f);
						}
					}
					if (two_cylinders && score_int > 50)
					{
						if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							UnityEngine.Object.Destroy(clone);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 0.5f);
						}
						else
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 0.5f);
						}
					}
				}
			}
			// Fifth layout: red and yellow sit left of x 0, blue and green right. Each pair here
			// is one from each side.
			if (fifth_formation)
			{
				if ((red_cylinder_fallen && blue_cylinder_fallen || red_cylinder_fallen && green_cylinder_fallen || yellow_cylinder_fallen && blue_cylinder_fallen || yellow_cylinder_fallen && green_cylinder_fallen))
				{
					two_cylinders = true;
					if (two_cylinders && score_int <= 20)
					{
						if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							UnityEngine.Object.Destroy(clone);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 1);
						}
						else
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 1);
						}
					}
					if (two_cylinders && score_int > 20 && score_int <= 50)
					{
						if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							UnityEngine.Object.Destroy(clone);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 0.75f);
						}
						else
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 0.75f);
						}
					}
					if (two_cylinders && score_int > 50)
					{
						if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							UnityEngine.Object.Destroy(clone);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 0.5f);
						}
						else
						{
							clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
							yield return new UnityEngine.WaitForSeconds(difficulty_time + 0.5f);
						}
					}
				}
			}
			// This is true only when exactly one of the four cylinders has fallen. The bands are
			// those of the branch before any fall, so a score of 30 uses the +2 tier.
			if ((red_cylinder_fallen && !green_cylinder_fallen && !blue_cylinder_fallen && !yellow_cylinder_fallen || !red_cylinder_fallen && green_cylinder_fallen && !blue_cylinder_fallen && !yellow_cylinder_fallen ||
				!red_cylinder_fallen && !green_cylinder_fallen && blue_cylinder_fallen && !yellow_cylinder_fallen || !red_cylinder_fallen && !green_cylinder_fallen && !blue_cylinder_fallen && yellow_cylinder_fallen))
			{
				// Only Main clears three_cylinders.
				three_cylinders = true;
				// Example: easy at score 8 waits 2 + 3 = 5 s.
				if (three_cylinders && score_int <= 10)
				{
					if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
					{
						clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
						UnityEngine.Object.Destroy(clone);
						yield return new UnityEngine.WaitForSeconds(difficulty_time + 3);
					}
					else
					{
						clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
						yield return new UnityEngine.WaitForSeconds(difficulty_time + 3);
					}
				}
				if (three_cylinders && score_int > 10 && score_int <= 30)
				{
					if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
					{
						clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
						UnityEngine.Object.Destroy(clone);
						yield return new UnityEngine.WaitForSeconds(difficulty_time + 2);
					}
					else
					{
						clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
						yield return new UnityEngine.WaitForSeconds(difficulty_time + 2);
					}
				}
				// Unlike the branch before any fall, every score above 30 stays on the +1.5 tier
				// here, so hard at score 80 waits 1.5 s.
				if (three_cylinders && score_int > 30)
				{
					if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
					{
						clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
						UnityEngine.Object.Destroy(clone);
						yield return new UnityEngine.WaitForSeconds(difficulty_time + 1.5f);
					}
					else
					{
						clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)balls[UnityEngine.Random.Range(0, balls.length)], new UnityEngine.Vector3(25, 10, 11), transform.rotation);
						yield return new UnityEngine.WaitForSeconds(difficulty_time + 1.5f);
					}
				}
			}
			// Layout detection compares exact x values. It changes the formation only when all
			// four cylinders sit exactly on -12, -5, 5 and 12 in one of five orders. While they
			// are moving, or in any other order, the previous formation stays. In every layout,
			// the pairs that end the game in Update are the two cylinders left of x 0 and the two
			// right of it. In this one the order from left to right is red, green, blue, yellow.
			if (red_cylinder.transform.position.x == -12)
			{
				if (green_cylinder.transform.position.x == -5)
				{
					if (blue_cylinder.transform.position.x == 5)
					{
						if (yellow_cylinder.transform.position.x == 12)
						{
							first_formation = true;
							second_formation = false;
							third_formation = false;
							fourth_formation = false;
							fifth_formation = false;
						}
					}
				}
			}
			// Order from left to right: red, blue, green, yellow.
			if (red_cylinder.transform.position.x == -12)
			{
				if (blue_cylinder.transform.position.x == -5)
				{
					if (green_cylinder.transform.position.x == 5)
					{
						if (yellow_cylinder.transform.position.x == 12)
						{
							first_formation = false;
							second_formation = true;
							third_formation = false;
							fourth_formation = false;
							fifth_formation = false;
						}
					}
				}
			}
			// Order from left to right: yellow, green, blue, red.
			if (yellow_cylinder.transform.position.x == -12)
			{
				if (green_cylinder.transform.position.x == -5)
				{
					if (blue_cylinder.transform.position.x == 5)
					{
						if (red_cylinder.transform.position.x == 12)
						{
							first_formation = false;
							second_formation = false;
							third_formation = true;
							fourth_formation = false;
							fifth_formation = false;
						}
					}
				}
			}
			// Order from left to right: blue, green, red, yellow.
			if (blue_cylinder.transform.position.x == -12)
			{
				if (green_cylinder.transform.position.x == -5)
				{
					if (red_cylinder.transform.position.x == 5)
					{
						if (yellow_cylinder.transform.position.x == 12)
						{
							first_formation = false;
							second_formation = false;
							third_formation = false;
							fourth_formation = true;
							fifth_formation = false;
						}
					}
				}
			}
			// Order from left to right: red, yellow, blue, green.
			if (red_cylinder.transform.position.x == -12)
			{
				if (yellow_cylinder.transform.position.x == -5)
				{
					if (blue_cylinder.transform.position.x == 5)
					{
						if (green_cylinder.transform.position.x == 12)
						{
							first_formation = false;
							second_formation = false;
							third_formation = false;
							fourth_formation = false;
							fifth_formation = true;
						}
					}
				}
			}
			// A pass in which no branch matched waits for the next frame instead of spinning.
			yield return null;
		}
	}

	/// <summary>
	/// Opening the pause menu pauses audio but leaves timeScale alone, so volumes, ball stripping
	/// and the game-over checks below keep running every frame.
	/// </summary>
	public virtual void Update()
	{
		// Effect volumes follow the slider every frame. The two score sounds play at half of it,
		// so a slider value of 0.8 gives them 0.4.
		UnityEngine.GameObject.Find("Countdown Beep").audio.volume = Sound_Volume.sound_volume_slider_value;
		UnityEngine.GameObject.Find("Countdown Finish Beep").audio.volume = Sound_Volume.sound_volume_slider_value;
		UnityEngine.GameObject.Find("Score Music").audio.volume = (Sound_Volume.sound_volume_slider_value / 2);
		UnityEngine.GameObject.Find("Score Music 2").audio.volume = (Sound_Volume.sound_volume_slider_value / 2);
		// Destroy_Balls lowers destroy_balls only after a one-second wait, so a new Destroy_Balls
		// starts on every frame until then.
		if (destroy_balls)
		{
			StartCoroutine_Auto(Destroy_Balls());
		}
		// While play is false, the latest spawned ball is destroyed every frame, right after any
		// new spawn.
		if (!play)
		{
			UnityEngine.Object.Destroy(clone);
		}
		// The pause menu opens only when the tutorial is off, no pause menu exists, the game-over
		// plane clone is still parked at y 20, the menu play button is away from x 0, and no
		// countdown digit clone is on screen. Together these keep the pause from opening during
		// the countdown, the menu or the game-over summary. After Play Again or Restart the plane
		// clone is made again only 1.5 s into play, and until then the rest of Update still runs.
		if (Tutorial_Toggle_Slider.tutorial_toggle_slider_value == 0)
		{
			if (!(UnityEngine.GameObject.Find("Pause Menu(Clone)")))
			{
				if (UnityEngine.GameObject.Find("Game Over Plane(Clone)") && UnityEngine.GameObject.Find("Game Over Plane(Clone)").transform.position.y == 20)
				{
					if (UnityEngine.GameObject.Find("Game Over Plane").transform.position.y != 0)
					{
						if (UnityEngine.GameObject.Find("Menu Play Button").transform.position.x != 0)
						{
							if (!(UnityEngine.GameObject.Find("3(Clone)")))
							{
								if (!(UnityEngine.GameObject.Find("2(Clone)")))
								{
									if (!(UnityEngine.GameObject.Find("1(Clone)")))
									{
										if ((UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape) || pause_button_clicked || UnityEngine.GameObject.Find("Pause Menu(Clone)")))
										{
											// Opening the menu pauses all audio and moves the
											// transparent plane to x 0 (GameOver moves it back to
											// -100), then makes the menu copies. Their "(Clone)"
											// names block a second menu in this check and make the
											// spawner destroy each new ball at once. GameOver also
											// destroys them by these names.
											UnityEngine.AudioListener.pause = true;
											UnityEngine.Vector3 plane_position = UnityEngine.GameObject.Find("Transparent Plane").transform.position;
											plane_position.x = 0;
											UnityEngine.GameObject.Find("Transparent Plane").transform.position = plane_position;
											UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Pause Menu"), new UnityEngine.Vector3(0, 0, 5), UnityEngine.Quaternion.Euler(270, 0, 0));
											UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Play Button"), new UnityEngine.Vector3(0, 2.5f, 1), UnityEngine.Quaternion.Euler(90, 180, 0));
											UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Restart Button"), new UnityEngine.Vector3(0, 0.9f, 1), UnityEngine.Quaternion.Euler(90, 180, 0));
											UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Options Button"), new UnityEngine.Vector3(0, -0.7f, 1), UnityEngine.Quaternion.Euler(90, 180, 0));
											UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Exit Button"), new UnityEngine.Vector3(0, -2.3f, 1), UnityEngine.Quaternion.Euler(90, 180, 0));
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Touch input works once the countdown's "1" copy is gone, or at any time while either
		// Tutorial flag here is true.
		if (UnityEngine.GameObject.Find("1(Clone)") == null || Tutorial.secondary_platform_instruction || Tutorial.play_trial)
		{
			if (UnityEngine.Input.touchCount == 2)
			{
				UnityEngine.Touch touch1 = UnityEngine.Input.touches[0];
				UnityEngine.Touch touch2 = UnityEngine.Input.touches[1];
				// Screen.width / 2 is integer division. The test passes when the two touches are
				// on opposite halves, in either order. A touch exactly on the center column (x 540
				// on a 1080-wide screen) counts as neither half.
				if (!(touch1.position.x >= UnityEngine.Screen.width / 2) && touch2.position.x > UnityEngine.Screen.width / 2 || !(touch1.position.x <= UnityEngine.Screen.width / 2) && !(touch2.position.x >= UnityEngine.Screen.width / 2))
				{
					// With one finger held still, a second finger that lands tilts both cuboids to
					// 25 degrees about z toward its own side: -25 on the right half, +25 on the
					// left, over 0.1 s.
					if (touch1.phase == UnityEngine.TouchPhase.Stationary && touch2.phase == UnityEngine.TouchPhase.Began)
					{
						StartCoroutine_Auto(Rotation(small_cuboid_1.transform, new UnityEngine.Vector3(0, 0, touch2.position.x > UnityEngine.Screen.width / 2 ? -25 : 25), 0.1f));
						StartCoroutine_Auto(Rotation(small_cuboid_2.transform, new UnityEngine.Vector3(0, 0, touch2.position.x > UnityEngine.Screen.width / 2 ? -25 : 25), 0.1f));
					}
					if (touch2.phase == UnityEngine.TouchPhase.Stationary && touch1.phase == UnityEngine.TouchPhase.Began)
					{
						StartCoroutine_Auto(Rotation(small_cuboid_1.transform, new UnityEngine.Vector3(0, 0, touch1.position.x > UnityEngine.Screen.width / 2 ? -25 : 25), 0.1f));
						StartCoroutine_Auto(Rotation(small_cuboid_2.transform, new UnityEngine.Vector3(0, 0, touch1.position.x > UnityEngine.Screen.width / 2 ? -25 : 25), 0.1f));
					}
				}
			}
			// Single touch: a press on the left half tilts both cuboids to +25 degrees about z, a
			// press on the right half tilts them to -25, and lifting the finger levels them to 0,
			// each over 0.1 s. A touch at exactly Screen.width / 2 does nothing.
			if (UnityEngine.Input.touchCount == 1)
			{
				UnityEngine.Touch touch = UnityEngine.Input.touches[0];
				if (!(touch.position.x >= UnityEngine.Screen.width / 2))
				{
					if (touch.phase == UnityEngine.TouchPhase.Began)
					{
						StartCoroutine_Auto(Rotation(small_cuboid_1.transform, new UnityEngine.Vector3(0, 0, 25), 0.1f));
						StartCoroutine_Auto(Rotation(small_cuboid_2.transform, new UnityEngine.Vector3(0, 0, 25), 0.1f));
					}
					if (touch.phase == UnityEngine.TouchPhase.Ended)
					{
						StartCoroutine_Auto(Rotation(small_cuboid_1.transform, new UnityEngine.Vector3(0, 0, 0), 0.1f));
						StartCoroutine_Auto(Rotation(small_cuboid_2.transform, new UnityEngine.Vector3(0, 0, 0), 0.1f));
					}
				}
				if (!(touch.position.x <= UnityEngine.Screen.width / 2))
				{
					if (touch.phase == UnityEngine.TouchPhase.Began)
					{
						StartCoroutine_Auto(Rotation(small_cuboid_1.transform, new UnityEngine.Vector3(0, 0, -25), 0.1f));
						StartCoroutine_Auto(Rotation(small_cuboid_2.transform, new UnityEngine.Vector3(0, 0, -25), 0.1f));
					}
					if (touch.phase == UnityEngine.TouchPhase.Ended)
					{
						StartCoroutine_Auto(Rotation(small_cuboid_1.transform, new UnityEngine.Vector3(0, 0, 0), 0.1f));
						StartCoroutine_Auto(Rotation(small_cuboid_2.transform, new UnityEngine.Vector3(0, 0, 0), 0.1f));
					}
				}
			}
		}
		// Escape quits only while the object named "Tilt City" is at x 0. The same key press also
		// reaches the pause check above.
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			if (UnityEngine.GameObject.Find("Tilt City").transform.position.x == 0)
			{
				UnityEngine.Application.Quit();
			}
		}
		// Once the game-over plane copy has left its parked y of 20, the latest spawned ball is
		// destroyed every frame.
		if (UnityEngine.GameObject.Find("Game Over Plane(Clone)") && UnityEngine.GameObject.Find("Game Over Plane(Clone)").transform.position.y < 20)
		{
			UnityEngine.Object.Destroy(clone);
		}
		// GameObject.Find returns one match, so each frame removes at most one plain and one
		// glowing copy of a fallen color. The pool removals keep that color from spawning again
		// until Main rebuilds balls.
		if (play)
		{
			if (red_cylinder_fallen)
			{
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Red Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Red Ball(Clone)"));
				balls.Remove(red_ball);
				balls.Remove(glowing_red_ball);
			}
			if (green_cylinder_fallen)
			{
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Green Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Green Ball(Clone)"));
				balls.Remove(green_ball);
				balls.Remove(glowing_green_ball);
			}
			if (blue_cylinder_fallen)
			{
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Blue Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Blue Ball(Clone)"));
				balls.Remove(blue_ball);
				balls.Remove(glowing_blue_ball);
			}
			if (yellow_cylinder_fallen)
			{
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Yellow Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Yellow Ball(Clone)"));
				balls.Remove(yellow_ball);
				balls.Remove(glowing_yellow_ball);
			}
		}
		// In the first formation with the tutorial off, a losing pair ends the game. With the
		// tutorial on, the pair is instead reset by the cylinder-movement coroutine, and only
		// while the big cuboid is exactly at y 1. This check repeats every frame for as long as
		// the pair stays fallen, so the movement coroutine is started again on each of those
		// frames. GameOver starts once a game: time_finish is taken after time_start, which each
		// new game sets again, only on the first of those frames.
		if (first_formation)
		{
			if (red_cylinder_fallen && green_cylinder_fallen)
			{
				if (Tutorial_Toggle_Slider.tutorial_toggle_slider_value == 0)
				{
					// Find returns one match, so these lines clear one copy of each ball kind per
					// frame. The check repeats every frame while the pair stays fallen, so any
					// copies left over are cleared one per kind per frame. The same holds for
					// every losing pair below.
					UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Red Ball(Clone)"));
					UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Green Ball(Clone)"));
					UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Blue Ball(Clone)"));
					UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Yellow Ball(Clone)"));
					UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Red Ball(Clone)"));
					UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Green Ball(Clone)"));
					UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Blue Ball(Clone)"));
					UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Yellow Ball(Clone)"));
					if (time_finish <= time_start)
					{
						time_finish = UnityEngine.Time.timeSinceLevelLoad;
						StartCoroutine_Auto(GameOver());
					}
				}
				// A slider value other than 0 or 1 neither ends the game nor resets the pair.
				if (Tutorial_Toggle_Slider.tutorial_toggle_slider_value == 1)
				{
					// This is an exact float match, so the reset starts only on frames when Big
					// Cuboid sits exactly at y 1.
					if (UnityEngine.GameObject.Find("Big Cuboid").transform.position.y == 1)
					{
						StartCoroutine_Auto(RedandGreen_Cylinders_Movement());
					}
				}
			}
			if (blue_cylinder_fallen && yellow_cylinder_fallen)
			{
				if (Tutorial_Toggle_Slider.tutorial_toggle_slider_value == 0)
				{
					UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Red Ball(Clone)"));
					UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Green Ball(Clone)"));
					UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Blue Ball(Clone)"));
					UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Yellow Ball(Clone)"));
					UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Red Ball(Clone)"));
					UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Green Ball(Clone)"));
					UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Blue Ball(Clone)"));
					UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Yellow Ball(Clone)"));
					if (time_finish <= time_start)
					{
						time_finish = UnityEngine.Time.timeSinceLevelLoad;
						StartCoroutine_Auto(GameOver());
					}
				}
				if (Tutorial_Toggle_Slider.tutorial_toggle_slider_value == 1)
				{
					if (UnityEngine.GameObject.Find("Big Cuboid").transform.position.y == 1)
					{
						StartCoroutine_Auto(BlueandYellow_Cylinders_Movement());
					}
				}
			}
		}
		// From the second formation onward, the losing pairs end the game with no tutorial branch.
		// time_finish is taken on the first frame the condition holds.
		if (second_formation)
		{
			// Red and blue form the left pair of the second layout; green and yellow, below, form
			// the right pair.
			if (red_cylinder_fallen && blue_cylinder_fallen)
			{
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Red Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Green Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Blue Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Yellow Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Red Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Green Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Blue Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Yellow Ball(Clone)"));
				if (time_finish <= time_start)
				{
					time_finish = UnityEngine.Time.timeSinceLevelLoad;
					StartCoroutine_Auto(GameOver());
				}
			}
			if (green_cylinder_fallen && yellow_cylinder_fallen)
			{
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Red Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Green Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Blue Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Yellow Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Red Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Green Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Blue Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Yellow Ball(Clone)"));
				if (time_finish <= time_start)
				{
					time_finish = UnityEngine.Time.timeSinceLevelLoad;
					StartCoroutine_Auto(GameOver());
				}
			}
		}
		if (third_formation)
		{
			// Yellow and green form the left pair of the third layout; blue and red, below, form
			// the right pair.
			if (yellow_cylinder_fallen && green_cylinder_fallen)
			{
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Red Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Green Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Blue Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Yellow Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Red Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Green Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Blue Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Yellow Ball(Clone)"));
				if (time_finish <= time_start)
				{
					time_finish = UnityEngine.Time.timeSinceLevelLoad;
					StartCoroutine_Auto(GameOver());
				}
			}
			if (blue_cylinder_fallen && red_cylinder_fallen)
			{
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Red Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Green Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Blue Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Yellow Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Red Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Green Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Blue Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Yellow Ball(Clone)"));
				if (time_finish <= time_start)
				{
					time_finish = UnityEngine.Time.timeSinceLevelLoad;
					StartCoroutine_Auto(GameOver());
				}
			}
		}
		if (fourth_formation)
		{
			// Blue and green form the left pair of the fourth layout; red and yellow, below, form
			// the right pair.
			if (blue_cylinder_fallen && green_cylinder_fallen)
			{
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Red Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Green Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Blue Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Yellow Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Red Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Green Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Blue Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Yellow Ball(Clone)"));
				if (time_finish <= time_start)
				{
					time_finish = UnityEngine.Time.timeSinceLevelLoad;
					StartCoroutine_Auto(GameOver());
				}
			}
			if (red_cylinder_fallen && yellow_cylinder_fallen)
			{
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Red Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Green Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Blue Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Yellow Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Red Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Green Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Blue Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Yellow Ball(Clone)"));
				if (time_finish <= time_start)
				{
					time_finish = UnityEngine.Time.timeSinceLevelLoad;
					StartCoroutine_Auto(GameOver());
				}
			}
		}
		if (fifth_formation)
		{
			// Red and yellow form the left pair of the fifth layout; blue and green, below, form
			// the right pair.
			if (red_cylinder_fallen && yellow_cylinder_fallen)
			{
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Red Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Green Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Blue Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Yellow Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Red Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Green Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Blue Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Yellow Ball(Clone)"));
				if (time_finish <= time_start)
				{
					time_finish = UnityEngine.Time.timeSinceLevelLoad;
					StartCoroutine_Auto(GameOver());
				}
			}
			if (blue_cylinder_fallen && green_cylinder_fallen)
			{
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Red Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Green Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Blue Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Yellow Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Red Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Green Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Blue Ball(Clone)"));
				UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Yellow Ball(Clone)"));
				if (time_finish <= time_start)
				{
					time_finish = UnityEngine.Time.timeSinceLevelLoad;
					StartCoroutine_Auto(GameOver());
				}
			}
		}
	}

	/// <summary>
	/// Turns the transform from its current rotation to the given Euler angles over about `time`
	/// seconds of scaled time. Example: time 0.1 gives rate 10, so at 60 fps t rises by about 0.167
	/// a frame and passes 1 on the sixth frame. Quaternion.Slerp clamps t at 1, so the overshoot
	/// lands exactly on the target.
	/// </summary>
	public virtual System.Collections.IEnumerator Rotation(UnityEngine.Transform thisTransform, UnityEngine.Vector3 degrees, Single time)
	{
		// The start rotation is captured once. Two rotations started on one transform therefore
		// both write every frame, each from its own start, until the older one finishes, and the
		// last to run in a frame sets the pose.
		UnityEngine.Quaternion startRotation = thisTransform.rotation;
		UnityEngine.Quaternion endRotation = UnityEngine.Quaternion.Euler(degrees);
		Single rate = (1f / time);
		Single t = 0;
		while (t < 1f)
		{
			// deltaTime is 0 while timeScale is 0, so after the game-over displays freeze time, a
			// running rotation stalls until time runs again.
			t += (UnityEngine.Time.deltaTime * rate);
			thisTransform.rotation = UnityEngine.Quaternion.Slerp(startRotation, endRotation, t);
			yield return null;
		}
	}

	/// <summary>
	/// This counts the game-over score text up or down to score_int one step per frame, starting
	/// from the static displayed_score. The wait of 0.5 s happens before timeScale is set to 0. The
	/// frame-by-frame steps still advance with timeScale at 0, because yield return null does not
	/// depend on scaled time. For example, with score 12 and displayed_score at 0, the text shows 0
	/// through 12 over 13 frames and then shows 12 again.
	/// </summary>
	public virtual System.Collections.IEnumerator DisplayScore()
	{
		// Only the first layout's losing pairs are tested here. For a score of exactly -1, this
		// writes the final text after 0.5 s, and the negative branch below also runs.
		if (blue_cylinder_fallen && yellow_cylinder_fallen || red_cylinder_fallen && green_cylinder_fallen)
		{
			if (score_int == -1)
			{
				StartCoroutine_Auto(Wait_For_Half_A_Second());
			}
		}
		// Both count loops first wait 0.5 s of scaled time, then step once per frame.
		if (score_int > 0)
		{
			yield return new UnityEngine.WaitForSeconds(0.5f);
			while (displayed_score <= score_int)
			{
				((UnityEngine.TextMesh)UnityEngine.GameObject.Find("Game Over Score(Clone)").GetComponent(typeof(UnityEngine.TextMesh))).text = ("Score : " + displayed_score);
				displayed_score++;
				// Setting timeScale to 0 freezes scaled time, so physics, deltaTime-driven
				// coroutines and every WaitForSeconds stop. This class never sets timeScale back
				// above 0.
				UnityEngine.Time.timeScale = 0;
				yield return null;
			}
			((UnityEngine.TextMesh)UnityEngine.GameObject.Find("Game Over Score(Clone)").GetComponent(typeof(UnityEngine.TextMesh))).text = ("Score : " + score_int);
		}
		// Example: score -3 with displayed_score at 0 shows 0, -1, -2, -3 over four frames, then
		// -3 again.
		if (score_int < 0)
		{
			yield return new UnityEngine.WaitForSeconds(0.5f);
			while (displayed_score >= score_int)
			{
				((UnityEngine.TextMesh)UnityEngine.GameObject.Find("Game Over Score(Clone)").GetComponent(typeof(UnityEngine.TextMesh))).text = ("Score : " + displayed_score);
				displayed_score--;
				UnityEngine.Time.timeScale = 0;
				yield return null;
			}
			((UnityEngine.TextMesh)UnityEngine.GameObject.Find("Game Over Score(Clone)").GetComponent(typeof(UnityEngine.TextMesh))).text = ("Score : " + score_int);
		}
		// A score of 0 is written at once, with no wait and no change to timeScale.
		if (score_int == 0)
		{
			((UnityEngine.TextMesh)UnityEngine.GameObject.Find("Game Over Score(Clone)").GetComponent(typeof(UnityEngine.TextMesh))).text = ("Score : " + score_int);
		}
	}

	/// <summary>
	/// Saves the time statistics under the keys of each difficulty flag that is true, then counts
	/// the elapsed-time text up to the final value.
	/// </summary>
	public virtual System.Collections.IEnumerator DisplayTimeElapsed()
	{
		// If this runs again after the guard is cleared, time keeps the value from the first run.
		if (calculate_time_elapsed)
		{
			time = (time_finish - time_start);
			calculate_time_elapsed = false;
		}
		// Each true difficulty flag gets the time added, so several true flags add it to several
		// totals.
		if (total_time_played)
		{
			if (Difficulty_Easy.easy)
			{
				UnityEngine.PlayerPrefs.SetFloat("total time played easy", (UnityEngine.PlayerPrefs.GetFloat("total time played easy", 0) + time));
			}
			if (Difficulty_Medium.medium)
			{
				UnityEngine.PlayerPrefs.SetFloat("total time played medium", (UnityEngine.PlayerPrefs.GetFloat("total time played medium", 0) + time));
			}
			if (Difficulty_Hard.hard)
			{
				UnityEngine.PlayerPrefs.SetFloat("total time played hard", (UnityEngine.PlayerPrefs.GetFloat("total time played hard", 0) + time));
			}
			total_time_played = false;
		}
		if (Difficulty_Easy.easy)
		{
			// A new longest time must be strictly greater than the stored one. The default of 0
			// means any positive first time is stored.
			if (!(time <= UnityEngine.PlayerPrefs.GetFloat("longest time played easy", 0)))
			{
				UnityEngine.PlayerPrefs.SetFloat("longest time played easy", time);
			}
		}
		if (Difficulty_Medium.medium)
		{
			if (!(time <= UnityEngine.PlayerPrefs.GetFloat("longest time played medium", 0)))
			{
				UnityEngine.PlayerPrefs.SetFloat("longest time played medium", time);
			}
		}
		if (Difficulty_Hard.hard)
		{
			if (!(time <= UnityEngine.PlayerPrefs.GetFloat("longest time played hard", 0)))
			{
				UnityEngine.PlayerPrefs.SetFloat("longest time played hard", time);
			}
		}
		yield return new UnityEngine.WaitForSeconds(0.5f);
		// The counter advances 5 seconds per frame using the static displayed_time, so a 42 s game
		// shows 0, 5, ..., 40 and then the exact final text below.
		while (displayed_time <= time)
		{
			((UnityEngine.TextMesh)UnityEngine.GameObject.Find("Time Elapsed(Clone)").GetComponent(typeof(UnityEngine.TextMesh))).text = ("Time Elapsed : " + (UnityEngine.Mathf.Round(displayed_time * 100) / 100));
			displayed_time += 5;
			// This freezes time the same way DisplayScore does. The loop keeps stepping because
			// yield return null does not depend on scaled time.
			UnityEngine.Time.timeScale = 0;
			yield return null;
		}
		// Values are rounded to two decimals with Mathf.Round(x * 100) / 100. Over 60 s the
		// minutes are split off: 125.456 s gives Floor(2.09) = 2 and 125.456 % 60 = 5.456, rounded
		// to 5.46, so the text reads "Time Elapsed : 2 min. 5.46 s". Exactly 60 s stays in
		// seconds.
		if (time <= 60)
		{
			((UnityEngine.TextMesh)UnityEngine.GameObject.Find("Time Elapsed(Clone)").GetComponent(typeof(UnityEngine.TextMesh))).text = ("Time Elapsed : " + (UnityEngine.Mathf.Round(time * 100) / 100) + " " + "s");
		}
		if (time > 60)
		{
			((UnityEngine.TextMesh)UnityEngine.GameObject.Find("Time Elapsed(Clone)").GetComponent(typeof(UnityEngine.TextMesh))).text = ("Time Elapsed : " + UnityEngine.Mathf.Floor(time / 60) + " " + "min." + " " + (UnityEngine.Mathf.Round((time % 60) * 100) / 100) + " " + "s");
		}
	}

	/// <summary>
	/// Started from Update only on the first losing frame of a game, because time_finish guards it.
	/// </summary>
	public virtual System.Collections.IEnumerator GameOver()
	{
		// The pause menu copies are destroyed in case the game ended while the menu was open. The
		// transparent plane goes back to x -100, undoing what the pause branch in Update did.
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Pause Menu(Clone)"));
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Play Button(Clone)"));
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Restart Button(Clone)"));
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Options Button(Clone)"));
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Exit Button(Clone)"));
		UnityEngine.Vector3 plane_position = UnityEngine.GameObject.Find("Transparent Plane").transform.position;
		plane_position.x = -100;
		UnityEngine.GameObject.Find("Transparent Plane").transform.position = plane_position;
		// A scaled wait of 1.5 s comes before the summary slides in. The ball clearing in Update
		// keeps running during the wait.
		yield return new UnityEngine.WaitForSeconds(1.5f);
		// Each summary copy is tweened over 0.5 s from where Start made it to its place on screen.
		// The check at the end waits for the plane's arrival at y 0.
		Movement(UnityEngine.GameObject.Find("Game Over Plane(Clone)"), new UnityEngine.Vector3(0, 0, 5), 0.5f);
		Movement(UnityEngine.GameObject.Find("Game Over(Clone)"), new UnityEngine.Vector3(0, 3.5f, 1), 0.5f);
		Movement(UnityEngine.GameObject.Find("Game Over Score(Clone)"), new UnityEngine.Vector3(-8, 2.3f, 1), 0.5f);
		Movement(UnityEngine.GameObject.Find("Time Elapsed(Clone)"), new UnityEngine.Vector3(-8, 0.9f, 1), 0.5f);
		Movement(UnityEngine.GameObject.Find("Game Over Exit Button(Clone)"), new UnityEngine.Vector3(-5, -2.3f, 1), 0.5f);
		Movement(UnityEngine.GameObject.Find("Play Again Button(Clone)"), new UnityEngine.Vector3(3.5f, -2.3f, 1), 0.5f);
		// A new high score counts only when strictly greater than highscore, which Main reads from
		// the current difficulty's key. The value is then stored under that key, and "send
		// highscore" is raised.
		if (score_int > highscore)
		{
			Movement(UnityEngine.GameObject.Find("New High Score(Clone)"), new UnityEngine.Vector3(-7, -22.5f, 0), 0.5f);
			highscore = score_int;
			UnityEngine.PlayerPrefs.SetInt("send highscore", 1);
			if (Difficulty_Easy.easy)
			{
				UnityEngine.PlayerPrefs.SetInt("highscore easy", highscore);
			}
			if (Difficulty_Medium.medium)
			{
				UnityEngine.PlayerPrefs.SetInt("highscore medium", highscore);
			}
			if (Difficulty_Hard.hard)
			{
				UnityEngine.PlayerPrefs.SetInt("highscore hard", highscore);
			}
			StartCoroutine_Auto(DisplayScore());
			StartCoroutine_Auto(DisplayTimeElapsed());
		}
		// Once the plane's 0.5 s tween has brought it to y 0, these displays start, unless the
		// branch above has already started them (DisplayTimeElapsed clears
		// calculate_time_elapsed as it starts).
		yield return new UnityEngine.WaitForSeconds(0.5f);
		// The plane test is an exact float match on y 0.
		if (calculate_time_elapsed && UnityEngine.GameObject.Find("Game Over Plane(Clone)").transform.position.y == 0)
		{
			StartCoroutine_Auto(DisplayScore());
			StartCoroutine_Auto(DisplayTimeElapsed());
		}
	}

	/// <summary>
	/// This waits one second and then, for one second, moves the transform toward the target by at
	/// most `speed` units per frame.
	/// </summary>
	public virtual System.Collections.IEnumerator Play_Movement(UnityEngine.Transform thisTransform, UnityEngine.Vector3 vector, Single speed)
	{
		// Because speed is per frame, the distance covered depends on frame rate: speed 0.5 at 60
		// fps moves up to about 30 units in that second.
		yield return new UnityEngine.WaitForSeconds(1);
		Single t = 0;
		while (t < 1f)
		{
			thisTransform.position = UnityEngine.Vector3.MoveTowards(thisTransform.position, vector, speed);
			t += UnityEngine.Time.deltaTime;
			yield return null;
		}
	}

	/// <summary>
	/// Clears the board. It drops the latest spawn, levels both small cuboids over 0.1 s, and
	/// destroys one copy of each ball kind found by name.
	/// </summary>
	public virtual System.Collections.IEnumerator Destroy_Balls()
	{
		UnityEngine.Object.Destroy(clone);
		StartCoroutine_Auto(Rotation(small_cuboid_1.transform, new UnityEngine.Vector3(0, 0, 0), 0.1f));
		StartCoroutine_Auto(Rotation(small_cuboid_2.transform, new UnityEngine.Vector3(0, 0, 0), 0.1f));
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Red Ball(Clone)"));
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Green Ball(Clone)"));
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Blue Ball(Clone)"));
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Yellow Ball(Clone)"));
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Red Ball(Clone)"));
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Green Ball(Clone)"));
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Blue Ball(Clone)"));
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Yellow Ball(Clone)"));
		// Update starts this every frame while destroy_balls is true, so the name lookups above
		// repeat every frame for this second and clear the remaining copies one per kind per
		// frame.
		yield return new UnityEngine.WaitForSeconds(1);
		destroy_balls = false;
	}

	/// <summary>
	/// Thin wrapper over iTween.MoveTo, which moves the object to the given world position over
	/// `time` seconds. GameOver and both cylinder-movement coroutines use it.
	/// </summary>
	public virtual void Movement(UnityEngine.GameObject gameobject, UnityEngine.Vector3 vector, Single time) {
		iTween.MoveTo(gameobject, vector, time);
	}

	/// <summary>
	/// Raises the background music volume by deltaTime each frame, about one volume unit per
	/// second, until it passes the saved "music volume" (0.75 if unset). The last value set is the
	/// first one above the target, about 0.77 at 60 fps for a target of 0.75. Example: a target of
	/// 0.5 takes about half a second.
	/// </summary>
	public virtual System.Collections.IEnumerator Background_Music_Fade_In()
	{
		Single t = 0;
		while (t <= UnityEngine.PlayerPrefs.GetFloat("music volume", 0.75f))
		{
			t += UnityEngine.Time.deltaTime;
			UnityEngine.GameObject.Find("Background Music").audio.volume = t;
			yield return null;
		}
	}

	/// <summary>
	/// After half a second, the final score text is written.
	/// </summary>
	public virtual System.Collections.IEnumerator Wait_For_Half_A_Second()
	{
		// The wait is in scaled time, so if timeScale reaches 0 first, the text is not written
		// until time runs again.
		yield return new UnityEngine.WaitForSeconds(0.5f);
		((UnityEngine.TextMesh)UnityEngine.GameObject.Find("Game Over Score(Clone)").GetComponent(typeof(UnityEngine.TextMesh))).text = ("Score : " + score_int);
	}

	/// <summary>
	/// Resets the red and green cylinders after a losing fall in the tutorial. After 1.5 s of
	/// scaled time it stops their Animation components, then tweens them to y -12 and their halos
	/// to y -10 over 1 s, keeping x and z.
	/// </summary>
	public virtual System.Collections.IEnumerator RedandGreen_Cylinders_Movement()
	{
		yield return new UnityEngine.WaitForSeconds(1.5f);
		red_cylinder.animation.Stop();
		green_cylinder.animation.Stop();
		Movement(red_cylinder, new UnityEngine.Vector3(red_cylinder.transform.position.x, -12, red_cylinder.transform.position.z), 1);
		Movement(red_cylinder_halo, new UnityEngine.Vector3(red_cylinder_halo.transform.position.x, -10, red_cylinder_halo.transform.position.z), 1);
		Movement(green_cylinder, new UnityEngine.Vector3(green_cylinder.transform.position.x, -12, green_cylinder.transform.position.z), 1);
		Movement(green_cylinder_halo, new UnityEngine.Vector3(green_cylinder_halo.transform.position.x, -10, green_cylinder_halo.transform.position.z), 1);
		// The flags are cleared as soon as the tweens start, not when they end, so Update stops
		// starting new resets from then on. Resets already queued each still repeat the stop and
		// the moves.
		red_cylinder_fallen = false;
		green_cylinder_fallen = false;
	}

	/// <summary>
	/// Same steps as RedandGreen_Cylinders_Movement, applied to blue and yellow, the other losing
	/// pair of the first layout.
	/// </summary>
	public virtual System.Collections.IEnumerator BlueandYellow_Cylinders_Movement()
	{
		yield return new UnityEngine.WaitForSeconds(1.5f);
		blue_cylinder.animation.Stop();
		yellow_cylinder.animation.Stop();
		Movement(blue_cylinder, new UnityEngine.Vector3(blue_cylinder.transform.position.x, -12, blue_cylinder.transform.position.z), 1);
		Movement(blue_cylinder_halo, new UnityEngine.Vector3(blue_cylinder_halo.transform.position.x, -10, blue_cylinder_halo.transform.position.z), 1);
		Movement(yellow_cylinder, new UnityEngine.Vector3(yellow_cylinder.transform.position.x, -12, yellow_cylinder.transform.position.z), 1);
		Movement(yellow_cylinder_halo, new UnityEngine.Vector3(yellow_cylinder_halo.transform.position.x, -10, yellow_cylinder_halo.transform.position.z), 1);
		blue_cylinder_fallen = false;
		yellow_cylinder_fallen = false;
	}

	/// <summary>
	/// Binds scene objects by name and resets this round's shared state. Instance fields set in the
	/// Inspector are overwritten here with Find results, which are null for any name missing from
	/// the scene.
	/// </summary>
	public virtual void Main()
	{
		red_cylinder = UnityEngine.GameObject.Find("Red Cylinder");
		green_cylinder = UnityEngine.GameObject.Find("Green Cylinder");
		blue_cylinder = UnityEngine.GameObject.Find("Blue Cylinder");
		yellow_cylinder = UnityEngine.GameObject.Find("Yellow Cylinder");
		crane = UnityEngine.GameObject.Find("Crane");
		big_cuboid = UnityEngine.GameObject.Find("Big Cuboid");
		small_cuboid_1 = UnityEngine.GameObject.Find("Small Cuboid 1");
		small_cuboid_2 = UnityEngine.GameObject.Find("Small Cuboid 2");
		red_ball = UnityEngine.GameObject.Find("Red Ball");
		glowing_red_ball = UnityEngine.GameObject.Find("Glowing Red Ball");
		green_ball = UnityEngine.GameObject.Find("Green Ball");
		glowing_green_ball = UnityEngine.GameObject.Find("Glowing Green Ball");
		blue_ball = UnityEngine.GameObject.Find("Blue Ball");
		glowing_blue_ball = UnityEngine.GameObject.Find("Glowing Blue Ball");
		yellow_ball = UnityEngine.GameObject.Find("Yellow Ball");
		glowing_yellow_ball = UnityEngine.GameObject.Find("Glowing Yellow Ball");
		score = ((UnityEngine.TextMesh)UnityEngine.GameObject.Find("Score").GetComponent(typeof(UnityEngine.TextMesh)));
		// Four plain templates come first, then four glowing ones, and each is equally likely
		// while present. After red falls, six remain and each is picked with a chance of 1/6.
		balls = new UnityEngine.GameObject[] { red_ball, green_ball, blue_ball, yellow_ball, glowing_red_ball, glowing_green_ball, glowing_blue_ball, glowing_yellow_ball };
		// All four cylinders count as standing, so the spawner starts in its branch for play
		// before any fall.
		red_cylinder_fallen = false;
		green_cylinder_fallen = false;
		blue_cylinder_fallen = false;
		yellow_cylinder_fallen = false;
		two_cylinders = false;
		three_cylinders = false;
		// The score to beat is the saved high score of the difficulty being played, read as Awake
		// reads the difficulty; if several are set, the later one wins, as in Start.
		highscore = UnityEngine.PlayerPrefs.GetInt(UnityEngine.PlayerPrefs.GetInt("difficulty hard") == 1 ? "highscore hard" : UnityEngine.PlayerPrefs.GetInt("difficulty medium", 1) == 1 ? "highscore medium" : "highscore easy");
		red_cylinder_halo = UnityEngine.GameObject.Find("Red Cylinder Halo");
		green_cylinder_halo = UnityEngine.GameObject.Find("Green Cylinder Halo");
		blue_cylinder_halo = UnityEngine.GameObject.Find("Blue Cylinder Halo");
		yellow_cylinder_halo = UnityEngine.GameObject.Find("Yellow Cylinder Halo");
		score_text = UnityEngine.GameObject.Find("Score Text");
		// The first layout is assumed until the spawner's end-of-pass check matches another.
		first_formation = true;
		second_formation = false;
		third_formation = false;
		fourth_formation = false;
		fifth_formation = false;
		destroy_balls = false;
		mute_sound_effects = false;
		mute_background_music = false;
		green_button = UnityEngine.GameObject.Find("Green Button");
		blue_button = UnityEngine.GameObject.Find("Blue Button");
		music_on = UnityEngine.GameObject.Find("Music On");
		music_off = UnityEngine.GameObject.Find("Music Off");
		mute = UnityEngine.GameObject.Find("Mute");
		unmute = UnityEngine.GameObject.Find("Unmute");
		slash = UnityEngine.GameObject.Find("Slash");
		pause_button_clicked = false;
		big_cuboid_moving_fast_1 = false;
		big_cuboid_moving_fast_2 = false;
		// Both one-shot guards are armed for this round's game-over statistics.
		total_time_played = true;
		calculate_time_elapsed = true;
	}
}
