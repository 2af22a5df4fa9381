/*
 * Shows and stores the background music volume while Menu.options is set. OnGUI draws a slider
 * from 0 to 0.75 sized to the screen and, unless Play.mute_background_music is set, applies the
 * value to the "Background Music" audio source and saves it under "music volume", which Main reads
 * back. Escape leaves the options screen: with Buttons_Clicking.options false it saves the music
 * position and a PlayerPrefs flag and reloads "Play Scene"; otherwise it clears both options flags
 * and rebuilds the pause menu by cloning its scene objects.
 */
using UnityEngine;

[System.Serializable]
public class Music_Volume : MonoBehaviour {
	private Ray ray;
	private RaycastHit hit;
	public GameObject menu_play_button;
	public GameObject menu_options_button;
	public GameObject menu_how_to_play_button;
	public GameObject menu_exit_button;
	public GameObject tilt_city;
	public Transform menu_play_button_plane_prefab;
	public Transform menu_options_button_plane_prefab;
	public Transform menu_how_to_play_button_plane_prefab;
	public GameObject red_cylinder;
	public GameObject red_cylinder_halo;
	public GameObject green_cylinder;
	public GameObject green_cylinder_halo;
	public GameObject blue_cylinder;
	public GameObject blue_cylinder_halo;
	public GameObject yellow_cylinder;
	public GameObject yellow_cylinder_halo;
	public GameObject crane;
	public GameObject big_cuboid;
	public GameObject small_cuboid_1;
	public GameObject small_cuboid_2;
	public GameObject score;
	public GameObject score_text;
	public GameObject green_button;
	public GameObject blue_button;
	public GameObject music_on;
	public GameObject music_off;
	public GameObject mute;
	public GameObject unmute;
	public GameObject slash;
	public GameObject pause_button;
	public GUISkin gui_skin;
	[System.NonSerialized]
	public static float music_volume_slider_value;
	[System.NonSerialized]
	public static float background_music_time;
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if (Menu.options && Input.GetKeyDown(KeyCode.Escape)) {
			// The music time and the PlayerPrefs key, set to 1, are written before LoadLevel so
			// they are already in place when the reloaded scene starts.
			if (Buttons_Clicking.options == false) {
				background_music_time = GameObject.Find("Background Music").audio.time;
				PlayerPrefs.SetInt("is the application restarting from options?", 1);
				Application.LoadLevel("Play Scene");
			} else {
				Menu.options = false;
				Buttons_Clicking.options = false;
				// Vector3 is a struct, so the position is copied, its x changed and the copy
				// assigned back; y and z stay as they were.
				Vector3 plane_position = GameObject.Find("Transparent Plane").transform.position;
				plane_position.x = 0f;
				GameObject.Find("Transparent Plane").transform.position = plane_position;
				// Pauses all audio while the pause menu is shown.
				AudioListener.pause = true;
				// Instantiate clones objects that must already exist and be active in the scene;
				// the four buttons sit 1.6 units apart in y, from 2.5 down to -2.3.
				Instantiate(GameObject.Find("Pause Menu"), new Vector3(0f, 0f, 5f), Quaternion.Euler(270f, 0f, 0f));
				Instantiate(GameObject.Find("Play Button"), new Vector3(0f, 2.5f, 1f), Quaternion.Euler(90f, 180f, 0f));
				Instantiate(GameObject.Find("Restart Button"), new Vector3(0f, 0.9f, 1f), Quaternion.Euler(90f, 180f, 0f));
				Instantiate(GameObject.Find("Options Button"), new Vector3(0f, -0.7f, 1f), Quaternion.Euler(90f, 180f, 0f));
				Instantiate(GameObject.Find("Exit Button"), new Vector3(0f, -2.3f, 1f), Quaternion.Euler(90f, 180f, 0f));
			}
		}
	}
	
	public virtual void OnGUI() {
		if (Menu.options) {
			GUI.depth = 0;
			GUI.skin = this.gui_skin;
			// Screen sizes are ints, so these divisions truncate before becoming floats: a
			// 1080-pixel-high screen gives a 108-pixel slider, and a 1366-pixel-wide screen a
			// 91-pixel thumb.
			gui_skin.horizontalSlider.fixedHeight = (Screen.height / 10);
			gui_skin.horizontalSliderThumb.fixedHeight = (Screen.height / 10);
			gui_skin.horizontalSliderThumb.fixedWidth = (Screen.width / 15);
			// The slider returns its current value on every pass, so the static always holds the
			// latest position within 0 to 0.75.
			music_volume_slider_value = GUI.HorizontalSlider(new Rect((Screen.width / 10), (Screen.height / 6), (Screen.width / 2), (Screen.height / 10)), music_volume_slider_value, 0f, 0.750f);
			GUI.Label(new Rect((Screen.width / 10), (Screen.height / 12), 1000f, 500f), "Music Volume");
			// These label settings are written after the label is drawn, so they shape the next
			// OnGUI pass, not this one.
			gui_skin.label.fixedWidth = (Screen.width / 2);
			gui_skin.label.fixedHeight = (Screen.height / 10);
			gui_skin.label.fontSize = (Screen.height / 15);
			// While muted, the slider still moves but the new value is neither applied nor saved;
			// otherwise it is applied and saved on every OnGUI pass.
			if (Play.mute_background_music == false) {
				GameObject.Find("Background Music").audio.volume = music_volume_slider_value;
				PlayerPrefs.SetFloat("music volume", music_volume_slider_value);
			} 
		} 
	}
	
	public virtual void Movement(GameObject gameobject, Vector3 vector, float time) {
		iTween.MoveTo(gameobject, vector, time);
	}
	
	public virtual void Main() {
		this.menu_play_button = GameObject.Find("Menu Play Button");
		this.menu_options_button = GameObject.Find("Menu Options Button");
		this.menu_how_to_play_button = GameObject.Find("Menu How to play button");
		this.menu_exit_button = GameObject.Find("Menu Exit Button");
		this.tilt_city = GameObject.Find("Tilt City");
		this.red_cylinder = GameObject.Find("Red Cylinder");
		this.red_cylinder_halo = GameObject.Find("Red Cylinder Halo");
		this.green_cylinder = GameObject.Find("Green Cylinder");
		this.green_cylinder_halo = GameObject.Find("Green Cylinder Halo");
		this.blue_cylinder = GameObject.Find("Blue Cylinder");
		this.blue_cylinder_halo = GameObject.Find("Blue Cylinder Halo");
		this.yellow_cylinder = GameObject.Find("Yellow Cylinder");
		this.yellow_cylinder_halo = GameObject.Find("Yellow Cylinder Halo");
		this.crane = GameObject.Find("Crane");
		this.big_cuboid = GameObject.Find("Big Cuboid");
		this.small_cuboid_1 = GameObject.Find("Small Cuboid 1");
		this.small_cuboid_2 = GameObject.Find("Small Cuboid 2");
		this.score = GameObject.Find("Score");
		this.score_text = GameObject.Find("Score Text");
		this.green_button = GameObject.Find("Green Button");
		this.blue_button = GameObject.Find("Blue Button");
		this.music_on = GameObject.Find("Music On");
		this.music_off = GameObject.Find("Music Off");
		this.mute = GameObject.Find("Mute");
		this.unmute = GameObject.Find("Unmute");
		this.slash = GameObject.Find("Slash");
		this.pause_button = GameObject.Find("Pause Button");
		// With nothing saved yet the volume starts at 0.75, the top of the slider range.
		music_volume_slider_value = PlayerPrefs.GetFloat("music volume", 0.750f);
	}
}
