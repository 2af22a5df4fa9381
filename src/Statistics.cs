/*
 * Draws a statistics screen with Unity's immediate-mode GUI while the static Menu.statistics flag
 * is set. It shows stored high scores, longest and total play times and game counts per
 * difficulty, all read from PlayerPrefs. Every position and size is a fraction of Screen.width or
 * Screen.height, so the layout scales with resolution. The shared gui_skin label style is changed
 * before each group of labels, and each GUI.Label uses whatever width, height, font size and style
 * were set last. Pressing Escape clears the flag, stores the background music's playback position
 * in a static field, sets a PlayerPrefs marker and loads "Play Scene".
 */
using UnityEngine;

[System.Serializable]
public class Statistics : MonoBehaviour
{

	public GUISkin gui_skin;
	[System.NonSerialized]
	static public float background_music_time = 0;
	/// <summary>
	/// Thin stretched copies of these two textures draw the table's grid lines.
	/// </summary>
	public Texture white_line_vertical;
	public Texture white_line_horizontal;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			
	}
	
	
	/// <summary>
	/// Unity can call OnGUI several times per frame, once per GUI event, and the whole screen is
	/// redrawn on every call; nothing is drawn while Menu.statistics is false.
	/// </summary>
	void OnGUI (){
		
		
			
		if (Menu.statistics) {
			
			// The music time is read and stored before the scene load is requested, and the
			// PlayerPrefs value 1 marks this restart for code that runs after the load.
			if (Input.GetKeyDown(KeyCode.Escape)){
				Menu.statistics = false;
				Statistics.background_music_time = GameObject.Find("Background Music").audio.time;
				PlayerPrefs.SetInt("is the application restarting from statistics?", 1);
				Application.LoadLevel("Play Scene");
			}
		
		GUI.skin = gui_skin;
		
		// These style fields live on the skin object itself, so every later label keeps these
		// values until the next block overwrites them.
		gui_skin.label.fixedWidth = Screen.width/2;
		gui_skin.label.fixedHeight = Screen.height/6;
		// Screen.height is an int, so this is integer division: a 720 px tall screen gives a font
		// size of 720/8 = 90.
		gui_skin.label.fontSize = Screen.height/8;
		gui_skin.label.fontStyle = FontStyle.BoldAndItalic;
		GUI.Label(new Rect(Screen.width/80, Screen.height/10, 1000, 500), "STATS");
		// Drawing underscores in the same rect as "STATS" puts an underline beneath the title.
		GUI.Label(new Rect(Screen.width/80, Screen.height/10, 1000, 500), "______");
		
		// Main divider at width/1.55 (about 826 px on a 1280 px screen), running the full height
		// and splitting the left "Single Play" table from the right "Lifetime" table; its
		// thickness 1280/200 = 6 px comes from integer division.
		GUI.DrawTexture(new Rect(Screen.width/1.55f, 0, Screen.width/200, Screen.height), white_line_vertical, ScaleMode.StretchToFill);
		
		// Separates the row titles from the three difficulty columns and stops at height/1.58,
		// above the lower rows.
		GUI.DrawTexture(new Rect(Screen.width/3.4f, 0, Screen.width/200, Screen.height/1.58f), white_line_vertical, ScaleMode.StretchToFill);
		
		GUI.DrawTexture(new Rect(Screen.width/2.45f, Screen.height/5.5f, Screen.width/300, Screen.height/2.25f), white_line_vertical, ScaleMode.StretchToFill);

		GUI.DrawTexture(new Rect(Screen.width/1.85f, Screen.height/5.5f, Screen.width/300, Screen.height/2.25f), white_line_vertical, ScaleMode.StretchToFill);
		
		// Column separators for the right table, starting at height/1.85, level with its
		// Easy/Medium/Hard headers.
		GUI.DrawTexture(new Rect(Screen.width/1.31f, Screen.height/1.85f, Screen.width/300, Screen.height), white_line_vertical, ScaleMode.StretchToFill);

		GUI.DrawTexture(new Rect(Screen.width/1.12f, Screen.height/1.85f, Screen.width/300, Screen.height), white_line_vertical, ScaleMode.StretchToFill);
		
		GUI.DrawTexture(new Rect(Screen.width/2.45f, Screen.height/1.6f, Screen.width/200, Screen.height), white_line_vertical, ScaleMode.StretchToFill);

		
		
		
		// Starts at width/3.4 with width width/2.85, so it ends at about 0.294 + 0.351 = 0.645 of
		// the screen, meeting the main divider at 1/1.55.
		GUI.DrawTexture(new Rect(Screen.width/3.4f, Screen.height/5.5f, Screen.width/2.85f, Screen.height/120), white_line_horizontal, ScaleMode.StretchToFill);
		
		// These three lines span from the left edge to the main divider and separate the left
		// table's rows.
		GUI.DrawTexture(new Rect(0, Screen.height/3.3f, Screen.width/1.55f, Screen.height/120), white_line_horizontal, ScaleMode.StretchToFill);

		GUI.DrawTexture(new Rect(0, Screen.height/2.3f, Screen.width/1.55f, Screen.height/120), white_line_horizontal, ScaleMode.StretchToFill);
		
		GUI.DrawTexture(new Rect(0, Screen.height/1.6f, Screen.width/1.55f, Screen.height/120), white_line_horizontal, ScaleMode.StretchToFill);
		
		// These lines start at the main divider and are width/2 long, which carries them past the
		// right edge of the screen.
		GUI.DrawTexture(new Rect(Screen.width/1.55f, Screen.height/2.5f, Screen.width/2, Screen.height/120), white_line_horizontal, ScaleMode.StretchToFill);

		GUI.DrawTexture(new Rect(Screen.width/1.55f, Screen.height/1.85f, Screen.width/2, Screen.height/120), white_line_horizontal, ScaleMode.StretchToFill);
		
		GUI.DrawTexture(new Rect(Screen.width/1.55f, Screen.height/1.6f, Screen.width/2, Screen.height/120), white_line_horizontal, ScaleMode.StretchToFill);
		
		GUI.DrawTexture(new Rect(Screen.width/2.45f, Screen.height/1.3f, Screen.width/1.55f, Screen.height/120), white_line_horizontal, ScaleMode.StretchToFill);
		
		
		
		
		
		// Column headers: the first three sit in the left table at height/4.7, the next three in
		// the right table at height/1.84.
		gui_skin.label.fixedWidth = Screen.width/3;
		gui_skin.label.fixedHeight = Screen.height/6;
		gui_skin.label.fontSize = Screen.height/18;
		gui_skin.label.fontStyle = FontStyle.Normal;
		GUI.Label(new Rect(Screen.width/3.2f, Screen.height/4.7f, 1000, 500), "Easy");
		GUI.Label(new Rect(Screen.width/2.425f, Screen.height/4.7f, 1000, 500), "Medium");
		GUI.Label(new Rect(Screen.width/1.805f, Screen.height/4.7f, 1000, 500), "Hard");
		
		GUI.Label(new Rect(Screen.width/1.5f, Screen.height/1.84f, 1000, 500), "Easy");
		GUI.Label(new Rect(Screen.width/1.305f, Screen.height/1.84f, 1000, 500), "Medium");
		GUI.Label(new Rect(Screen.width/1.1f, Screen.height/1.84f, 1000, 500), "Hard");
		
		
		
		// Larger bold section titles for the two tables.
		gui_skin.label.fixedWidth = Screen.width/3;
		gui_skin.label.fixedHeight = Screen.height/6;
		gui_skin.label.fontSize = Screen.height/12;
		gui_skin.label.fontStyle = FontStyle.Bold;
		GUI.Label(new Rect(Screen.width/2.9f, Screen.height/20, 1000, 500), "Single Play");
		GUI.Label(new Rect(Screen.width/1.35f, Screen.height/2.375f, 1000, 500), "Lifetime");



		
		
		gui_skin.label.fixedWidth = Screen.width/2;
		gui_skin.label.fixedHeight = Screen.height/9;
		gui_skin.label.fontSize = Screen.height/15;
		gui_skin.label.fontStyle = FontStyle.Bold;
		GUI.Label(new Rect(Screen.width/60, Screen.height/3, 1000, 500), "Highest Score");



		
		gui_skin.label.fontSize = Screen.height/19;
		gui_skin.label.fontStyle = FontStyle.Normal;
		// Concatenating with "" turns the int into text; PlayerPrefs.GetInt returns 0 for a
		// missing key, so a difficulty with no stored score shows "0".
		GUI.Label(new Rect(Screen.width/3.3f, Screen.height/3, 1000, 500), "" +
			PlayerPrefs.GetInt("highscore easy"));
		
		gui_skin.label.fontSize = Screen.height/19;
		gui_skin.label.fontStyle = FontStyle.Normal;
		GUI.Label(new Rect(Screen.width/2.4f, Screen.height/3, 1000, 500), "" +
			PlayerPrefs.GetInt("highscore medium"));
		
		gui_skin.label.fontSize = Screen.height/19;
		gui_skin.label.fontStyle = FontStyle.Normal;
		GUI.Label(new Rect(Screen.width/1.83f, Screen.height/3, 1000, 500), "" +
			PlayerPrefs.GetInt("highscore hard"));
		
		
		
		
		// Screen.width/1 makes the label as wide as the screen; this two-word title is drawn as
		// two labels, one per line.
		gui_skin.label.fixedWidth = Screen.width/1;
		gui_skin.label.fixedHeight = Screen.height/9;
		gui_skin.label.fontSize = Screen.height/15;
		gui_skin.label.fontStyle = FontStyle.Bold;
		GUI.Label(new Rect(Screen.width/50, Screen.height/2.2f, 1000, 500), "Longest Time");
		GUI.Label(new Rect(Screen.width/13, Screen.height/1.9f, 1000, 500), "Played");
		
		
		
		gui_skin.label.fontSize = Screen.height/19;
		// The taller fixed height makes room for the times drawn below, which can take up to three
		// lines.
		gui_skin.label.fixedHeight = Screen.height/7;
		gui_skin.label.fontStyle = FontStyle.Normal;
		// Each stored time is a float number of seconds, formatted by range: up to 60 shows
		// seconds, above 60 up to 3600 shows minutes and seconds, above 3600 shows hours, minutes
		// and seconds. The ranges do not overlap, so exactly one label is drawn. For example,
		// 125.456 gives floor(125.456/60) = 2 min and round(5.456*100)/100 = 5.46 s.
		if (PlayerPrefs.GetFloat("longest time played easy") > 60 && PlayerPrefs.GetFloat("longest time played easy") <= 3600){
		GUI.Label(new Rect(Screen.width/3.3f, Screen.height/2.3f, 1000, 500), "" +
			Mathf.Floor(PlayerPrefs.GetFloat("longest time played easy") / 60) +
				" " + "min." + "\n" + Mathf.Round(PlayerPrefs.GetFloat("longest time played easy")%60 *100)/100 +
				" " + "s");
		}
		// A missing key reads as 0 and lands in this branch, showing "0 s".
		if (PlayerPrefs.GetFloat("longest time played easy") <= 60){
		GUI.Label(new Rect(Screen.width/3.3f, Screen.height/2.3f, 1000, 500), "" +
			Mathf.Round(PlayerPrefs.GetFloat("longest time played easy")*100)/100 +
				" " + "s");
		}
		// The minutes branch above stops at 3600, so a value above it is drawn here alone.
		if (PlayerPrefs.GetFloat("longest time played easy") > 3600){
		// For 3725.5: floor(3725.5/3600) = 1 hr, floor(125.5/60) = 2 min, 3725.5 % 60 = 5.5 s,
		// giving "1 hrs.\n2 min.\n5.5 s".
		GUI.Label(new Rect(Screen.width/3.3f, Screen.height/2.3f, 1000, 500), "" +
			Mathf.Floor(PlayerPrefs.GetFloat("longest time played easy") / 3600) +
				" " + "hrs." + "\n" + Mathf.Floor(PlayerPrefs.GetFloat("longest time played easy")%3600 / 60) +
				" " + "min." + "\n" + Mathf.Round(PlayerPrefs.GetFloat("longest time played easy")%60 *100)/100 +
				" " + "s");
		}
			
		// The same three-range formatting for medium, drawn in the middle column at width/2.4.
		if (PlayerPrefs.GetFloat("longest time played medium") > 60 && PlayerPrefs.GetFloat("longest time played medium") <= 3600){
		GUI.Label(new Rect(Screen.width/2.4f, Screen.height/2.3f, 1000, 500), "" +
			Mathf.Floor(PlayerPrefs.GetFloat("longest time played medium") / 60) +
				" " + "min." + "\n" + Mathf.Round(PlayerPrefs.GetFloat("longest time played medium")%60 *100)/100 +
				" " + "s");
		}
			if (PlayerPrefs.GetFloat("longest time played medium") <= 60){
		GUI.Label(new Rect(Screen.width/2.4f, Screen.height/2.3f, 1000, 500), "" +
			Mathf.Round(PlayerPrefs.GetFloat("longest time played medium")*100)/100 +
				" " + "s");
		}
			if (PlayerPrefs.GetFloat("longest time played medium") > 3600){
		GUI.Label(new Rect(Screen.width/2.4f, Screen.height/2.3f, 1000, 500), "" +
			Mathf.Floor(PlayerPrefs.GetFloat("longest time played medium") / 3600) +
				" " + "hrs." + "\n" + Mathf.Floor(PlayerPrefs.GetFloat("longest time played medium")%3600 / 60) +
				" " + "min." + "\n" + Mathf.Round(PlayerPrefs.GetFloat("longest time played medium")%60 *100)/100 +
				" " + "s");
		}
			
			
			
		// The same formatting for hard, drawn in the third column at width/1.83.
		if (PlayerPrefs.GetFloat("longest time played hard") > 60 && PlayerPrefs.GetFloat("longest time played hard") <= 3600){
		GUI.Label(new Rect(Screen.width/1.83f, Screen.height/2.3f, 1000, 500), "" +
			Mathf.Floor(PlayerPrefs.GetFloat("longest time played hard") / 60) +
				" " + "min." + "\n" + Mathf.Round(PlayerPrefs.GetFloat("longest time played hard")%60 *100)/100 +
				" " + "s");
		}
			if (PlayerPrefs.GetFloat("longest time played hard") <= 60){
		GUI.Label(new Rect(Screen.width/1.83f, Screen.height/2.3f, 1000, 500), "" +
			Mathf.Round(PlayerPrefs.GetFloat("longest time played hard")*100)/100 +
				" " + "s");
		}
			if (PlayerPrefs.GetFloat("longest time played hard") > 3600){
		GUI.Label(new Rect(Screen.width/1.83f, Screen.height/2.3f, 1000, 500), "" +
			Mathf.Floor(PlayerPrefs.GetFloat("longest time played hard") / 3600) +
				" " + "hrs." + "\n" + Mathf.Floor(PlayerPrefs.GetFloat("longest time played hard")%3600 / 60) +
				" " + "min." + "\n" + Mathf.Round(PlayerPrefs.GetFloat("longest time played hard")%60 *100)/100 +
				" " + "s");
		}
			
			
			
		gui_skin.label.fixedWidth = Screen.width/2;
		gui_skin.label.fixedHeight = Screen.height/9;
		// Dividing by a float gives a float, and the cast truncates it: 720/15.5 = 46.45 becomes
		// 46.
		gui_skin.label.fontSize = (int)(Screen.height/15.5f);
		gui_skin.label.fontStyle = FontStyle.Bold;
		GUI.Label(new Rect(Screen.width/2.4125f, Screen.height/1.525f, 1000, 500), "Total Games");
		
		gui_skin.label.fontSize = Screen.height/19;
		gui_skin.label.fontStyle = FontStyle.Normal;
		// The three game counts sit under the right table's Easy, Medium and Hard headers; missing
		// keys show 0.
		GUI.Label(new Rect(Screen.width/1.53f, Screen.height/1.5125f, 1000, 500), "" +
			PlayerPrefs.GetInt("total games easy"));
		
		GUI.Label(new Rect(Screen.width/1.3f, Screen.height/1.5125f, 1000, 500), "" +
			PlayerPrefs.GetInt("total games medium"));
		
		GUI.Label(new Rect(Screen.width/1.115f, Screen.height/1.5125f, 1000, 500), "" +
			PlayerPrefs.GetInt("total games hard"));
		
		
		
		
		
		gui_skin.label.fixedWidth = Screen.width/1;
		gui_skin.label.fixedHeight = Screen.height/9;
		gui_skin.label.fontSize = Screen.height/15;
		gui_skin.label.fontStyle = FontStyle.Bold;
		// The title sits below the bottom grid line drawn at height/1.3 and starts near x =
		// width/2.325.
		GUI.Label(new Rect(Screen.width/2.325f, Screen.height/1.25f, 1000, 500), "Total Time");
		GUI.Label(new Rect(Screen.width/2.15f, Screen.height/1.15f, 1000, 500), "Played");
		
		
		
		gui_skin.label.fontSize = Screen.height/19;
		gui_skin.label.fixedHeight = Screen.height/7;
		gui_skin.label.fontStyle = FontStyle.Normal;
		// The total times use the same three-range formatting as the longest times, drawn at
		// height/1.3 in the right table's columns.
		if (PlayerPrefs.GetFloat("total time played easy") > 60 && PlayerPrefs.GetFloat("total time played easy") <= 3600){
		GUI.Label(new Rect(Screen.width/1.5375f, Screen.height/1.3f, 1000, 500), "" +
			Mathf.Floor(PlayerPrefs.GetFloat("total time played easy") / 60) +
				" " + "min." + "\n" + Mathf.Round(PlayerPrefs.GetFloat("total time played easy")%60 *100)/100 +
				" " + "s");
		}
		if (PlayerPrefs.GetFloat("total time played easy") <= 60){
		GUI.Label(new Rect(Screen.width/1.5375f, Screen.height/1.3f, 1000, 500), "" +
			Mathf.Round(PlayerPrefs.GetFloat("total time played easy")*100)/100 +
				" " + "s");
		}
		if (PlayerPrefs.GetFloat("total time played easy") > 3600){
		GUI.Label(new Rect(Screen.width/1.5375f, Screen.height/1.3f, 1000, 500), "" +
			Mathf.Floor(PlayerPrefs.GetFloat("total time played easy") / 3600) +
				" " + "hrs." + "\n" + Mathf.Floor(PlayerPrefs.GetFloat("total time played easy")%3600 / 60) +
				" " + "min." + "\n" + Mathf.Round(PlayerPrefs.GetFloat("total time played easy")%60 *100)/100 +
				" " + "s");
		}
			
		// Medium total time, drawn at x = width/1.3.
		if (PlayerPrefs.GetFloat("total time played medium") > 60 && PlayerPrefs.GetFloat("total time played medium") <= 3600){
		GUI.Label(new Rect(Screen.width/1.3f, Screen.height/1.3f, 1000, 500), "" +
			Mathf.Floor(PlayerPrefs.GetFloat("total time played medium") / 60) +
				" " + "min." + "\n" + Mathf.Round(PlayerPrefs.GetFloat("total time played medium")%60 *100)/100 +
				" " + "s");
		}
			if (PlayerPrefs.GetFloat("total time played medium") <= 60){
		GUI.Label(new Rect(Screen.width/1.3f, Screen.height/1.3f, 1000, 500), "" +
			Mathf.Round(PlayerPrefs.GetFloat("total time played medium")*100)/100 +
				" " + "s");
		}
			if (PlayerPrefs.GetFloat("total time played medium") > 3600){
		GUI.Label(new Rect(Screen.width/1.3f, Screen.height/1.3f, 1000, 500), "" +
			Mathf.Floor(PlayerPrefs.GetFloat("total time played medium") / 3600) +
				" " + "hrs." + "\n" + Mathf.Floor(PlayerPrefs.GetFloat("total time played medium")%3600 / 60) +
				" " + "min." + "\n" + Mathf.Round(PlayerPrefs.GetFloat("total time played medium")%60 *100)/100 +
				" " + "s");
		}
			
			
			
		// Hard total time, drawn at x = width/1.115, matching the hard game-count column.
		if (PlayerPrefs.GetFloat("total time played hard") > 60 && PlayerPrefs.GetFloat("total time played hard") <= 3600){
		GUI.Label(new Rect(Screen.width/1.115f, Screen.height/1.3f, 1000, 500), "" +
			Mathf.Floor(PlayerPrefs.GetFloat("total time played hard") / 60) +
				" " + "min." + "\n" + Mathf.Round(PlayerPrefs.GetFloat("total time played hard")%60 *100)/100 +
				" " + "s");
		}
			if (PlayerPrefs.GetFloat("total time played hard") <= 60){
		GUI.Label(new Rect(Screen.width/1.115f, Screen.height/1.3f, 1000, 500), "" +
			Mathf.Round(PlayerPrefs.GetFloat("total time played hard")*100)/100 +
				" " + "s");
		}
			if (PlayerPrefs.GetFloat("total time played hard") > 3600){
		GUI.Label(new Rect(Screen.width/1.115f, Screen.height/1.3f, 1000, 500), "" +
			Mathf.Floor(PlayerPrefs.GetFloat("total time played hard") / 3600) +
				" " + "hrs." + "\n" + Mathf.Floor(PlayerPrefs.GetFloat("total time played hard")%3600 / 60) +
				" " + "min." + "\n" + Mathf.Round(PlayerPrefs.GetFloat("total time played hard")%60 *100)/100 +
				" " + "s");
		}
			
			
		}
	}
}
