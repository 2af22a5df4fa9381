/*
 * Shows a tilt sensitivity slider on the options screen and keeps the chosen value in three
 * places: the static field here, Accelerometer_Rotate.tilt_sensitivity and PlayerPrefs under "tilt
 * sensitivity". Main finds the scene objects by name and loads the saved value, defaulting to 0.3.
 * OnGUI then reads and rewrites that value on every GUI pass. The slider shows only while
 * Menu.options is set and the "Big Cuboid" object is not at y = 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Tilt_Sensitivity : MonoBehaviour
{
	Ray ray;

	RaycastHit hit;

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

	/// <summary>
	/// Shared slider value. It starts from PlayerPrefs in Main and is kept between 0.1 and 0.7 by
	/// the slider.
	/// </summary>
	public static float tilt_sensitivity_slider_value;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		if (Menu.options) {
			// This is an exact float comparison. The slider hides only when the cuboid's y is
			// exactly 1, and any other height shows it.
			if (GameObject.Find("Big Cuboid").transform.position.y != 1) {
				GUI.depth = 0;
				GUI.skin = gui_skin;
				// Screen.height / 10 is integer division. For a 1080 pixel high screen this gives
				// 108, and Screen.width / 15 on 1920 gives 128.
				gui_skin.horizontalSlider.fixedHeight = Screen.height / 10;
				gui_skin.horizontalSliderThumb.fixedHeight = Screen.height / 10;
				gui_skin.horizontalSliderThumb.fixedWidth = Screen.width / 15;
				// GUI.HorizontalSlider returns the dragged value clamped to 0.1–0.7. Feeding the
				// field back in keeps the thumb where it was left.
				tilt_sensitivity_slider_value = GUI.HorizontalSlider(new Rect(Screen.width / 10, Screen.height / 1.6f, Screen.width / 2, Screen.height / 10), tilt_sensitivity_slider_value, 0.1f, 0.7f);
				GUI.Label(new Rect(Screen.width / 10, Screen.height / 1.9f, 1000, 500), "Tilt Sensitivity");
				gui_skin.label.fixedWidth = Screen.width / 2;
				gui_skin.label.fixedHeight = Screen.height / 10;
				gui_skin.label.fontSize = Screen.height / 15;
				// This runs on every GUI event, not only when the slider moves. The accelerometer
				// setting and the saved preference therefore stay equal to the slider at all
				// times.
				Accelerometer_Rotate.tilt_sensitivity = tilt_sensitivity_slider_value;
				PlayerPrefs.SetFloat("tilt sensitivity", tilt_sensitivity_slider_value);
			}
		}
	}

	/// <summary>
	/// Passes straight to iTween.MoveTo, which moves the object to vector over time seconds.
	/// </summary>
	public virtual void Movement(GameObject gameobject, Vector3 vector, float time)
	{
		iTween.MoveTo(gameobject, vector, time);
	}

	public virtual void Main()
	{
		menu_play_button = GameObject.Find("Menu Play Button");
		menu_options_button = GameObject.Find("Menu Options Button");
		menu_how_to_play_button = GameObject.Find("Menu How to play button");
		menu_exit_button = GameObject.Find("Menu Exit Button");
		tilt_city = GameObject.Find("Tilt City");
		red_cylinder = GameObject.Find("Red Cylinder");
		red_cylinder_halo = GameObject.Find("Red Cylinder Halo");
		green_cylinder = GameObject.Find("Green Cylinder");
		green_cylinder_halo = GameObject.Find("Green Cylinder Halo");
		blue_cylinder = GameObject.Find("Blue Cylinder");
		blue_cylinder_halo = GameObject.Find("Blue Cylinder Halo");
		yellow_cylinder = GameObject.Find("Yellow Cylinder");
		yellow_cylinder_halo = GameObject.Find("Yellow Cylinder Halo");
		crane = GameObject.Find("Crane");
		big_cuboid = GameObject.Find("Big Cuboid");
		small_cuboid_1 = GameObject.Find("Small Cuboid 1");
		small_cuboid_2 = GameObject.Find("Small Cuboid 2");
		score = GameObject.Find("Score");
		score_text = GameObject.Find("Score Text");
		green_button = GameObject.Find("Green Button");
		blue_button = GameObject.Find("Blue Button");
		music_on = GameObject.Find("Music On");
		music_off = GameObject.Find("Music Off");
		mute = GameObject.Find("Mute");
		unmute = GameObject.Find("Unmute");
		slash = GameObject.Find("Slash");
		pause_button = GameObject.Find("Pause Button");
		// If no value was saved yet, the slider starts at 0.3.
		tilt_sensitivity_slider_value = PlayerPrefs.GetFloat("tilt sensitivity", 0.3f);
	}
}
