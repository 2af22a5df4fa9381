using UnityEngine;

/// <summary>
/// Draws the leaderboard button only while Menu.statistics is true. A click only sets the "show
/// leaderboard" preference to 1, and whatever reads that preference shows the leaderboard.
/// </summary>
[System.Serializable]

public class Leaderboard_Button : MonoBehaviour {
	
	//Declare a variable holding a GUI skin called gui_skin.
	public GUISkin gui_skin;
	//Declare a variable holding a texture called leaderboard_button.
	public Texture leaderboard_button;

	// Use this for initialization (just before the first frame update).
	void Start () {
	}
	
	// Update is called once per frame.
	void Update () {
	}
	
	//Show GUI stuff.
	void OnGUI () {
		//If Menu's statistics.
		if (Menu.statistics)
		{
			//Say GUI will be drawn immediately.
			GUI.depth = 0;
			//Call the GUI_Skin variable gui_skin.
			GUI.skin = gui_skin;
			//Call leaderboard_button in all button states (so that all of them will be the same).
			gui_skin.button.normal.background = (Texture2D)leaderboard_button;
			// The cast only succeeds when leaderboard_button is a Texture2D.
			gui_skin.button.active.background = (Texture2D)leaderboard_button;
			// This changes the shared gui_skin asset itself, so every other control drawn with
			// this skin gets the same button background.
			gui_skin.button.hover.background = (Texture2D)leaderboard_button;
			//Make Buttons that are clickable.
			if (GUI.Button (new Rect (Screen.width / 80, Screen.height / 1.325f, Screen.width / 2.55f, Screen.height / 9), "")) 
			{
				//Ask for the leaderboard to be shown.
				PlayerPrefs.SetInt ("show leaderboard", 1);
			}
		}
	}
}
