/*
 * Draws the "Easy" difficulty toggle on the options screen and keeps the static easy flag in step
 * with the "difficulty easy" PlayerPrefs key, which Start loads. Turning it on clears the medium
 * and hard flags and their keys; turning it off clears only easy, so all three can be off.
 */
using UnityEngine;

[System.Serializable]
public class Difficulty_Easy : MonoBehaviour
{
	public GUISkin gui_skin;
	public Texture toggle_false;
	public Texture toggle_true;

	[System.NonSerialized]
	public static bool easy;

	public void Main ()
	{
		easy = false;
	}

	public void Start ()
	{
		if (PlayerPrefs.GetInt("difficulty easy", 0) == 0)
		{
			easy = false;
		}
			
		else
		{
			easy = true;
		}
	}

	public void Update ()
	{
		
	}

	public void OnGUI ()
	{
		// Drawn only while options are open and the Big Cuboid is not at y = 1, the height it is
		// tweened to when a round restarts.
		if (Menu.options == true)
		{
			if (GameObject.Find("Big Cuboid").transform.position.y != 1)
			{
				GUI.depth = 0;
				GUI.skin = gui_skin;
				// Sizes follow the screen; at a height of 1080 the title font is 1080 / 14 = 77 by
				// integer division.
				gui_skin.label.fixedWidth = Screen.width / 2;
				gui_skin.label.fixedHeight = Screen.height / 10;
				gui_skin.label.fontSize = (Screen.height / 14);
				GUI.Label(new Rect(Screen.width / 1.35f, Screen.height / 12, 1000, 500), "Difficulty");
				
				gui_skin.label.fontSize = (Screen.height / 15);
				GUI.Label(new Rect(Screen.width / 1.325f, Screen.height / 4.575f, 1000, 500), "Easy");
		
				if (easy == false)
				{
					gui_skin.button.normal.background = (Texture2D)toggle_false;
					gui_skin.button.hover.background = (Texture2D)toggle_false;
					gui_skin.button.active.background = (Texture2D)toggle_false;
				}	
				if ((easy == false) && (GUI.Button(new Rect(Screen.width / 1.5f, Screen.height / 5,
				    Screen.width / 13, Screen.height / 8), " ")))
				{
					easy = true;
					PlayerPrefs.SetInt("difficulty easy", 1);
					PlayerPrefs.SetInt("difficulty medium", 0);
					PlayerPrefs.SetInt("difficulty hard", 0);
					Difficulty_Medium.medium = false;
					Difficulty_Hard.hard = false;
				}
					
				if ((easy == true) && (GUI.Button(new Rect(Screen.width / 1.5f, Screen.height / 5,
				    Screen.width / 13, Screen.height / 8), " ")))
				{
					easy = false;
					PlayerPrefs.SetInt("difficulty easy", 0);
				}
					
				// These textures are set after the buttons, so the on texture shows from the next
				// OnGUI pass and stays on the shared skin until easy is false again.
				if (easy == true)
				{
					gui_skin.button.normal.background = (Texture2D)toggle_true;
					gui_skin.button.hover.background = (Texture2D)toggle_true;
					gui_skin.button.active.background = (Texture2D)toggle_true;
				}
			}
		}
	}
}
