/*
 * Draws an options-screen sound volume slider and applies and stores its value. The value lives in
 * a static float, loaded from PlayerPrefs by Main (default 1) and written back on every GUI pass
 * unless sound effects are muted. Main also looks up scene objects by name into the public fields.
 * Until Main runs, the slider starts at 0.
 */
using UnityEngine;

[System.Serializable]
public class Sound_Volume : MonoBehaviour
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
	[System.NonSerialized]
	public static float sound_volume_slider_value;
	
	// Use this for initialization
	public virtual void Start ()
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}
	
	/// <summary>
	/// Unity can call OnGUI several times per frame, so the lookups and the save below repeat on
	/// each call while options are shown.
	/// </summary>
	public virtual void OnGUI ()
	{
		if (Menu.options)
		{
			GUI.depth = 0;
			
			GUI.skin = gui_skin;
			// Integer division happens before conversion to float, e.g. a height of 768 gives 76.
			gui_skin.horizontalSlider.fixedHeight = Screen.height / 10;
			gui_skin.horizontalSliderThumb.fixedHeight = Screen.height / 10;
			gui_skin.horizontalSliderThumb.fixedWidth = Screen.width / 15;
			
			// At 1920x1080 the slider sits at x 192, y about 415, and is 960 wide and 108 high.
			sound_volume_slider_value = GUI.HorizontalSlider (new Rect (Screen.width / 10, Screen.height / 2.6f, Screen.width / 2, Screen.height / 10), sound_volume_slider_value, 0f, 1f);
			
			GUI.Label (new Rect (Screen.width / 10, Screen.height / 3.35f, 1000, 500), "Sound Volume");
			// These label sizes are set after the label is drawn, so they apply from the next
			// pass.
			gui_skin.label.fixedWidth = Screen.width / 2;
			gui_skin.label.fixedHeight = Screen.height / 10;
			gui_skin.label.fontSize = Screen.height / 15;
			
			// While muted, the slider still changes the value, but no volume is set and nothing is
			// saved.
			if (Play.mute_sound_effects == false)
			{
				GameObject.Find ("Countdown Beep").audio.volume = sound_volume_slider_value;
				GameObject.Find ("Countdown Finish Beep").audio.volume = sound_volume_slider_value;
				// Music plays at half the slider value, e.g. 0.8 gives 0.4.
				GameObject.Find ("Score Music").audio.volume = sound_volume_slider_value / 2;
				GameObject.Find ("Score Music 2").audio.volume = sound_volume_slider_value / 2;
				
				PlayerPrefs.SetFloat ("sound volume", sound_volume_slider_value);
			}
		}
	}
	
	public virtual void Movement (GameObject gameobject, Vector3 vector, float time)
	{
		// iTween moves the object to the given position over the given number of seconds.
		iTween.MoveTo (gameobject, vector, time);
	}
	
	public virtual void Main ()
	{
		// Cache the component references
		menu_play_button = GameObject.Find ("Menu Play Button");
		menu_options_button = GameObject.Find ("Menu Options Button");
		menu_how_to_play_button = GameObject.Find ("Menu How to play button");
		menu_exit_button = GameObject.Find ("Menu Exit Button");
		tilt_city = GameObject.Find ("Tilt City");
		
		red_cylinder = GameObject.Find ("Red Cylinder");
		red_cylinder_halo = GameObject.Find ("Red Cylinder Halo");
		green_cylinder = GameObject.Find ("Green Cylinder");
		green_cylinder_halo = GameObject.Find ("Green Cylinder Halo");
		blue_cylinder = GameObject.Find ("Blue Cylinder");
		blue_cylinder_halo = GameObject.Find ("Blue Cylinder Halo");
		yellow_cylinder = GameObject.Find ("Yellow Cylinder");
		yellow_cylinder_halo = GameObject.Find ("Yellow Cylinder Halo");
		crane = GameObject.Find ("Crane");
		
		big_cuboid = GameObject.Find ("Big Cuboid");
		small_cuboid_1 = GameObject.Find ("Small Cuboid 1");
		small_cuboid_2 = GameObject.Find ("Small Cuboid 2");
		
		score = GameObject.Find ("Score");
		score_text = GameObject.Find ("Score Text");
		
		green_button = GameObject.Find ("Green Button");
		blue_button = GameObject.Find ("Blue Button");
		music_on = GameObject.Find ("Music On");
		music_off = GameObject.Find ("Music Off");
		mute = GameObject.Find ("Mute");
		unmute = GameObject.Find ("Unmute");
		slash = GameObject.Find ("Slash");
		pause_button = GameObject.Find ("Pause Button");
		
		// Falls back to full volume when no saved value exists.
		sound_volume_slider_value = PlayerPrefs.GetFloat ("sound volume", 1);
	}
}
