/*
 * Shows an on/off button for the hard difficulty on the options screen and keeps its state in the
 * static hard flag and in PlayerPrefs. Start reads the saved value, and OnGUI draws the label and
 * button and handles clicks. Switching hard on clears the easy and medium flags and keys, so this
 * button never leaves two difficulties set.
 */
using UnityEngine;

public class Difficulty_Hard : MonoBehaviour {
	public GUISkin gui_skin;
	public Texture toggle_false;
	public Texture toggle_true;
	/// <summary>
	/// Static so the easy and medium toggles can clear it directly.
	/// </summary>
	public static bool hard = false;
	
	void Start () {
        // A missing key reads as 0, so hard starts off on a first run.
        if (PlayerPrefs.GetInt("difficulty hard", 0) == 0)
            hard = false;
        else
            hard = true;
    }

    void Update () {      
      }
      
   void OnGUI() {
  		if(Menu.options)
  			if(GameObject.Find("Big Cuboid").transform.position.y != 1){
  					GUI.depth = 0;
  					GUI.skin = gui_skin;
  					gui_skin.label.fixedWidth = Screen.width/2;
  					gui_skin.label.fixedHeight = Screen.height/10;
  					gui_skin.label.fontSize = Screen.height/15;
  					GUI.Label (new Rect (Screen.width/1.325f,Screen.height/1.89f, 1000, 500), "Hard");
  					
  					if(!hard){
  						
  						gui_skin.button.normal.background=(Texture2D)toggle_false;
  						gui_skin.button.hover.background=(Texture2D)toggle_false;
  						gui_skin.button.active.background=(Texture2D)toggle_false;
  						
  						}
  					// Selecting hard turns the other two difficulties off, both in memory and in
  					// PlayerPrefs.
  					if(!hard && GUI.Button(new Rect(Screen.width/1.5f,Screen.height/1.95f,Screen.width/13,Screen.height/8)," ")){	
					  		hard = true;
					  		PlayerPrefs.SetInt("difficulty hard", 1);
					  		PlayerPrefs.SetInt("difficulty medium", 0);
					  		PlayerPrefs.SetInt("difficulty easy", 0);
					  		Difficulty_Easy.easy = false;
					  		Difficulty_Medium.medium = false;
							}
  					if(hard && GUI.Button(new Rect(Screen.width/1.5f,Screen.height/1.95f,Screen.width/13,Screen.height/8)," ")){
					  		hard = false;
					  		// Only the hard key is cleared here, which can leave no difficulty
					  		// selected.
					  		PlayerPrefs.SetInt("difficulty hard", 0);
					  		}	
  					if(hard){
  						gui_skin.button.normal.background=(Texture2D)toggle_true;
  						gui_skin.button.hover.background=(Texture2D)toggle_true;
  						gui_skin.button.active.background=(Texture2D)toggle_true;
  						}		
  					}
 } 

	void Main() {
		hard = false;
	}
}
