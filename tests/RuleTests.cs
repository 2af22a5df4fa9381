/*
 * Puts the cylinders straight into each of the five formations and sets Play's static fields
 * (fallen flags, score, formation flags, time_finish) by hand, to check the scoring, knock-over,
 * game-over, spawn-timing and saving rules case by case. Formation and Stand put the board in a
 * known state before each case. Over and mouths give the cylinder that a ball dropped at a mouth
 * should land in. PlayTests also reads formation_x and Fallen.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests
{
	/// <summary>
	/// The x of the red, green, blue and yellow cylinders in the first to fifth formations.
	/// </summary>
	public static readonly float[][] formation_x = { new float[] { -12, -5, 5, 12 }, new float[] { -12, 5, -5, 12 }, new float[] { 12, -5, 5, -12 }, new float[] { 5, -5, -12, 12 }, new float[] { -12, 12, 5, -5 } };

	static readonly string[] colours = { "Red", "Green", "Blue", "Yellow" };

	// A point in each cylinder's mouth, from the left: (-16,-10), (-8,-2), (-2,8.5), (10,16).
	static readonly float[] mouths = { -13, -5, 3, 13 };

	/// <summary>
	/// Puts each cylinder at the formation's x, y -12, z 11, and sets exactly one of the five
	/// formation flags to match.
	/// </summary>
	static void Formation(Launch game, int formation)
	{
		for (int c = 0; c < 4; c++)
			GameObject.Find(colours[c] + " Cylinder").transform.position = new Vector3(formation_x[formation][c], -12, 11);
		Play.first_formation = formation == 0;
		Play.second_formation = formation == 1;
		Play.third_formation = formation == 2;
		Play.fourth_formation = formation == 3;
		Play.fifth_formation = formation == 4;
	}

	static void Stand()
	{
		// Only the flags are cleared, so every case starts with all four cylinders counted as
		// standing.
		Play.red_cylinder_fallen = Play.green_cylinder_fallen = Play.blue_cylinder_fallen = Play.yellow_cylinder_fallen = false;
	}

	public static bool[] Fallen()
	{
		return new[] { Play.red_cylinder_fallen, Play.green_cylinder_fallen, Play.blue_cylinder_fallen, Play.yellow_cylinder_fallen };
	}

	/// <summary>
	/// The colour whose cylinder stands over a mouth in a formation.
	/// </summary>
	static int Over(int formation, int mouth)
	{
		// A cylinder is over a mouth when its x is within 3.5 of the mouth point. Formation 1,
		// mouth 1 (-5) gives green; formation 3, mouth 0 (-13) gives yellow at -12. Every row
		// holds -12, -5, 5 and 12, so each mouth finds exactly one cylinder.
		return System.Array.FindIndex(formation_x[formation], x => x > mouths[mouth] - 3.5f && x < mouths[mouth] + 3.5f);
	}

	[Fact]
	public void EveryBallScoresInItsOwnCylinderAndKnocksOverAnyOtherInEveryFormation()
	{
		Launch game = Launch.Playing();
		// 5 formations × plain and glowing × 4 colours × 4 mouths make 160 cases, each with the
		// flags and score reset.
		for (int formation = 0; formation < 5; formation++)
		{
			Formation(game, formation);
			foreach (string glow in new[] { "", "Glowing " })
				for (int colour = 0; colour < 4; colour++)
					for (int mouth = 0; mouth < 4; mouth++)
					{
						Stand();
						Play.score_int = 0;
						GameObject ball = game.Place(glow + colours[colour] + " Ball", mouths[mouth], -8.25f);
						string shown = game.Run("wait 0.02");
						int over = Over(formation, mouth);
						string where = glow + colours[colour] + " ball over the " + colours[over] + " cylinder in formation " + (formation + 1);
						// Its own colour must play the halo animation and score 1 or 2. Any other
						// colour must play that cylinder's falling animation, score nothing and
						// set only that cylinder's fallen flag.
						Assert.True(shown.Contains(colours[over] + (over == colour ? " Cylinder Halo: " + colours[over] + " Cylinder Halo Animation" : " Cylinder: " + colours[over] + " Cylinder Falling Animation")), where);
						Assert.True((over == colour ? (glow == "" ? 1 : 2) : 0) == Play.score_int, where);
						Assert.True(Enumerable.Range(0, 4).Select(c => c == over && c != colour).SequenceEqual(Fallen()), where);
						// Moved to y -100 first, because Destroy only takes effect at the end of
						// the frame.
						ball.transform.position = new Vector3(0, -100, 11);
						UnityEngine.Object.Destroy(ball);
					}
		}
	}

	[Fact]
	public void OnlyTwoCylindersOnTheSameSideEndTheGameInEveryFormation()
	{
		Launch game = Launch.Playing();
		Play play = GameObject.Find("Game").GetComponent<Play>();
		for (int formation = 0; formation < 5; formation++)
		{
			Formation(game, formation);
			for (int a = 0; a < 4; a++)
				for (int b = a + 1; b < 4; b++)
				{
					Stand();
					// Exactly the pair (a, b) is set. Since a < b, red can only be a and yellow
					// only b, giving 6 pairs per formation.
					Play.red_cylinder_fallen = a == 0;
					Play.green_cylinder_fallen = a == 1 || b == 1;
					Play.blue_cylinder_fallen = a == 2 || b == 2;
					Play.yellow_cylinder_fallen = b == 3;
					// time_finish is zeroed before one frame, so a non-zero value afterwards means
					// the game ended.
					play.time_finish = 0;
					Engine.Frame();
					// Sides come from the sign of x. In formation 1, red (-12) and green (-5) must
					// end the game; red and blue (5) must not.
					bool same_side = formation_x[formation][a] < 0 == formation_x[formation][b] < 0;
					Assert.True(same_side == (play.time_finish != 0), colours[a] + " and " + colours[b] + " down in formation " + (formation + 1));
				}
		}
	}

	[Fact]
	public void BallsComeEveryDifficultyTimePlusTheScoreTier()
	{
		// Each row gives saved difficulty prefs, starting score, expected gap and whether red is
		// down. Easy, medium and hard at score 0 expect 5, 4 and 3 s. Medium at 20, 40 and 60
		// expects 3, 2.5 and 2. Red down at 60 expects 2.5.
		var cases = new[]
		{
			("difficulty easy=1; difficulty medium=0", 0, 5f, false),
			("", 0, 4f, false),
			("difficulty medium=0; difficulty hard=1", 0, 3f, false),
			("", 20, 3f, false),
			("", 40, 2.5f, false),
			("", 60, 2f, false),
			("", 60, 2.5f, true),
		};
		foreach (var (difficulty, score, seconds, one_down) in cases)
		{
			Launch game = Launch.Playing(difficulty);
			Play.score_int = score;
			Play.red_cylinder_fallen = one_down;
			game.NextBall();
			game.NextBall();
			// Two balls are taken first; the next two gaps must each be within 0.02 s of the
			// expected seconds.
			for (int gap = 0; gap < 2; gap++)
			{
				float spawned = Time.time;
				game.NextBall();
				Assert.True(System.Math.Abs(Time.time - spawned - seconds) < 0.02f, difficulty + " with a score of " + score + (one_down ? ", one cylinder down" : ""));
			}
		}
	}

	[Fact]
	public void AGameOverSavesTheTimesAndAHigherScoreUnderItsOwnDifficulty()
	{
		// Easy's 4 beats its saved 3; medium's 3 is below its saved 5; hard's 2 has no saved high
		// score to beat. Other difficulties' saved values are included to check they stay
		// untouched.
		var cases = new[]
		{
			("easy", "difficulty easy=1; difficulty medium=0; highscore easy=3; highscore medium=50; longest time played easy=1000; total time played easy=10", 4, true),
			("medium", "highscore medium=5; highscore easy=1", 3, false),
			("hard", "difficulty medium=0; difficulty hard=1; highscore medium=9", 2, true),
		};
		foreach (var (difficulty, saved, score, higher) in cases)
		{
			Launch game = Launch.Playing(saved);
			float total = PlayerPrefs.GetFloat("total time played " + difficulty);
			float longest = PlayerPrefs.GetFloat("longest time played " + difficulty);
			int high = PlayerPrefs.GetInt("highscore " + difficulty);
			// Takes the other difficulties' high scores and total times as one string, before and
			// after, to show only this difficulty's prefs change.
			Func<string> others_saved = () => string.Join(";", new[] { "easy", "medium", "hard" }.Where(d => d != difficulty).Select(d => PlayerPrefs.GetInt("highscore " + d) + " " + PlayerPrefs.GetFloat("total time played " + d)));
			string others = others_saved();
			Play.score_int = score;
			// Red and green are on the same side in the first formation, so this ends the game.
			// fell records when.
			Play.red_cylinder_fallen = Play.green_cylinder_fallen = true;
			float fell = Time.timeSinceLevelLoad;
			game.Run("wait 4");
			float time = GameObject.Find("Game").GetComponent<Play>().time;
			// The game time must match the span from Play.time_start to the fall, to one decimal
			// place.
			Assert.Equal(fell - Play.time_start, time, 1);
			Assert.Equal(total + time, PlayerPrefs.GetFloat("total time played " + difficulty), 3);
			Assert.Equal(System.Math.Max(longest, time), PlayerPrefs.GetFloat("longest time played " + difficulty), 3);
			Assert.Equal(higher ? score : high, PlayerPrefs.GetInt("highscore " + difficulty));
			// The New High Score piece must be at y -22.5 exactly when the score is higher.
			Assert.Equal(higher, game.Where("New High Score(Clone)").y == -22.5f);
			Assert.Equal(others, others_saved());
		}
	}
}
