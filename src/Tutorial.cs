/*
 * Runs an on-screen tutorial as a chain of static step flags that OnGUI checks in order: tilt the
 * main platform, tap to tilt the secondary platforms, then spawn and freeze a ball. After those
 * come free play, a try-again message, and surprise and game-over notices. Each step draws a label
 * and an "Okay, Got It !" button, and pressing it clears that step's flag and raises the next.
 * Main must run before OnGUI, since it raises the first step's flag and resets the rest. Nothing
 * draws unless Tutorial_Toggle_Slider.tutorial_on is set and "Big Cuboid" is at exactly y = 1.
 * Update lets Escape open a pause menu during the tutorial.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class Tutorial : MonoBehaviour
{
	public GUISkin gui_skin_3;

	public Texture tilt_icon;

	public Texture touch_icon;

	public Texture touch_icon_inverted;

	/// <summary>
	/// Main sets this true and the next two steps false. Each step's button clears its own flag and
	/// sets the next, so the three steps run one after another.
	/// </summary>
	public static bool main_platform_instruction;

	public static bool secondary_platform_instruction;

	public static bool ball_instruction;

	/// <summary>
	/// Stays true until a ball clone is spawned in the ball step. It also stays true if the saved
	/// ball choice is outside 1–4.
	/// </summary>
	public static bool instantiate_ball;

	/// <summary>
	/// Set by Wait_For_1_Second one second after the ball step starts. It gates freezing the ball
	/// and showing the ball instruction.
	/// </summary>
	public static bool wait_for_1_second;

	public static bool play_trial;

	public static bool try_again;

	public static bool repeated_instantiate;

	public static bool surprises_instruction;

	public static bool game_over_instruction;

	public static bool got_it;

	/// <summary>
	/// The ball spawned in the ball step. Its Rigidbody is frozen and released after the one-second
	/// wait.
	/// </summary>
	public static GameObject clone;

	public static GameObject red_ball;

	public static GameObject glowing_red_ball;

	public static GameObject green_ball;

	public static GameObject glowing_green_ball;

	public static GameObject blue_ball;

	public static GameObject glowing_blue_ball;

	public static GameObject yellow_ball;

	public static GameObject glowing_yellow_ball;

	public static Array balls;

	public static bool red_ball_tutorial;

	public static bool green_ball_tutorial;

	public static bool blue_ball_tutorial;

	public static bool yellow_ball_tutorial;

	public Array balls_tutorial_boolean;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Escape opens the pause menu only under these conditions: no pause menu clone exists,
		// "Game Over Plane" is at y = 20, the tutorial toggle is at 1 and "Big Cuboid" is at y =
		// 1. All are exact float comparisons.
		if (Input.GetKeyDown(KeyCode.Escape) && !GameObject.Find("Pause Menu(Clone)")) {
			if (GameObject.Find("Game Over Plane").transform.position.y == 20 && Tutorial_Toggle_Slider.tutorial_toggle_slider_value == 1) {
				if (GameObject.Find("Big Cuboid").transform.position.y == 1) {
					// Turning the tutorial off stops OnGUI from drawing the tutorial while paused.
					Tutorial_Toggle_Slider.tutorial_on = false;
					Tutorial_Toggle_Slider.tutorial_toggle_slider_value = 0;
					Vector3 plane_position = GameObject.Find("Transparent Plane").transform.position;
					plane_position.x = 0;
					GameObject.Find("Transparent Plane").transform.position = plane_position;
					// Copies the template pause menu and its four buttons. The buttons are stacked
					// at y 2.5, 0.9, -0.7 and -2.3, each 1.6 apart.
					Instantiate(GameObject.Find("Pause Menu"), new Vector3(0, 0, 5), Quaternion.Euler(270, 0, 0));
					Instantiate(GameObject.Find("Play Button"), new Vector3(0, 2.5f, 1), Quaternion.Euler(90, 180, 0));
					Instantiate(GameObject.Find("Restart Button"), new Vector3(0, 0.9f, 1), Quaternion.Euler(90, 180, 0));
					Instantiate(GameObject.Find("Options Button"), new Vector3(0, -0.7f, 1), Quaternion.Euler(90, 180, 0));
					Instantiate(GameObject.Find("Exit Button"), new Vector3(0, -2.3f, 1), Quaternion.Euler(90, 180, 0));
					// Records in PlayerPrefs that this pause was opened from the tutorial.
					PlayerPrefs.SetInt("is the game paused from tutorial?", 1);
				}
			}
		}
	}

	public virtual void OnGUI()
	{
		if (Tutorial_Toggle_Slider.tutorial_on) {
			if (GameObject.Find("Big Cuboid").transform.position.y == 1) {
				// The transparent plane is held at x = 0 during the platform steps. It is moved to
				// x = -100 when the ball spawns or when all instruction steps are done.
				if (!ball_instruction) {
					Vector3 plane_position = GameObject.Find("Transparent Plane").transform.position;
					plane_position.x = 0;
					GameObject.Find("Transparent Plane").transform.position = plane_position;
				}
				GUI.skin = gui_skin_3;
				if (main_platform_instruction) {
					if (GameObject.Find("Big Cuboid").transform.position.y == 1) {
						// Writes the raw quaternion z component, not an angle in degrees. For
						// example, acceleration.x = 0.5 with sensitivity 0.3 gives z = -0.15 on
						// the clone's rotation.
						float z = -Input.acceleration.x * Accelerometer_Rotate.tilt_sensitivity;
						Quaternion quaternion = GameObject.Find("Big Cuboid (Clone)").transform.rotation;
						quaternion.z = z;
						GameObject.Find("Big Cuboid (Clone)").transform.rotation = quaternion;
					}
					// eulerAngles.z reads back in 0–360, so a left tilt shows as 340–360. Readings
					// between 20 and 180 snap to 19.9 degrees, and those between 270 and 340 snap
					// to -19.9. For example, 25 becomes 19.9, and 300 becomes -19.9, which reads
					// back as 340.1.
					if (!(GameObject.Find("Big Cuboid (Clone)").transform.eulerAngles.z <= 20)) {
						if (!(GameObject.Find("Big Cuboid (Clone)").transform.eulerAngles.z >= 180)) GameObject.Find("Big Cuboid (Clone)").transform.rotation = Quaternion.Euler(0, 0, 19.9f);
					}
					if (!(GameObject.Find("Big Cuboid (Clone)").transform.eulerAngles.z <= 270)) {
						if (!(GameObject.Find("Big Cuboid (Clone)").transform.eulerAngles.z >= 340)) GameObject.Find("Big Cuboid (Clone)").transform.rotation = Quaternion.Euler(0, 0, -19.9f);
					}
					// Pins the clone's x to 0 on every pass, so only its rotation follows the
					// device.
					Vector3 big_cuboid_position = GameObject.Find("Big Cuboid (Clone)").transform.position;
					big_cuboid_position.x = 0;
					GameObject.Find("Big Cuboid (Clone)").transform.position = big_cuboid_position;
					GUI.Label(new Rect(Screen.width / 6, Screen.height / 3, 1000, 500), "Tilt the device to tilt the main platform");
					gui_skin_3.label.fixedWidth = Screen.width / 1;
					gui_skin_3.label.fixedHeight = Screen.height / 10;
					gui_skin_3.label.fontSize = Screen.height / 15;
					GUI.DrawTexture(new Rect(Screen.width / 2.6f, Screen.height / 2.1f, Screen.width / 4.2f, Screen.height / 4.5f), tilt_icon);
					gui_skin_3.button.fontSize = Screen.height / 16;
					// Resets the original "Big Cuboid" rotation, not the clone's. It then parks
					// the clone at x = -100 and moves to the secondary platform step.
					if (GUI.Button(new Rect(Screen.width / 2.8f, Screen.height / 1.45f, Screen.width / 3.5f, Screen.height / 10), "Okay, Got It !")) {
						GameObject.Find("Big Cuboid").transform.rotation = Quaternion.Euler(0, 0, 0);
						Vector3 big_cuboid_hidden = GameObject.Find("Big Cuboid (Clone)").transform.position;
						big_cuboid_hidden.x = -100;
						GameObject.Find("Big Cuboid (Clone)").transform.position = big_cuboid_hidden;
						main_platform_instruction = false;
						secondary_platform_instruction = true;
					}
				}
				if (secondary_platform_instruction) {
					if (Input.touchCount == 2) {
						Touch touch = Input.touches[0];
						Touch touch2 = Input.touches[1];
						// Reacts only to two touches in opposite halves of the screen, with one
						// held still and the other just begun. The new touch sets the direction:
						// -25 degrees for the right half, 25 for the left.
						if (!(touch.position.x >= Screen.width / 2) && touch2.position.x > Screen.width / 2 || !(touch.position.x <= Screen.width / 2) && !(touch2.position.x >= Screen.width / 2)) {
							if (touch.phase == TouchPhase.Stationary && touch2.phase == TouchPhase.Began) {
								StartCoroutine(Rotation(GameObject.Find("Small Cuboid 1 (Clone)").transform, new Vector3(0, 0, touch2.position.x > Screen.width / 2 ? -25 : 25), 0.1f));
								StartCoroutine(Rotation(GameObject.Find("Small Cuboid 2 (Clone)").transform, new Vector3(0, 0, touch2.position.x > Screen.width / 2 ? -25 : 25), 0.1f));
							}
							if (touch2.phase == TouchPhase.Stationary && touch.phase == TouchPhase.Began) {
								StartCoroutine(Rotation(GameObject.Find("Small Cuboid 1 (Clone)").transform, new Vector3(0, 0, touch.position.x > Screen.width / 2 ? -25 : 25), 0.1f));
								StartCoroutine(Rotation(GameObject.Find("Small Cuboid 2 (Clone)").transform, new Vector3(0, 0, touch.position.x > Screen.width / 2 ? -25 : 25), 0.1f));
							}
						}
					}
					// With one touch, pressing the left half tilts both small cuboid clones to 25
					// degrees and the right half to -25, each over 0.1 s. Lifting the finger
					// returns them to 0. Screen.width / 2 is integer division, and a touch exactly
					// on that column matches neither half.
					if (Input.touchCount == 1) {
						Touch touch = Input.touches[0];
						if (!(touch.position.x >= Screen.width / 2)) {
							if (touch.phase == TouchPhase.Began) {
								StartCoroutine(Rotation(GameObject.Find("Small Cuboid 1 (Clone)").transform, new Vector3(0, 0, 25), 0.1f));
								StartCoroutine(Rotation(GameObject.Find("Small Cuboid 2 (Clone)").transform, new Vector3(0, 0, 25), 0.1f));
							}
							if (touch.phase == TouchPhase.Ended) {
								StartCoroutine(Rotation(GameObject.Find("Small Cuboid 1 (Clone)").transform, new Vector3(0, 0, 0), 0.1f));
								StartCoroutine(Rotation(GameObject.Find("Small Cuboid 2 (Clone)").transform, new Vector3(0, 0, 0), 0.1f));
							}
						}
						if (!(touch.position.x <= Screen.width / 2)) {
							if (touch.phase == TouchPhase.Began) {
								StartCoroutine(Rotation(GameObject.Find("Small Cuboid 1 (Clone)").transform, new Vector3(0, 0, -25), 0.1f));
								StartCoroutine(Rotation(GameObject.Find("Small Cuboid 2 (Clone)").transform, new Vector3(0, 0, -25), 0.1f));
							}
							if (touch.phase == TouchPhase.Ended) {
								StartCoroutine(Rotation(GameObject.Find("Small Cuboid 1 (Clone)").transform, new Vector3(0, 0, 0), 0.1f));
								StartCoroutine(Rotation(GameObject.Find("Small Cuboid 2 (Clone)").transform, new Vector3(0, 0, 0), 0.1f));
							}
						}
					}
					// Pins both clones to fixed x values on every pass, so only their rotation
					// changes.
					Vector3 small_cuboid_1_position = GameObject.Find("Small Cuboid 1 (Clone)").transform.position;
					small_cuboid_1_position.x = -9.240073f;
					GameObject.Find("Small Cuboid 1 (Clone)").transform.position = small_cuboid_1_position;
					Vector3 small_cuboid_2_position = GameObject.Find("Small Cuboid 2 (Clone)").transform.position;
					small_cuboid_2_position.x = 9.055124f;
					GameObject.Find("Small Cuboid 2 (Clone)").transform.position = small_cuboid_2_position;
					GUI.Label(new Rect(Screen.width / 17, Screen.height / 4, 1000, 500), "Touch the device on the left and right sides to tilt\nthe secondary platforms left and right respectively");
					gui_skin_3.label.fixedWidth = Screen.width / 1;
					gui_skin_3.label.fixedHeight = Screen.height / 5;
					gui_skin_3.label.fontSize = Screen.height / 15;
					GUI.DrawTexture(new Rect(Screen.width / 1.3f, Screen.height / 2.3f, Screen.width / 5, Screen.height / 4.5f), touch_icon);
					GUI.DrawTexture(new Rect(Screen.width / 40, Screen.height / 2.3f, Screen.width / 5, Screen.height / 4.5f), touch_icon_inverted);
					// Parks both clones at x = -100 and moves on to the ball step.
					if (GUI.Button(new Rect(Screen.width / 2.8f, Screen.height / 1.45f, Screen.width / 3.5f, Screen.height / 10), "Okay, Got It !")) {
						Vector3 small_cuboid_1_hidden = GameObject.Find("Small Cuboid 1 (Clone)").transform.position;
						small_cuboid_1_hidden.x = -100;
						GameObject.Find("Small Cuboid 1 (Clone)").transform.position = small_cuboid_1_hidden;
						Vector3 small_cuboid_2_hidden = GameObject.Find("Small Cuboid 2 (Clone)").transform.position;
						small_cuboid_2_hidden.x = -100;
						GameObject.Find("Small Cuboid 2 (Clone)").transform.position = small_cuboid_2_hidden;
						secondary_platform_instruction = false;
						ball_instruction = true;
					}
				}
				if (ball_instruction) {
					// Keeps the original small cuboids level on every pass of the ball step.
					GameObject.Find("Small Cuboid 1").transform.rotation = Quaternion.Euler(0, 0, 0);
					GameObject.Find("Small Cuboid 2").transform.rotation = Quaternion.Euler(0, 0, 0);
					if (instantiate_ball) {
						Vector3 plane_position = GameObject.Find("Transparent Plane").transform.position;
						plane_position.x = -100;
						GameObject.Find("Transparent Plane").transform.position = plane_position;
						// The saved value picks the ball colour: 1 is red (also the default when
						// nothing is saved), 2 green, 3 blue, 4 yellow. Any other value raises no
						// flag, so instantiate_ball stays true and the check repeats on the next
						// pass.
						if (PlayerPrefs.GetInt("tutorial random balls instantiate", 1) == 1) red_ball_tutorial = true;
						if (PlayerPrefs.GetInt("tutorial random balls instantiate", 1) == 2) green_ball_tutorial = true;
						if (PlayerPrefs.GetInt("tutorial random balls instantiate", 1) == 3) blue_ball_tutorial = true;
						if (PlayerPrefs.GetInt("tutorial random balls instantiate", 1) == 4) yellow_ball_tutorial = true;
						if (red_ball_tutorial) {
							// The clone spawns at (25, 10, 11) with this object's rotation.
							// Clearing instantiate_ball stops any further ball from being made.
							clone = (GameObject)Instantiate(GameObject.Find("Red Ball"), new Vector3(25, 10, 11), transform.rotation);
							clone.name = "Red Ball(Clone)";
							instantiate_ball = false;
						}
						if (green_ball_tutorial) {
							clone = (GameObject)Instantiate(GameObject.Find("Green Ball"), new Vector3(25, 10, 11), transform.rotation);
							clone.name = "Green Ball(Clone)";
							instantiate_ball = false;
						}
						if (blue_ball_tutorial) {
							clone = (GameObject)Instantiate(GameObject.Find("Blue Ball"), new Vector3(25, 10, 11), transform.rotation);
							clone.name = "Blue Ball(Clone)";
							instantiate_ball = false;
						}
						if (yellow_ball_tutorial) {
							clone = (GameObject)Instantiate(GameObject.Find("Yellow Ball"), new Vector3(25, 10, 11), transform.rotation);
							clone.name = "Yellow Ball(Clone)";
							instantiate_ball = false;
						}
					}
					// Starts a new coroutine on every pass of this step. The first to finish, one
					// second after the step began, sets wait_for_1_second, and later ones only set
					// it again.
					StartCoroutine(Wait_For_1_Second());
					if (wait_for_1_second) {
						Vector3 plane_position = GameObject.Find("Transparent Plane").transform.position;
						plane_position.x = 0;
						GameObject.Find("Transparent Plane").transform.position = plane_position;
						// After the wait, the plane returns to x = 0 and the ball is frozen as
						// kinematic. The button unfreezes it and ends the ball step.
						clone.GetComponent<Rigidbody>().isKinematic = true;
						GUI.Label(new Rect(Screen.width / 15, Screen.height / 3.8f, 1000, 500), "Put the colored balls in their respective cylinders\nby tilting the platforms in the right time and in the\nright way");
						gui_skin_3.label.fixedWidth = Screen.width / 1;
						gui_skin_3.label.fixedHeight = Screen.height / 4;
						gui_skin_3.label.fontSize = Screen.height / 15;
						if (GUI.Button(new Rect(Screen.width / 2.8f, Screen.height / 1.45f, Screen.width / 3.5f, Screen.height / 10), "Okay, Got It !")) {
							clone.GetComponent<Rigidbody>().isKinematic = false;
							ball_instruction = false;
						}
					}
				}
				// Once all three instruction steps are cleared, the plane is moved aside and
				// play_trial marks free play.
				if (!ball_instruction && !main_platform_instruction && !secondary_platform_instruction) {
					Vector3 plane_position = GameObject.Find("Transparent Plane").transform.position;
					plane_position.x = -100;
					GameObject.Find("Transparent Plane").transform.position = plane_position;
					play_trial = true;
				}
				// A score of -1 from Play turns on the try-again message and stores 1 under
				// "repeated instantiate".
				if (Play.score_int == -1) {
					try_again = true;
					PlayerPrefs.SetInt("repeated instantiate", 1);
				}
				if (try_again) {
					GUI.Label(new Rect(Screen.width / 2.5f, Screen.height / 20, 1000, 500), "Try Again !");
					gui_skin_3.label.fixedWidth = Screen.width / 1;
					gui_skin_3.label.fixedHeight = Screen.height / 5;
					gui_skin_3.label.fontSize = Screen.height / 10;
					// While try_again holds, every pass resets the score to 0 in both
					// Play.score_int and the "Score" TextMesh.
					Play.score_int = 0;
					((TextMesh)GameObject.Find("Score").GetComponent(typeof(TextMesh))).text = "0";
					// repeated_instantiate is raised when the saved flag is 1, which is also the
					// default.
					if (PlayerPrefs.GetInt("repeated instantiate", 1) == 1) repeated_instantiate = true;
				}
				// The surprises notice suspends play_trial. Its button raises
				// game_over_instruction, whose block then clears surprises_instruction, so the two
				// notices show one after the other.
				if (surprises_instruction) {
					play_trial = false;
					gui_skin_3.label.fixedWidth = Screen.width / 1;
					gui_skin_3.label.fixedHeight = Screen.height / 4;
					gui_skin_3.label.fontSize = (int)(Screen.height / 15.5f);
					GUI.Label(new Rect(Screen.width / 15, Screen.height / 3.55f, 1000, 500), "Be ready for surpises which will be preceded by a\n3 second countdown !");
					if (GUI.Button(new Rect(Screen.width / 2.8f, Screen.height / 1.45f, Screen.width / 3.5f, Screen.height / 10), "Okay, Got It !")) game_over_instruction = true;
				}
				if (game_over_instruction) {
					surprises_instruction = false;
					play_trial = false;
					gui_skin_3.label.fixedWidth = Screen.width / 1;
					gui_skin_3.label.fixedHeight = Screen.height / 4;
					gui_skin_3.label.fontSize = (int)(Screen.height / 15.5f);
					GUI.Label(new Rect(Screen.width / 10, Screen.height / 3.55f, 1000, 500), "The game will end if 2 cylinders on the right or left\nfall down");
					// The last notice's button sets got_it.
					if (GUI.Button(new Rect(Screen.width / 2.8f, Screen.height / 1.45f, Screen.width / 3.5f, Screen.height / 10), "Okay, Got It !")) got_it = true;
				}
			}
		}
	}

	/// <summary>
	/// Turns thisTransform from its current rotation to the given Euler angles over about time
	/// seconds, one step per frame. With rate = 1 / time, a 0.1 s turn at 60 fps moves t by about
	/// 0.167 a frame and ends after about 6 frames. The last t can pass 1, which Quaternion.Slerp
	/// clamps to the target. Coroutines on the same transform all write its rotation each frame
	/// until they end.
	/// </summary>
	public virtual IEnumerator Rotation(Transform thisTransform, Vector3 degrees, float time)
	{
		Quaternion startRotation = thisTransform.rotation;
		Quaternion endRotation = Quaternion.Euler(degrees);
		float rate = 1.0f / time;
		float t = 0;
		while (t < 1.0f)
		{
			t += Time.deltaTime * rate;
			thisTransform.rotation = Quaternion.Slerp(startRotation, endRotation, t);
			yield return null;
		}
	}

	/// <summary>
	/// Waits one second of scaled game time, then sets the static flag. The flag is not cleared
	/// here.
	/// </summary>
	public virtual IEnumerator Wait_For_1_Second()
	{
		yield return new WaitForSeconds(1);
		wait_for_1_second = true;
	}

	/// <summary>
	/// Resets every step flag, so the tutorial starts at the main platform step with a ball still
	/// to spawn. It also finds the eight ball templates by name.
	/// </summary>
	public virtual void Main()
	{
		main_platform_instruction = true;
		secondary_platform_instruction = false;
		ball_instruction = false;
		instantiate_ball = true;
		wait_for_1_second = false;
		play_trial = false;
		try_again = false;
		repeated_instantiate = false;
		surprises_instruction = false;
		game_over_instruction = false;
		got_it = false;
		red_ball = GameObject.Find("Red Ball");
		glowing_red_ball = GameObject.Find("Glowing Red Ball");
		green_ball = GameObject.Find("Green Ball");
		glowing_green_ball = GameObject.Find("Glowing Green Ball");
		blue_ball = GameObject.Find("Blue Ball");
		glowing_blue_ball = GameObject.Find("Glowing Blue Ball");
		yellow_ball = GameObject.Find("Yellow Ball");
		glowing_yellow_ball = GameObject.Find("Glowing Yellow Ball");
		balls = new Array(new GameObject[] { red_ball, green_ball, blue_ball, yellow_ball, glowing_red_ball, glowing_green_ball, glowing_blue_ball, glowing_yellow_ball });
		red_ball_tutorial = false;
		green_ball_tutorial = false;
		blue_ball_tutorial = false;
		yellow_ball_tutorial = false;
		// Bools are value types, so this array holds the four flags as they are now (all false).
		// It does not follow later changes to the static fields.
		balls_tutorial_boolean = new Array(new bool[] { red_ball_tutorial, green_ball_tutorial, blue_ball_tutorial, yellow_ball_tutorial });
	}
}
