using System.Collections;
using UnityEngine;

/// <summary>
/// The surprises the tutorial warns of: every 30 seconds of play, once the balls have left
/// formations_boolean false, a 3-2-1 countdown runs and the cylinders and their halos move into
/// another of the five formations, which Play reads back from their x positions. Once two
/// cylinders are down (Play.two_cylinders), no change starts: Play's spawn loop only goes on in
/// the formation they fell in.
/// </summary>
[System.Serializable]
public class Formations : MonoBehaviour
{
	/// <summary>
	/// Written by every ball each frame: true while the ball is above y = -4.
	/// </summary>
	[System.NonSerialized]
	public static bool formations_boolean;

	GameObject[] cylinders;
	GameObject[] halos;

	// The x of the red, green, blue and yellow cylinders in the first to fifth formations, as
	// Play.Start reads them.
	float[,] formation_x = { { -12, -5, 5, 12 }, { -12, 5, -5, 12 }, { 12, -5, 5, -12 }, { 5, -5, -12, 12 }, { -12, 12, 5, -5 } };

	float time_played;
	bool changing;

	void Update ()
	{
		// The time counts only while a game is on: play started, no pause menu, and the
		// game-over plane clone still parked at y = 20. It starts again with every new game, which
		// also ends a countdown that a game over froze; the restart takes its digits away.
		if (!Play.play)
		{
			if (changing)
				StopAllCoroutines();
			changing = false;
			time_played = 0;
			return;
		}
		GameObject game_over_plane = GameObject.Find("Game Over Plane(Clone)");
		if (changing || GameObject.Find("Pause Menu(Clone)") || !game_over_plane || game_over_plane.transform.position.y != 20)
			return;
		time_played += Time.deltaTime;
		if (time_played >= 30 && !formations_boolean && !Play.two_cylinders)
		{
			time_played = 0;
			StartCoroutine(Change_Formation());
		}
	}

	/// <summary>
	/// The 3-2-1 countdown as Play's others run it, then the move.
	/// </summary>
	IEnumerator Change_Formation ()
	{
		changing = true;
		Instantiate(GameObject.Find("1"));
		Instantiate(GameObject.Find("2"));
		Instantiate(GameObject.Find("3"));
		for (int digit = 3; digit > 0; digit--)
		{
			GameObject.Find(digit + "(Clone)").animation.Play();
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("Countdown Beep").audio.Play();
			yield return new WaitForSeconds(0.5f);
			Destroy(GameObject.Find(digit + "(Clone)"));
		}
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Countdown Finish Beep").audio.Play();
		changing = false;
		// Another formation than the one in force, each of the other four as likely.
		int current = Play.second_formation ? 1 : Play.third_formation ? 2 : Play.fourth_formation ? 3 : Play.fifth_formation ? 4 : 0;
		int next = Random.Range(0, 4);
		if (next >= current)
			next++;
		for (int i = 0; i < 4; i++)
		{
			iTween.MoveTo(cylinders[i], new Vector3(formation_x[next, i], -12, cylinders[i].transform.position.z), 1);
			iTween.MoveTo(halos[i], new Vector3(formation_x[next, i], -10, halos[i].transform.position.z), 1);
		}
	}

	void Main ()
	{
		cylinders = new GameObject[] { GameObject.Find("Red Cylinder"), GameObject.Find("Green Cylinder"), GameObject.Find("Blue Cylinder"), GameObject.Find("Yellow Cylinder") };
		halos = new GameObject[] { GameObject.Find("Red Cylinder Halo"), GameObject.Find("Green Cylinder Halo"), GameObject.Find("Blue Cylinder Halo"), GameObject.Find("Yellow Cylinder Halo") };
	}
}
