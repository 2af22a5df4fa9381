/*
 * Drives the main menu: on start the city title and the four menu buttons slide to x = 0, and a
 * left-click ray cast from the main camera picks a button by its object name. Play slides the menu
 * to x = -30, then after a one-second delay moves the cylinders, halos, crane, cuboids, score and
 * pause button onto the board. When the tutorial slider is at 0, Play also runs a 3-2-1 countdown
 * that ends by setting Play.play. Options and Statistics slide the menu off the same way and raise
 * the static options or statistics flag a little later, which other scripts such as Music_Volume
 * poll. Every move goes through iTween.MoveTo.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu : MonoBehaviour {
	private Ray ray;
	private RaycastHit hit; 
	/// <summary>
	/// Set by the first Play hit and not cleared anywhere in this class, so the board entrance and
	/// countdown start at most once for this component.
	/// </summary>
	private bool play_clicked;
	public GameObject menu_play_button; 
	public GameObject menu_options_button;
	public GameObject menu_statistics_button;
	public GameObject menu_exit_button;
	public GameObject tilt_city;
	public Transform menu_play_button_plane_prefab;
	public Transform menu_options_button_plane_prefab;
	public Transform menu_statistics_button_plane_prefab;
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
	/// <summary>
	/// Static flags read by other scripts; Music_Volume checks options to decide whether to draw
	/// its slider and handle Escape. Main resets both to false.
	/// </summary>
	[System.NonSerialized]
	public static bool options;
	[System.NonSerialized]
	public static bool statistics;
	
	/// <summary>
	/// Only the x coordinate changes, so each item keeps its height and depth and slides
	/// horizontally to the centre over one second.
	/// </summary>
	public virtual void Start() {
		Movement(this.tilt_city, new Vector3(0f, this.tilt_city.transform.position.y, this.tilt_city.transform.position.z), 1f);
		Movement(this.menu_options_button, new Vector3(0f, this.menu_options_button.transform.position.y, this.menu_options_button.transform.position.z), 1f);
		Movement(this.menu_statistics_button, new Vector3(0f, this.menu_statistics_button.transform.position.y, this.menu_statistics_button.transform.position.z), 1f);
		Movement(this.menu_play_button, new Vector3(0f, this.menu_play_button.transform.position.y, this.menu_play_button.transform.position.z), 1f);
		Movement(this.menu_exit_button, new Vector3(0f, this.menu_exit_button.transform.position.y, this.menu_exit_button.transform.position.z), 1f);
	}
	
	public virtual void Update() {
		// GetMouseButtonDown is true only in the frame of the press, so holding the left button
		// does not repeat a click.
		if (Input.GetMouseButtonDown(0)) {
			this.ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Matching is by the hit object's name, so a renamed button in the scene no longer
			// responds. The three checks are separate ifs, but one hit has one name, so at most
			// one branch runs per click.
			if (Physics.Raycast(this.ray, out this.hit)) {
				// The departing Play button can be clicked again; the board comes in and the
				// countdown runs only for the first click.
				if (this.hit.transform.name == "Menu Play Button" && !this.play_clicked) {
					this.play_clicked = true;
					Movement(this.tilt_city, new Vector3(-30f, this.tilt_city.transform.position.y, this.tilt_city.transform.position.z), 1f);
					Movement(this.menu_options_button, new Vector3(-30f, this.menu_options_button.transform.position.y, this.menu_options_button.transform.position.z), 1f);
					Movement(this.menu_statistics_button, new Vector3(-30f, this.menu_statistics_button.transform.position.y, this.menu_statistics_button.transform.position.z), 1f);
					// The clicked button leaves over 5 seconds instead of 1, trailing behind the
					// rest; the Options and Statistics branches do the same for their own button.
					Movement(this.menu_play_button, new Vector3(-30f, this.menu_play_button.transform.position.y, this.menu_play_button.transform.position.z), 5f);
					Movement(this.menu_exit_button, new Vector3(-30f, this.menu_exit_button.transform.position.y, this.menu_exit_button.transform.position.z), 1f);
					// Each Play_Movement waits one second, the time the menu takes to leave,
					// before moving its object; cylinders go to y = -12 and their halos to y =
					// -10, keeping x and z.
					StartCoroutine(Play_Movement(this.red_cylinder, new Vector3(this.red_cylinder.transform.position.x, -12f, this.red_cylinder.transform.position.z), 1f));
					StartCoroutine(Play_Movement(this.red_cylinder_halo, new Vector3(this.red_cylinder_halo.transform.position.x, -10f, this.red_cylinder_halo.transform.position.z), 1f));
					StartCoroutine(Play_Movement(this.green_cylinder, new Vector3(this.green_cylinder.transform.position.x, -12f, this.green_cylinder.transform.position.z), 1f));
					StartCoroutine(Play_Movement(this.green_cylinder_halo, new Vector3(this.green_cylinder_halo.transform.position.x, -10f, this.green_cylinder_halo.transform.position.z), 1f));
					StartCoroutine(Play_Movement(this.blue_cylinder, new Vector3(this.blue_cylinder.transform.position.x, -12f, this.blue_cylinder.transform.position.z), 1f));
					StartCoroutine(Play_Movement(this.blue_cylinder_halo, new Vector3(this.blue_cylinder_halo.transform.position.x, -10f, this.blue_cylinder_halo.transform.position.z), 1f));
					StartCoroutine(Play_Movement(this.yellow_cylinder, new Vector3(this.yellow_cylinder.transform.position.x, -12f, this.yellow_cylinder.transform.position.z), 1f));
					StartCoroutine(Play_Movement(this.yellow_cylinder_halo, new Vector3(this.yellow_cylinder_halo.transform.position.x, -10f, this.yellow_cylinder_halo.transform.position.z), 1f));
					StartCoroutine(Play_Movement(this.crane, new Vector3(15f, this.crane.transform.position.y, this.crane.transform.position.z), 1f));
					StartCoroutine(Play_Movement(this.big_cuboid, new Vector3(this.big_cuboid.transform.position.x, 1f, this.big_cuboid.transform.position.z), 1f));
					StartCoroutine(Play_Movement(this.small_cuboid_1, new Vector3(this.small_cuboid_1.transform.position.x, -3.5f, this.small_cuboid_1.transform.position.z), 1f));
					StartCoroutine(Play_Movement(this.small_cuboid_2, new Vector3(this.small_cuboid_2.transform.position.x, -3.5f, this.small_cuboid_2.transform.position.z), 1f));
					// Score, score text and pause button get fixed absolute positions instead of
					// keeping any of their current coordinates.
					StartCoroutine(Play_Movement(this.score, new Vector3(-18f, 8f, 11f), 1f));
					StartCoroutine(Play_Movement(this.score_text, new Vector3(-18f, 11.5f, 11f), 1f));
					StartCoroutine(Play_Movement(this.pause_button, new Vector3(13.5f, -7.5f, 5f), 1f));
					// PlayVariable runs alongside the moves; its first 2-second wait matches the
					// 1-second delay plus the 1-second move, so the countdown starts as the board
					// settles.
					StartCoroutine(PlayVariable());
				} 
				// The menu slides out and Options_Scene raises options after 0.8 seconds, shortly
				// before the other items finish their 1-second move.
				if (this.hit.transform.name == "Menu Options Button") {
					Movement(this.tilt_city, new Vector3(-30f, this.tilt_city.transform.position.y, this.tilt_city.transform.position.z), 1f);
					Movement(this.menu_options_button, new Vector3(-30f, this.menu_options_button.transform.position.y, this.menu_options_button.transform.position.z), 5f);
					Movement(this.menu_statistics_button, new Vector3(-30f, this.menu_statistics_button.transform.position.y, this.menu_statistics_button.transform.position.z), 1f);
					Movement(this.menu_play_button, new Vector3(-30f, this.menu_play_button.transform.position.y, this.menu_play_button.transform.position.z), 1f);
					Movement(this.menu_exit_button, new Vector3(-30f, this.menu_exit_button.transform.position.y, this.menu_exit_button.transform.position.z), 1f);
					StartCoroutine(Options_Scene());
				} 
				// Same sequence as Options, with the flag raised after 0.9 seconds instead.
				if (this.hit.transform.name == "Menu Statistics Button") {
					Movement(this.tilt_city, new Vector3(-30f, this.tilt_city.transform.position.y, this.tilt_city.transform.position.z), 1f);
					Movement(this.menu_options_button, new Vector3(-30f, this.menu_options_button.transform.position.y, this.menu_options_button.transform.position.z), 1f);
					Movement(this.menu_statistics_button, new Vector3(-30f, this.menu_statistics_button.transform.position.y, this.menu_statistics_button.transform.position.z), 5f);
					Movement(this.menu_play_button, new Vector3(-30f, this.menu_play_button.transform.position.y, this.menu_play_button.transform.position.z), 1f);
					Movement(this.menu_exit_button, new Vector3(-30f, this.menu_exit_button.transform.position.y, this.menu_exit_button.transform.position.z), 1f);
					StartCoroutine(Statistics_Scene());
				} 
			}
		}
	}
	
	/// <summary>
	/// Thin wrapper over iTween.MoveTo with a target position and a duration in seconds; it returns
	/// at once and the motion runs over later frames.
	/// </summary>
	public virtual void Movement(GameObject gameobject, Vector3 vector, float time) {
		iTween.MoveTo(gameobject, vector, time);
	}
	
	/// <summary>
	/// Coroutine form of Movement with a fixed one-second lead-in; the time argument sets only the
	/// duration of the move, not the delay.
	/// </summary>
	public virtual IEnumerator Play_Movement(GameObject gameobject, Vector3 vector, float time) {
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(gameobject, vector, time);
	}
	
	/// <summary>
	/// Waits 1.5 seconds, then loads the scene named "Play Scene" through Application.LoadLevel,
	/// replacing the current scene.
	/// </summary>
	public virtual IEnumerator PlayScene() {
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("Play Scene");
	}
	
	/// <summary>
	/// Spherically interpolates from the current rotation to the given Euler angles over time
	/// seconds. rate is the fraction covered per second: time = 2 gives rate 0.5, so at 60 frames a
	/// second t grows about 0.0083 per frame and reaches 1 after roughly 120 frames.
	/// Quaternion.Slerp clamps t, so the last step lands exactly on the target even when t passes
	/// 1.
	/// </summary>
	public virtual IEnumerator Rotation(Transform thisTransform, Vector3 degrees, float time) {
		Quaternion startRotation = thisTransform.rotation;
		Quaternion endRotation = Quaternion.Euler(degrees);
		float rate = (1f / time);
		float t = 0f;
		while (t < 1f) {
			t += (Time.deltaTime * rate);
			thisTransform.rotation = Quaternion.Slerp(startRotation, endRotation, t);
			yield return null;
		}
	}
	
	public virtual IEnumerator PlayVariable() {
		// For any slider value other than 0 this coroutine ends at once and does not set
		// Play.play.
		if (Tutorial_Toggle_Slider.tutorial_toggle_slider_value == 0) {
			yield return new WaitForSeconds(2f);
			// Each step needs an active scene object with that exact name; GameObject.Find returns
			// null otherwise, and the chained call then throws, ending the countdown.
			GameObject.Find("3(Clone)").animation.Play();
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("Countdown Beep").audio.Play();
			yield return new WaitForSeconds(0.5f);
			Destroy(GameObject.Find("3(Clone)"));
			GameObject.Find("2(Clone)").animation.Play();
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("Countdown Beep").audio.Play();
			yield return new WaitForSeconds(0.5f);
			Destroy(GameObject.Find("2(Clone)"));
			GameObject.Find("1(Clone)").animation.Play();
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("Countdown Beep").audio.Play();
			yield return new WaitForSeconds(0.5f);
			Destroy(GameObject.Find("1(Clone)"));
			// Timeline from the click: a 2-second wait, three 1-second digit steps, then this half
			// second, so Play.play becomes true 5.5 seconds after Play was clicked.
			yield return new WaitForSeconds(0.5f);
			Play.play = true;
			GameObject.Find("Countdown Finish Beep").audio.Play();
		} 
	}
	
	public virtual IEnumerator Options_Scene() {
		yield return new WaitForSeconds(0.8f);
		options = true;
	}
	
	public virtual IEnumerator Statistics_Scene() {
		yield return new WaitForSeconds(0.9f);
		statistics = true;
	}
	
	/// <summary>
	/// Rebinds every GameObject field by exact scene name, replacing any inspector assignment;
	/// GameObject.Find sees only active objects and yields null for the rest. It also clears both
	/// static flags, so calling it after a click would undo a flag already raised.
	/// </summary>
	public virtual void Main() {
		this.menu_play_button = GameObject.Find("Menu Play Button");
		this.menu_options_button = GameObject.Find("Menu Options Button");
		this.menu_statistics_button = GameObject.Find("Menu Statistics Button");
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
		options = false;
		statistics = false;
	}
}
