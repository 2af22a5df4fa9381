/*
 * Draws the same kind of toggle for medium, placed higher on the options screen. It is shown only
 * while Menu.options is set and "Big Cuboid" is not at height 1. Its flag and key default to on,
 * and choosing it switches the easy and hard flags and keys off.
 */
using UnityEngine;

public class Difficulty_Medium : MonoBehaviour {
	public GUISkin gui_skin;
	public Texture toggle_false;
	public Texture toggle_true;
	public static bool medium;
	
	void Start () {
        // The default of 1 makes medium selected when nothing has been saved yet.
        if (PlayerPrefs.GetInt("difficulty medium", 1) == 0)
            medium = false;
        else
            medium = true;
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
  					GUI.Label (new Rect (Screen.width/1.325f,Screen.height/2.675f, 1000, 500), "Medium");
  					
  					if(!medium){
  						
  						gui_skin.button.normal.background=(Texture2D)toggle_false;
  						gui_skin.button.hover.background=(Texture2D)toggle_false;
  						gui_skin.button.active.background=(Texture2D)toggle_false;
  						
  						}
  					if(!medium && GUI.Button(new Rect(Screen.width/1.5f,Screen.height/2.8f,Screen.width/13,Screen.height/8)," ")){	
					  		medium = true;
					  		PlayerPrefs.SetInt("difficulty medium", 1);
					  		PlayerPrefs.SetInt("difficulty hard", 0);
					  		PlayerPrefs.SetInt("difficulty easy", 0);
					  		Difficulty_Easy.easy = false;
					  		Difficulty_Hard.hard = false;
							}
  					if(medium && GUI.Button(new Rect(Screen.width/1.5f,Screen.height/2.8f,Screen.width/13,Screen.height/8)," ")){
					  		// Turning medium off writes only its own key and leaves the other
					  		// difficulties unchanged.
					  		medium = false;
					  		PlayerPrefs.SetInt("difficulty medium", 0);
					  		}	
  					if(medium){
  						gui_skin.button.normal.background=(Texture2D)toggle_true;
  						gui_skin.button.hover.background=(Texture2D)toggle_true;
  						gui_skin.button.active.background=(Texture2D)toggle_true;
  						}		
  					}
 } 

	void Main() {
		medium = true;
	}
}
