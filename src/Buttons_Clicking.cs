/*
 * Routes left mouse clicks on 3D menu and HUD objects to game-state changes by casting a ray from
 * the main camera and comparing the hit object's name against fixed strings. Most actions write
 * static flags on Play, Tutorial and Tutorial_Toggle_Slider and destroy spawned "(Clone)" objects
 * by name, so the exact scene and clone names are part of how this code works. Restarting a round
 * starts delayed iTween moves plus a countdown coroutine that later re-instantiates the game-over
 * objects. Exiting tweens objects away, saves the music position in a static field and reloads the
 * scene after a short delay. OnGUI draws the options background while the static options flag is
 * set.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Buttons_Clicking : MonoBehaviour
{
	/// <summary>
	/// Reused for every click and overwritten each time the left button goes down, together with
	/// hit.
	/// </summary>
	private Ray ray;
	private RaycastHit hit;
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
	public GameObject game_over_plane;
	public GameObject game_over;
	public GameObject game_over_score;
	public GameObject game_over_exit_button;
	public GameObject time_elapsed;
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
	/// Static so the music position outlives the scene reload that Restart performs, letting code
	/// read it after "Play Scene" loads again.
	/// </summary>
	[System.NonSerialized]
	public static float background_music_time;
	/// <summary>
	/// Shared by all instances; once an Options button clone is clicked it stays true and OnGUI
	/// keeps drawing the background, since within this class only Main sets it back to false.
	/// </summary>
	[System.NonSerialized]
	public static bool options;
	public Texture background_gui_texture;

	/// <summary>
	/// Fills the object fields by scene name; GameObject.Find returns null for names that are
	/// missing or inactive, and the later animation and tween calls rely on these objects being
	/// found. It also resets the static options flag.
	/// </summary>
	public void Main ()
	{
		menu_play_button = GameObject.Find("Menu Play Button");
		menu_options_button = GameObject.Find("Menu Options Button");
		menu_statistics_button = GameObject.Find("Menu Statistics Button");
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
		game_over_plane = GameObject.Find("Game Over Plane");
		game_over = GameObject.Find("Game Over");
		game_over_score = GameObject.Find("Game Over Score");
		game_over_exit_button = GameObject.Find("Game Over Exit Button");
		time_elapsed = GameObject.Find("Time Elapsed");
		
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
		
		options = false;
	}

	public void Start ()
	{
	}

	public void Update ()
	{
		// Only the frame in which the left button goes down is handled, so holding the button
		// fires a single action.
		if (Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			// Physics.Raycast only hits colliders, so every clickable object needs one;
			// hit.transform.name is the GameObject name, and copies made by Instantiate carry the
			// "(Clone)" suffix these comparisons expect.
			if(Physics.Raycast(ray, out hit))
			{
				// Resume from the pause menu. The tutorial flag is read twice: before the clones
				// are destroyed, to decide whether to move the plane, and afterwards, to hand
				// control back to the tutorial and clear the flag.
				if (hit.transform.name == "Play Button(Clone)")
				{
					AudioListener.pause = false;
					
					// Moving the transparent plane to x = -50 is skipped while paused from the
					// tutorial, which leaves it where the tutorial placed it.
					if (PlayerPrefs.GetInt("is the game paused from tutorial?") != 1)
					{
						Vector3 plane_position = GameObject.Find("Transparent Plane").transform.position;
					    plane_position.x = -50;
					    GameObject.Find("Transparent Plane").transform.position = plane_position;
					}
					
					Play.pause_button_clicked = false;
					Destroy(GameObject.Find("Green Button(Clone)"));
					Destroy(GameObject.Find("Blue Button(Clone)"));
					Destroy(GameObject.Find("Music On(Clone)"));
					Destroy(GameObject.Find("Music Off(Clone)"));
					Destroy(GameObject.Find("Mute(Clone)"));
					Destroy(GameObject.Find("Unmute(Clone)"));
					Destroy(GameObject.Find("Slash(Clone)"));
					Destroy(GameObject.Find("Pause Menu(Clone)"));
					Destroy(GameObject.Find("Play Button(Clone)"));
					Destroy(GameObject.Find("Restart Button(Clone)"));
					Destroy(GameObject.Find("Options Button(Clone)"));
					Destroy(GameObject.Find("Exit Button(Clone)"));
					
					// Clearing the flag here means the next resume follows the normal path.
					if (PlayerPrefs.GetInt("is the game paused from tutorial?") == 1)
					{
						Tutorial_Toggle_Slider.tutorial_toggle_slider_value = 1;
						PlayerPrefs.SetInt("is the game paused from tutorial?", 0);
					}
				}
				
				if (hit.transform.name == "Options Button(Clone)")
				{
					options = true;
				}
				
				// Play Again on the game-over screen and Restart on the pause menu share this
				// path. The tutorial flag chooses between a full round reset (0) and a tutorial
				// reset (1); the first branch never writes the flag, so at most one branch runs
				// per click.
				if ((hit.transform.name == "Play Again Button(Clone)") || (hit.transform.name == "Restart Button(Clone)"))
				{
					if (PlayerPrefs.GetInt("is the game paused from tutorial?") == 0)
					{
						AudioListener.pause = false;
						// Time.timeScale goes back to 1 before the coroutines start, because
						// WaitForSeconds counts scaled time and would not advance while it is 0.
						Play.destroy_balls = true;
						Time.timeScale = 1;
						Play.score_int = 0;
						Play.score.text = "0";
						Play.displayed_score = 0;
								
						Play.displayed_time = 0;
						// Elapsed time is measured from this reset point, so it must be set
						// together with displayed_time = 0 or the timer keeps the old run's time.
						Play.time_start = Time.timeSinceLevelLoad;
						Play.total_time_played = true;
						Play.calculate_time_elapsed = true;
								        
						Vector3 plane_position = GameObject.Find("Transparent Plane").transform.position;
			            plane_position.x = -50;
			            GameObject.Find("Transparent Plane").transform.position = plane_position;
			            
			            // Levels the main platform at once, before it is tweened back to y = 1.
			            GameObject.Find("Big Cuboid").transform.rotation = Quaternion.Euler(0, 0, 0);
			            
			            Play.pause_button_clicked = false;
			            Play.two_cylinders = false;
						Play.three_cylinders = false;
						Play.red_cylinder_fallen = false;
						Play.green_cylinder_fallen = false;
						Play.blue_cylinder_fallen = false;
						Play.yellow_cylinder_fallen = false;
						// Refills Play.balls with the eight plain and glowing ball references.
						Play.balls.Add(Play.red_ball);
						Play.balls.Add(Play.green_ball);
						Play.balls.Add(Play.blue_ball);
						Play.balls.Add(Play.yellow_ball);
						Play.balls.Add(Play.glowing_red_ball);
						Play.balls.Add(Play.glowing_green_ball);
						Play.balls.Add(Play.glowing_blue_ball);
						Play.balls.Add(Play.glowing_yellow_ball);
						
						// Stops any cylinder animation still playing from the last round before
						// the cylinders are tweened back.
						red_cylinder.animation.Stop();
						green_cylinder.animation.Stop();
						blue_cylinder.animation.Stop();
						yellow_cylinder.animation.Stop();
						
						// Removes the last round's game-over screen, any leftover countdown digits
						// and the pause menu, so the new countdown starts on a clear view.
						Destroy(GameObject.Find("Game Over(Clone)"));
						Destroy(GameObject.Find("Game Over Plane(Clone)"));
						Destroy(GameObject.Find("Game Over Score(Clone)"));
						Destroy(GameObject.Find("Game Over Exit Button(Clone)"));
						Destroy(GameObject.Find("Time Elapsed(Clone)"));
						Destroy(GameObject.Find("New High Score(Clone)"));
						Destroy(GameObject.Find("Play Again Button(Clone)"));
						Destroy(GameObject.Find("1(Clone)"));
						Destroy(GameObject.Find("2(Clone)"));
						Destroy(GameObject.Find("3(Clone)"));
						Destroy(GameObject.Find("Pause Menu(Clone)"));
						Destroy(GameObject.Find("Play Button(Clone)"));
						Destroy(GameObject.Find("Restart Button(Clone)"));
						Destroy(GameObject.Find("Options Button(Clone)"));
						Destroy(GameObject.Find("Exit Button(Clone)"));
						
						// Each Play_Movement waits 1 second and then tweens for 1 second, so the
						// cylinders, halos, crane, platforms and score reach their play positions
						// about 2 seconds after the click while the countdown runs alongside.
						// Halos end 2 units above their cylinders (y -10 against -12).
						StartCoroutine(Play_Movement(red_cylinder, new Vector3(-12, -12, red_cylinder.transform.position.z), 1));
						StartCoroutine(Play_Movement(red_cylinder_halo, new Vector3(-12, -10, red_cylinder_halo.transform.position.z), 1));
						StartCoroutine(Play_Movement(green_cylinder, new Vector3(-5, -12, green_cylinder.transform.position.z), 1));
						StartCoroutine(Play_Movement(green_cylinder_halo, new Vector3(-5, -10, green_cylinder_halo.transform.position.z), 1));
						StartCoroutine(Play_Movement(blue_cylinder, new Vector3(5, -12, blue_cylinder.transform.position.z), 1));
						StartCoroutine(Play_Movement(blue_cylinder_halo, new Vector3(5, -10, blue_cylinder_halo.transform.position.z), 1));
						StartCoroutine(Play_Movement(yellow_cylinder, new Vector3(12, -12, yellow_cylinder.transform.position.z), 1));
						StartCoroutine(Play_Movement(yellow_cylinder_halo, new Vector3(12, -10, yellow_cylinder_halo.transform.position.z), 1));
						StartCoroutine(Play_Movement(crane, new Vector3(15, crane.transform.position.y, crane.transform.position.z), 1));
						StartCoroutine(Play_Movement(big_cuboid, new Vector3(big_cuboid.transform.position.x, 1, big_cuboid.transform.position.z), 1));
						StartCoroutine(Play_Movement(small_cuboid_1, new Vector3(small_cuboid_1.transform.position.x, -3.5f, small_cuboid_1.transform.position.z), 1));
						StartCoroutine(Play_Movement(small_cuboid_2, new Vector3(small_cuboid_2.transform.position.x, -3.5f, small_cuboid_2.transform.position.z), 1));
						StartCoroutine(Play_Movement(score, new Vector3(-18, 8, 11), 1));
						StartCoroutine(Play_Movement(score_text, new Vector3(-18, 11.5f, 11), 1));
						
						// The coroutine runs synchronously up to its first yield, so the countdown
						// digit clones exist before this frame ends.
						StartCoroutine(PlayVariable_and_InstantiateClones());
					}
					
					if (PlayerPrefs.GetInt("is the game paused from tutorial?") == 1)
					{
						// The tutorial reset runs only when the Game Over Plane sits at y = 20; it
						// rewinds every tutorial step flag to the first instruction and zeroes the
						// score.
						if (GameObject.Find("Game Over Plane").transform.position.y == 20)
						{
							Destroy(GameObject.Find("Pause Menu(Clone)"));
							Destroy(GameObject.Find("Play Button(Clone)"));
							Destroy(GameObject.Find("Restart Button(Clone)"));
							Destroy(GameObject.Find("Options Button(Clone)"));
							Destroy(GameObject.Find("Exit Button(Clone)"));
							
							Tutorial_Toggle_Slider.tutorial_toggle_slider_value = 1;
							Tutorial_Toggle_Slider.tutorial_on = true;
							Tutorial.main_platform_instruction = true;
							Tutorial.got_it = false;
							Tutorial.wait_for_1_second = false;
							Tutorial.instantiate_ball = true;
							Tutorial.secondary_platform_instruction = false;
							Tutorial.ball_instruction = false;
							Tutorial.play_trial = false;
							Tutorial.try_again = false;
							Tutorial.surprises_instruction = false;
							Tutorial_Trial_Success.trial_success = false;
							Tutorial_Trial_Success.wait_for_2_seconds = false;
							Play.score_int = 0;
							Tutorial.repeated_instantiate = false;
							Tutorial.got_it = false;
						}
					}
				}
				if (hit.transform.name == "Menu Exit Button")
				{
					Application.Quit();
				}
				
				// Leaves play from the pause menu or from either game-over exit button.
				if ((hit.transform.name == "Exit Button(Clone)") || (hit.transform.name == "Game Over Exit Button(Clone)") || (hit.transform.name == "Game Over Exit Button 2"))
				{
					Play.destroy_balls = true;
					Time.timeScale = 1;
					Play.score_int = 0;
					Play.play = false;
					
					Vector3 plane_position = GameObject.Find("Transparent Plane").transform.position;
					plane_position.x = -50;
					GameObject.Find("Transparent Plane").transform.position = plane_position;
					
					Play.pause_button_clicked = false;
					
					// The music position is saved before the scene reload so playback can continue
					// from the same point; the PlayerPrefs flag marks the next load as coming from
					// play.
					background_music_time = GameObject.Find("Background Music").audio.time;
					PlayerPrefs.SetInt("is the application restarting from play?", 1);
					
					Destroy(GameObject.Find("Game Over(Clone)"));
					Destroy(GameObject.Find("Game Over Plane(Clone)"));
					Destroy(GameObject.Find("Game Over Score(Clone)"));
					Destroy(GameObject.Find("Game Over Exit Button(Clone)"));
					Destroy(GameObject.Find("Time Elapsed(Clone)"));
					Destroy(GameObject.Find("New High Score(Clone)"));
					Destroy(GameObject.Find("Play Again Button(Clone)"));
					Destroy(GameObject.Find("Pause Menu(Clone)"));
					Destroy(GameObject.Find("Play Button(Clone)"));
					Destroy(GameObject.Find("Restart Button(Clone)"));
					Destroy(GameObject.Find("Options Button(Clone)"));
					Destroy(GameObject.Find("Exit Button(Clone)"));
					Destroy(GameObject.Find("Big Cuboid (Clone)"));
					Destroy(GameObject.Find("Small Cuboid 1 (Clone)"));
					Destroy(GameObject.Find("Small Cuboid 2 (Clone)"));
					
					// Unlike the restart path, these tweens start at once with no delay, pushing
					// the cylinders down to y -24, the crane out to x 40, and the platforms, score
					// and pause button off-screen.
					Movement(red_cylinder, new Vector3(red_cylinder.transform.position.x, -24, red_cylinder.transform.position.z), 1);
		            Movement(red_cylinder_halo, new Vector3(red_cylinder_halo.transform.position.x, -22, red_cylinder_halo.transform.position.z), 1);
		            Movement(green_cylinder, new Vector3(green_cylinder.transform.position.x, -24, green_cylinder.transform.position.z), 1);
		            Movement(green_cylinder_halo, new Vector3(green_cylinder_halo.transform.position.x, -22, green_cylinder_halo.transform.position.z), 1);
		            Movement(blue_cylinder, new Vector3(blue_cylinder.transform.position.x, -24, blue_cylinder.transform.position.z), 1);
		            Movement(blue_cylinder_halo, new Vector3(blue_cylinder_halo.transform.position.x, -22, blue_cylinder_halo.transform.position.z), 1);
		            Movement(yellow_cylinder, new Vector3(yellow_cylinder.transform.position.x, -24, yellow_cylinder.transform.position.z), 1);
		            Movement(yellow_cylinder_halo, new Vector3(yellow_cylinder_halo.transform.position.x, -22, yellow_cylinder_halo.transform.position.z), 1);
		            Movement(crane, new Vector3(40, crane.transform.position.y, crane.transform.position.z), 1);
		            
		            Movement(big_cuboid, new Vector3(big_cuboid.transform.position.x, 20, big_cuboid.transform.position.z), 1);
		            Movement(small_cuboid_1, new Vector3(small_cuboid_1.transform.position.x, -20, small_cuboid_1.transform.position.z), 1);
		            Movement(small_cuboid_2, new Vector3(small_cuboid_2.transform.position.x, -20, small_cuboid_2.transform.position.z), 1);
		            Movement(score, new Vector3(-18, 40, 11), 1);
					Movement(score_text, new Vector3(-18, 43.5f, 11), 1);
					Movement(pause_button, new Vector3(20, -7.5f, 5), 1);
					
					// The reload comes after 0.3 seconds, so the 1-second tweens above are only
					// about a third done when the scene is replaced.
					StartCoroutine(Restart());
				}
				
				// A pause click counts only when no pause menu is open, the Game Over Plane is at
				// y = 20, the Menu Play Button is away from x = 0, no 3, 2 or 1 countdown clone
				// exists, and a pause has not already been requested.
				if (!(GameObject.Find("Pause Menu(Clone)")))
				{
					if (GameObject.Find("Game Over Plane").transform.position.y == 20)
					{
						if (GameObject.Find("Game Over Plane").transform.position.y != 0)
						{
							if (GameObject.Find("Menu Play Button").transform.position.x != 0)
							{
								if (!(GameObject.Find("3(Clone)")))
								{
									if (!(GameObject.Find("2(Clone)")))
									{
										if (!(GameObject.Find("1(Clone)")))
										{
											if (Play.pause_button_clicked == false)
											{
												if (hit.transform.name == "Pause Button")
												{
													Play.pause_button_clicked = true;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
	   	}
	}

	/// <summary>
	/// Starts an iTween move to the target position over the given seconds and returns at once.
	/// </summary>
	public void Movement (GameObject gameobject, Vector3 vector, float time)
	{
		iTween.MoveTo(gameobject, vector, time);
	}

	/// <summary>
	/// Like Movement, but begins after a 1-second scaled-time wait; the coroutine ends as soon as
	/// the tween is started.
	/// </summary>
	public IEnumerator Play_Movement (GameObject gameobject, Vector3 vector, float time)
	{
		yield return new WaitForSeconds(1);
		iTween.MoveTo(gameobject, vector, time);
	}

	/// <summary>
	/// Turns the transform from its current rotation to the given Euler angles over the given
	/// seconds. rate = 1 / time, so with time = 2 each frame adds half of deltaTime to t, which
	/// reaches 1 after about 2 seconds; Quaternion.Slerp clamps t, so an overshoot on the last
	/// frame lands exactly on the end rotation.
	/// </summary>
	public IEnumerator Rotation (Transform thisTransform, Vector3 degrees, float time)
	{
	    Quaternion startRotation = thisTransform.rotation;
	    Quaternion endRotation = Quaternion.Euler(degrees);
	    float rate = 1.0f/time;
	    float t = 0.0f;
	    
	    while (t < 1.0f)
	    {
	        t += Time.deltaTime * rate;
	        thisTransform.rotation = Quaternion.Slerp(startRotation, endRotation, t);
	        yield return null;
	    }
	}

	public IEnumerator Restart ()
	{
		yield return new WaitForSeconds(0.3f);
	               
	    Application.LoadLevel("Play Scene");
	}

	/// <summary>
	/// Acts only when the tutorial slider value is 0 and does nothing for any other value. It holds
	/// Play.play false, copies the "1", "2" and "3" scene objects and plays them in the order 3, 2,
	/// 1, one second each with a beep halfway through. Play.play turns true about 4.5 seconds after
	/// the start, and 1.5 seconds later the game-over objects are copied from their scene
	/// originals; the exit and restart handlers destroy those clones by name.
	/// </summary>
	public IEnumerator PlayVariable_and_InstantiateClones ()
	{
		if (Tutorial_Toggle_Slider.tutorial_toggle_slider_value == 0)
		{
		    Play.play = false;
		    Instantiate(GameObject.Find("1"));
		    Instantiate(GameObject.Find("2"));
		    Instantiate(GameObject.Find("3"));
		        
		    yield return new WaitForSeconds(1);
		        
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
		    yield return new WaitForSeconds(0.5f);
		    Play.play = true;
		    GameObject.Find("Countdown Finish Beep").audio.Play();
		    yield return new WaitForSeconds(1.5f);
		        
		    Instantiate(GameObject.Find("Game Over Plane"));
		    Instantiate(GameObject.Find("Game Over"));
		    Instantiate(GameObject.Find("Game Over Score"));
		    Instantiate(GameObject.Find("Game Over Exit Button"));
		    Instantiate(GameObject.Find("Time Elapsed"));
		    Instantiate(GameObject.Find("New High Score"));
		    Instantiate(GameObject.Find("Play Again Button"));
		}
	}

	/// <summary>
	/// GUI.depth 1 puts this full-screen background behind GUI drawn at depth 0, such as the
	/// difficulty toggle, because lower depth draws on top. It also mirrors the flag into
	/// Menu.options, which the difficulty toggle checks.
	/// </summary>
	public void OnGUI ()
	{
		if (options == true)
		{
			Menu.options = true;
			
			GUI.depth = 1;
	    	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), background_gui_texture, ScaleMode.StretchToFill, true);
	    }
	}
}
