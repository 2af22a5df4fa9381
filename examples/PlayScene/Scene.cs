/*
 * Builds the level that Host registers under "Play Scene". Build creates each object through Make
 * at a fixed position, then adds parts through small helpers: Box for a box collider, Text for a
 * text mesh, Ball for a rigidbody and its script, Sound for an audio source with a clip of a given
 * length, and Art for a named placeholder texture. The game's scripts go onto the one "Game"
 * object, apart from the ball scripts and Accelerometer_Rotate. Engine.Load calls Build first and
 * only then sends Awake and Main to the components, in the order they were added. So a script's
 * Main can find any object by name, and the AddComponent order below is the order those messages
 * run.
 */
using UnityEngine;

/// <summary>
/// "Play Scene" as the Unity editor held it: every object the scripts look up by name, with its
/// components and the inspector's values. What slides in waits off screen; the platforms, the
/// crane that brings the balls in and the buttons have box colliders; the ball templates lie where
/// they can never score.
/// </summary>
public static class Scene
{
	public static void Build()
	{
		Make("Main Camera", 0, 0, -10).AddComponent<Camera>().orthographicSize = 12.5f;

		Text(Make("Tilt City", 30, 7, 5), "Tilt City");
		Box(Make("Menu Play Button", 30, 2, 5), 8, 2.4f, 1);
		Box(Make("Menu Options Button", 30, -1, 5), 8, 2.4f, 1);
		Box(Make("Menu Statistics Button", 30, -4, 5), 8, 2.4f, 1);
		Box(Make("Menu Exit Button", 30, -7, 5), 8, 2.4f, 1);

		string[] colours = { "Red", "Green", "Blue", "Yellow" };
		// These are the same x values as the first row of Formations.formation_x, so red starts at
		// -12 and yellow at 12. The cylinders sit at y = -24 and the halos at -22, below the -12
		// and -10 that Formations moves them to.
		float[] first_formation = { -12, -5, 5, 12 };
		for (int i = 0; i < 4; i++)
		{
			Make(colours[i] + " Cylinder", first_formation[i], -24, 11).AddComponent<Animation>();
			Make(colours[i] + " Cylinder Halo", first_formation[i], -22, 11).AddComponent<Animation>();
		}
		Box(Make("Crane", 40, 5, 11), 14, 0.5f, 4);
		// Box hands back the object it was given, so the Big Cuboid can take its tilt script on
		// the next line.
		GameObject big_cuboid = Box(Make("Big Cuboid", 0, 20, 11), 14, 0.5f, 4);
		big_cuboid.AddComponent<Accelerometer_Rotate>();
		Box(Make("Small Cuboid 1", -9.24f, -20, 11), 7, 0.5f, 4);
		Box(Make("Small Cuboid 2", 9.055f, -20, 11), 7, 0.5f, 4);
		// These three stand at x = -100, away from the menu at x = 30 and the pause menu at x =
		// 100.
		Make("Big Cuboid (Clone)", -100, 1, 11);
		Make("Small Cuboid 1 (Clone)", -100, -3.5f, 11);
		Make("Small Cuboid 2 (Clone)", -100, -3.5f, 11);
		Make("Base", 0, -11, 11);
		Text(Make("Score", -18, 40, 11), "0");
		Text(Make("Score Text", -18, 43.5f, 11), "Score");
		Box(Make("Pause Button", 20, -7.5f, 5), 2, 2, 1);
		Make("Transparent Plane", -50, 0, 3);

		Make("Game Over Plane", 0, 20, 5);
		Text(Make("Game Over", 0, 23.5f, 1), "Game Over");
		Text(Make("Game Over Score", -8, 22.3f, 1), "Score : 0");
		Text(Make("Time Elapsed", -8, 20.9f, 1), "Time Elapsed : 0");
		Box(Make("Game Over Exit Button", -5, 17.7f, 1), 4, 1.2f, 1.2f);
		Box(Make("Play Again Button", 3.5f, 17.7f, 1), 4, 1.2f, 1.2f);
		Text(Make("New High Score", -7, 19.5f, 0), "New High Score");
		// Formations copies these three with Instantiate, then finds each copy by its digit plus
		// "(Clone)" and plays its Animation, so each of them needs that component.
		Make("1", 0, 0, 0).AddComponent<Animation>();
		Make("2", 0, 0, 0).AddComponent<Animation>();
		Make("3", 0, 0, 0).AddComponent<Animation>();

		Make("Pause Menu", 100, 0, 5);
		Box(Make("Play Button", 100, 2.5f, 1), 4, 1.2f, 1.2f);
		Box(Make("Restart Button", 100, 0.9f, 1), 4, 1.2f, 1.2f);
		Box(Make("Options Button", 100, -0.7f, 1), 4, 1.2f, 1.2f);
		Box(Make("Exit Button", 100, -2.3f, 1), 4, 1.2f, 1.2f);

		Ball<Red_Ball>("Red Ball");
		Ball<Green_Ball>("Green Ball");
		Ball<Blue_Ball>("Blue Ball");
		Ball<Yellow_Ball>("Yellow Ball");
		Ball<Glowing_Red_Ball>("Glowing Red Ball");
		Ball<Glowing_Green_Ball>("Glowing Green Ball");
		Ball<Glowing_Blue_Ball>("Glowing Blue Ball");
		Ball<Glowing_Yellow_Ball>("Glowing Yellow Ball");

		// A 120-second clip that loops and plays on load, since Load begins every playOnAwake
		// source after Awake and Main have run; it starts at volume 0.
		AudioSource music = Sound("Background Music", 120);
		music.loop = true;
		music.playOnAwake = true;
		music.volume = 0;
		// The lengths are the clips' durations in seconds; this 0.5 s beep fits the half-second
		// gaps of the countdown in Formations.
		Sound("Countdown Beep", 0.5f);
		Sound("Countdown Finish Beep", 1);
		Sound("Score Music", 1);
		Sound("Score Music 2", 1);

		// One pair of toggle textures is shared by the three difficulty scripts.
		Texture2D toggle_off = Art("Toggle Off"), toggle_on = Art("Toggle On");
		GameObject game = Make("Game", 0, 0, 0);
		Difficulty_Easy easy = game.AddComponent<Difficulty_Easy>();
		easy.gui_skin = new GUISkin();
		easy.toggle_false = toggle_off;
		easy.toggle_true = toggle_on;
		Difficulty_Medium medium = game.AddComponent<Difficulty_Medium>();
		medium.gui_skin = new GUISkin();
		medium.toggle_false = toggle_off;
		medium.toggle_true = toggle_on;
		Difficulty_Hard hard = game.AddComponent<Difficulty_Hard>();
		hard.gui_skin = new GUISkin();
		hard.toggle_false = toggle_off;
		hard.toggle_true = toggle_on;
		game.AddComponent<Pause_Menu>();
		game.AddComponent<Music_Volume>().gui_skin = new GUISkin();
		game.AddComponent<Sound_Volume>().gui_skin = new GUISkin();
		game.AddComponent<Tilt_Sensitivity>().gui_skin = new GUISkin();
		game.AddComponent<Tutorial_Toggle_Slider>().gui_skin = new GUISkin();
		game.AddComponent<Tutorial_ON_OFF_Text>().gui_skin_2 = new GUISkin();
		game.AddComponent<Menu>();
		game.AddComponent<Buttons_Clicking>().background_gui_texture = Art("Background");
		game.AddComponent<Play>();
		Statistics statistics = game.AddComponent<Statistics>();
		statistics.gui_skin = new GUISkin();
		statistics.white_line_vertical = Art("White Line Vertical");
		statistics.white_line_horizontal = Art("White Line Horizontal");
		Sign_In_Button sign_in = game.AddComponent<Sign_In_Button>();
		sign_in.gui_skin = new GUISkin();
		sign_in.sign_in_button = Art("Sign In Button");
		Leaderboard_Button leaderboard = game.AddComponent<Leaderboard_Button>();
		leaderboard.gui_skin = new GUISkin();
		leaderboard.leaderboard_button = Art("Leaderboard Button");
		// One skin object is shared by Tutorial, Tutorial_Trial_Success and Tutorial_Got_It, so a
		// style set through any of them shows in all three.
		GUISkin tutorial_skin = new GUISkin();
		Tutorial tutorial = game.AddComponent<Tutorial>();
		tutorial.gui_skin_3 = tutorial_skin;
		tutorial.tilt_icon = Art("Tilt Icon");
		tutorial.touch_icon = Art("Touch Icon");
		tutorial.touch_icon_inverted = Art("Touch Icon Inverted");
		game.AddComponent<Tutorial_Trial_Success>().gui_skin_3 = tutorial_skin;
		game.AddComponent<Tutorial_Repeated_Instantiate>();
		game.AddComponent<Tutorial_Got_It>().gui_skin_3 = tutorial_skin;
		// Formations.Main looks up the cylinders and halos by name, which works because Load sends
		// Main only after Build has made every object.
		game.AddComponent<Formations>();
	}

	static GameObject Make(string name, float x, float y, float z)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	static GameObject Box(GameObject o, float width, float height, float depth)
	{
		// The size is the collider's full extent in world units, centred on the object: 8 by 2.4
		// by 1 for each menu button.
		o.AddComponent<BoxCollider>().size = new Vector3(width, height, depth);
		return o;
	}

	static void Text(GameObject o, string text)
	{
		o.AddComponent<TextMesh>().text = text;
	}

	/// <summary>
	/// A blank placeholder for the game's art, named for it.
	/// </summary>
	static Texture2D Art(string name)
	{
		return new Texture2D { name = name };
	}

	static void Ball<T>(string name) where T : Component
	{
		// Templates are parked at y = -100, on the platforms' z of 11, and each gets its Rigidbody
		// before its script.
		GameObject ball = Make(name, 0, -100, 11);
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<T>();
	}

	static AudioSource Sound(string name, float length)
	{
		// Each sound sits at the camera's position, (0, 0, -10).
		AudioSource source = Make(name, 0, 0, -10).AddComponent<AudioSource>();
		source.clip = new AudioClip { length = length };
		return source;
	}
}
