/*
 * Closes the pause overlay on Escape by resuming audio, clearing the pause flag, moving the
 * transparent plane according to tutorial state and destroying the spawned pause buttons; Main
 * fills the public fields by scene name and Movement hands tweening to iTween.
 */
using UnityEngine;

[System.Serializable]
public class Pause_Menu : MonoBehaviour {

    public GameObject green_button;
	public GameObject blue_button;
	public GameObject music_on;
	public GameObject music_off;
	public GameObject mute;
	public GameObject unmute;
	public GameObject slash;

    // Use this for initialization
    public virtual void Start () {
		
	}

	// Update is called once per frame
	public virtual void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			// Runs only if the menu play button sits off x = 0 and a spawned pause menu exists,
			// since a null Find result counts as false.
			if (GameObject.Find ("Menu Play Button").transform.position.x != 0 && GameObject.Find ("Pause Menu(Clone)")) {
				AudioListener.pause = false;
				Play.pause_button_clicked = false;
				if (PlayerPrefs.GetInt ("is the game paused from tutorial?") == 0) {
					Vector3 plane_position = GameObject.Find ("Transparent Plane").transform.position;
					plane_position.x = -50;
					GameObject.Find ("Transparent Plane").transform.position = plane_position;
				} 
				// This check runs after the previous one, so with both values at 0 the plane ends
				// at x = -100, not -50.
				if (Tutorial_Toggle_Slider.tutorial_toggle_slider_value == 0) {
					Vector3 plane_position = GameObject.Find ("Transparent Plane").transform.position;
					plane_position.x = -100;
					GameObject.Find ("Transparent Plane").transform.position = plane_position;
				}
				Destroy (GameObject.Find ("Pause Menu(Clone)"));
				Destroy (GameObject.Find ("Play Button(Clone)"));
				Destroy (GameObject.Find ("Restart Button(Clone)"));
				Destroy (GameObject.Find ("Options Button(Clone)"));
				Destroy (GameObject.Find ("Exit Button(Clone)"));
				// This if takes the following if as its body, so all four conditions must hold
				// before the tutorial is resumed and the plane moved back to x = 0.
				if (Tutorial_Toggle_Slider.tutorial_toggle_slider_value == 0) 
				if (GameObject.Find ("Big Cuboid").transform.position.y == 1 && PlayerPrefs.GetInt("is the game paused from tutorial?") == 1 && Menu.options == false) {
				Tutorial_Toggle_Slider.tutorial_toggle_slider_value = 1;
				PlayerPrefs.SetInt("is the game paused from tutorial?", 0);
				Vector3 plane_position = GameObject.Find ("Transparent Plane").transform.position;
				plane_position.x = 0;
				GameObject.Find ("Transparent Plane").transform.position = plane_position;
				}				
			}
		}
	}

	public virtual void Movement(GameObject gameobject, Vector3 vector, float time)
	{
		iTween.MoveTo (gameobject, vector, time);
	}

	/// <summary>
	/// Any object not found leaves its field null.
	/// </summary>
	public virtual void Main()
	{
		green_button = GameObject.Find ("Green Button");
		blue_button = GameObject.Find ("Blue Button");
		music_on = GameObject.Find ("Music On");
		music_off = GameObject.Find ("Music Off");
		mute = GameObject.Find ("Mute");
		unmute = GameObject.Find ("Unmute");
		slash = GameObject.Find ("Slash");
	}
}
