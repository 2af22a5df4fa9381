using UnityEngine;

/// <summary>
/// Drives the green ball each frame in a fixed order, and the order matters. First come the
/// teleports for the fast-moving big cuboid and the formations flag. Then the rigidbody is removed
/// or added depending on the pause menu. Then come the scoring and falling checks for whichever
/// formation flags are set, and finally the velocity. Every velocity write replaces the previous
/// one, so the later small-cuboid blocks win over the big-cuboid bands whenever their conditions
/// overlap. The y velocity is always written as -9.81, so the fall speed stays constant instead of
/// accelerating.
/// </summary>
[System.Serializable]

public class Green_Ball : MonoBehaviour {
	
	//Declare a variable holding an object called big_cuboid.
	public GameObject big_cuboid;
	//Declare a variable holding an object called small_cuboid_1.
	public GameObject small_cuboid_1;
	//Declare a variable holding an object called small_cuboid_2.
	public GameObject small_cuboid_2;
	//Declare a variable holding an object called red_cylinder.
	public GameObject red_cylinder;
	//Declare a variable holding an object called green_cylinder.
	public GameObject green_cylinder;
	//Declare a variable holding an object called blue_cylinder.
	public GameObject blue_cylinder;
	//Declare a variable holding an object called yellow_cylinder.
	public GameObject yellow_cylinder;
	//Declare a variable holding an object called green_cylinder_halo.
	public GameObject green_cylinder_halo;
	//Declare a variable holding an object called green_ball_clone.
	public GameObject green_ball_clone;
	
	// Use this for initialization (just before the first frame update).
	void Start () {
	}
	
	// Update is called once per frame.
	void Update () {
		//If big_cuboid_moving_fast_1.
		if (Play.big_cuboid_moving_fast_1)
		{
			//If the ball's x is not less than or equal to 2.
			if (!(transform.position.x <= 2))
			{
				//If the ball's y is not greater than or equal to 2.
				if (!(transform.position.y >= 2))
				{
					//If the ball's y is not less than or equal to -2.
					if (!(transform.position.y <= -2))
					{
						//Equal the ball's current position to position.
						Vector3 position = transform.position;
						//Equal position's y-axis to 4.
						position.y = 4;
						//Equal the ball's current position to the new position.
						transform.position = position;
						//Say big_cuboid_moving_fast_1 is not true.
						Play.big_cuboid_moving_fast_1 = false;
					}
				}
			}
		}
		
		//If big_cuboid_moving_fast_2.
		if (Play.big_cuboid_moving_fast_2)
		{
			//If the ball's x is not greater than or equal to -2.
			if (!(transform.position.x >= -2))
			{
				//If the ball's y is not greater than or equal to 2.
				if (!(transform.position.y >= 2))
				{
					//If the ball's y is not less than or equal to -2.
					if (!(transform.position.y <= -2))
					{
						//Equal the ball's current position to position.
						Vector3 position = transform.position;
						//Equal position's y-axis to 4.
						position.y = 4;
						//Equal the ball's current position to the new position.
						transform.position = position;
						//Say big_cuboid_moving_fast_2 is not true.
						Play.big_cuboid_moving_fast_2 = false;
					}
				}
			}
		}
		
		//If the ball's y is not less than or equal to -4 (so that formations can change back and forth when in the right conditions).
		if (!(transform.position.y <= -4))
		{
			//Say formations_boolean is true.
			Formations.formations_boolean = true;
		}
		//Say if not.
		else
		{
			//Say formations_boolean is not true.
			Formations.formations_boolean = false;
		}
		
		//If the Pause Menu found.
		if (GameObject.Find ("Pause Menu(Clone)"))
		{
			//Destroy the rigidbody if the game has been paused.
			Destroy (GetComponent (typeof(Rigidbody)));
		}
		//Say if not.
		else if (!rigidbody)
		{
			//Add rigidbody component.
			gameObject.AddComponent (typeof(Rigidbody));
		}
		
		//If first_formation.
		if (Play.first_formation)
		{
			//If green_cylinder_fallen is not true.
			if (!Play.green_cylinder_fallen)
			{
				//If the ball's y is not greater than or equal to -8.
				if (!(transform.position.y >= -8))
				{
					//If the ball's y is not less than or equal to -8.5.
					if (!(transform.position.y <= -8.5f))
					{
						//If the ball's x axis is not greater than or equal to -2.
						if (!(transform.position.x >= -2))
						{
							//If the ball's x axis is not less than or equal to -8.
							if (!(transform.position.x <= -8))
							{
								//Play Green Cylinder Halo Animation First Formation.
								green_cylinder_halo.animation.Play ("Green Cylinder Halo Animation First Formation");
								//Increment score_int.
								++Play.score_int;
								//Show score.
								Play.score.text = Play.score_int.ToString ();
								//Equal the ball's current position to position.
								Vector3 position = transform.position;
								//Equal position's y-axis to -20.
								position.y = -20;
								//Equal the ball's current position to the new position.
								transform.position = position;
								//Play Score Music 2.
								GameObject.Find ("Score Music 2").audio.Play ();
							}
						}
					}
				}
			}
			
			//If the difference between the ball's y-axis and Base's y-axis is not greater than or equal to 1.
			if (!(transform.position.y - GameObject.Find ("Base").transform.position.y >= 1))
			{
				//If the difference between the ball's y-axis and Base's y-axis is not less than or equal to 0.
				if (!(transform.position.y - GameObject.Find ("Base").transform.position.y <= 0))
				{
					//Decrement score_int.
					--Play.score_int;
					//Show score.
					Play.score.text = Play.score_int.ToString ();
					//Equal the ball's current position to position.
					Vector3 position = transform.position;
					//Equal position's y-axis to -20.
					position.y = -20;
					//Equal the ball's current position to the new position.
					transform.position = position;
					//Destroy the ball.
					Destroy (gameObject);
				}
			}
			
			//If red_cylinder_fallen is not true.
			if (!Play.red_cylinder_fallen)
			{
				//If the ball's y is not greater than or equal to -8.
				if (!(transform.position.y >= -8))
				{
					//If the ball's y is not less than or equal to -8.5.
					if (!(transform.position.y <= -8.5f))
					{
						//If the ball's x axis is not greater than or equal to -10.
						if (!(transform.position.x >= -10))
						{
							//If the ball's x axis is not less than or equal to -16.
							if (!(transform.position.x <= -16))
							{
								//Vibrate the handheld device.
								Handheld.Vibrate ();
								//Play Red Cylinder Falling Animation First Formation.
								GameObject.Find ("Red Cylinder").animation.Play ("Red Cylinder Falling Animation First Formation");
								//Say red_cylinder_fallen is true.
								Play.red_cylinder_fallen = true;
								//Destroy Red Ball and Glowing Red Ball.
								Destroy (GameObject.Find ("Red Ball(Clone)"));
								// The glowing red ball is found by its clone name, like the plain
								// one, so only the first match in the scene is destroyed.
								// Red_cylinder_fallen was already set above, so this block runs
								// once per formation until something clears that flag. In the
								// first formation red falls only for x strictly between -16 and
								// -10, with y strictly between -8.5 and -8, so a ball at exactly x
								// = -10 does nothing.
								Destroy (GameObject.Find ("Glowing Red Ball(Clone)"));
							}
						}
					}
				}
			}
			
			//If blue_cylinder_fallen is not true.
			if (!Play.blue_cylinder_fallen)
			{
				//If the ball's y is not greater than or equal to -8.
				if (!(transform.position.y >= -8))
				{
					//If the ball's y is not less than or equal to -8.5.
					if (!(transform.position.y <= -8.5f))
					{
						//If the ball's x axis is not greater than or equal to 8.5.
						if (!(transform.position.x >= 8.5f))
						{
							//If the ball's x axis is not less than or equal to -2.
							if (!(transform.position.x <= -2))
							{
								//Vibrate the handheld device.
								Handheld.Vibrate ();
								//Play Blue Cylinder Falling Animation First Formation.
								GameObject.Find ("Blue Cylinder").animation.Play ("Blue Cylinder Falling Animation First Formation");
								//Say blue_cylinder_fallen is true.
								Play.blue_cylinder_fallen = true;
								//Destroy Blue Ball and Glowing Blue Ball.
								Destroy (GameObject.Find ("Blue Ball(Clone)"));
								// Blue falls in the first formation for x strictly between -2 and
								// 8.5, in the same y band of -8.5 to -8. That window touches the
								// green window at x = -2 but doesn't overlap it, because both
								// bounds are strict. A ball at x = -2 therefore neither scores nor
								// knocks anything over. The green check runs earlier and moves the
								// ball to y = -20, so once green scores, no cylinder can fall in
								// the same frame.
								Destroy (GameObject.Find ("Glowing Blue Ball(Clone)"));
							}
						}
					}
				}
			}
			
			//If yellow_cylinder_fallen is not true.
			if (!Play.yellow_cylinder_fallen)
			{
				//If the ball's y is not greater than or equal to -8.
				if (!(transform.position.y >= -8))
				{
					//If the ball's y is not less than or equal to -8.5.
					if (!(transform.position.y <= -8.5f))
					{
						//If the ball's x axis is not greater than or equal to 16.
						if (!(transform.position.x >= 16))
						{
							//If the ball's x axis is not less than or equal to 10.
							if (!(transform.position.x <= 10))
							{
								//Vibrate the handheld device.
								Handheld.Vibrate ();
								//Play Yellow Cylinder Falling Animation First Formation.
								GameObject.Find ("Yellow Cylinder").animation.Play ("Yellow Cylinder Falling Animation First Formation");
								//Say yellow_cylinder_fallen is true.
								Play.yellow_cylinder_fallen = true;
								//Destroy Yellow Ball and Glowing Yellow Ball.
								Destroy (GameObject.Find ("Yellow Ball(Clone)"));
								// Yellow falls in the first formation for x strictly between 10
								// and 16. The gap between 8.5 and 10 belongs to no cylinder, so a
								// ball landing there at cylinder height passes through without
								// scoring or falling. If it then drops to within one unit above
								// Base, the Base check costs a point on a later frame.
								Destroy (GameObject.Find ("Glowing Yellow Ball(Clone)"));
							}
						}
					}
				}
			}
		}
		
		//If second_formation.
		if (Play.second_formation)
		{
			//If green_cylinder_fallen is not true.
			if (!Play.green_cylinder_fallen)
			{
				//If the ball's y is not greater than or equal to -8.
				if (!(transform.position.y >= -8))
				{
					//If the ball's y is not less than or equal to -8.5.
					if (!(transform.position.y <= -8.5f))
					{
						//If the ball's x axis is not greater than or equal to 8.5.
						if (!(transform.position.x >= 8.5f))
						{
							//If the ball's x axis is not less than or equal to -2.
							if (!(transform.position.x <= -2))
							{
								//Play Green Cylinder Halo Animation Second Formation.
								green_cylinder_halo.animation.Play ("Green Cylinder Halo Animation Second Formation");
								//Increment score_int.
								++Play.score_int;
								//Show score.
								Play.score.text = Play.score_int.ToString ();
								//Equal the ball's current position to position.
								Vector3 position = transform.position;
								//Equal position's y-axis to -20.
								position.y = -20;
								//Equal the ball's current position to the new position.
								transform.position = position;
								//Play Score Music 2.
								GameObject.Find ("Score Music 2").audio.Play ();
							}
						}
					}
				}
			}
			
			//If the difference between the ball's y-axis and Base's y-axis is not greater than or equal to 1.
			if (!(transform.position.y - GameObject.Find ("Base").transform.position.y >= 1))
			{
				//If the difference between the ball's y-axis and Base's y-axis is not less than or equal to 0.
				if (!(transform.position.y - GameObject.Find ("Base").transform.position.y <= 0))
				{
					//Decrement score_int.
					--Play.score_int;
					//Show score.
					Play.score.text = Play.score_int.ToString ();
					//Equal the ball's current position to position.
					Vector3 position = transform.position;
					//Equal position's y-axis to -20.
					position.y = -20;
					//Equal the ball's current position to the new position.
					transform.position = position;
					//Destroy the ball.
					Destroy (gameObject);
				}
			}
			
			//If red_cylinder_fallen is not true.
			if (!Play.red_cylinder_fallen)
			{
				//If the ball's y is not greater than or equal to -8.
				if (!(transform.position.y >= -8))
				{
					//If the ball's y is not less than or equal to -8.5.
					if (!(transform.position.y <= -8.5f))
					{
						//If the ball's x axis is not greater than or equal to -10.
						if (!(transform.position.x >= -10))
						{
							//If the ball's x axis is not less than or equal to -16.
							if (!(transform.position.x <= -16))
							{
								//Vibrate the handheld device.
								Handheld.Vibrate ();
								//Play Red Cylinder Falling Animation First Formation.
								GameObject.Find ("Red Cylinder").animation.Play ("Red Cylinder Falling Animation First Formation");
								//Say red_cylinder_fallen is true.
								Play.red_cylinder_fallen = true;
								//Destroy Red Ball and Glowing Red Ball.
								Destroy (GameObject.Find ("Red Ball(Clone)"));
								// In the second formation green has moved to x between -2 and 8.5,
								// and red keeps its first-formation window of -16 to -10. Red also
								// keeps its first-formation animation name. Any change to the
								// green window here has to stay clear of the blue and red windows
								// below. If two windows overlap, one landing can score and knock a
								// cylinder over in the same frame, unless green scoring first has
								// already moved the ball to -20.
								Destroy (GameObject.Find ("Glowing Red Ball(Clone)"));
							}
						}
					}
				}
			}
			
			//If blue_cylinder_fallen is not true.
			if (!Play.blue_cylinder_fallen)
			{
				//If the ball's y is not greater than or equal to -8.
				if (!(transform.position.y >= -8))
				{
					//If the ball's y is not less than or equal to -8.5.
					if (!(transform.position.y <= -8.5f))
					{
						//If the ball's x axis is not greater than or equal to -2.
						if (!(transform.position.x >= -2))
						{
							//If the ball's x axis is not less than or equal to -8.
							if (!(transform.position.x <= -8))
							{
								//Vibrate the handheld device.
								Handheld.Vibrate ();
								//Play Blue Cylinder Falling Animation Second Formation.
								GameObject.Find ("Blue Cylinder").animation.Play ("Blue Cylinder Falling Animation Second Formation");
								//Say blue_cylinder_fallen is true.
								Play.blue_cylinder_fallen = true;
								//Destroy Blue Ball and Glowing Blue Ball.
								Destroy (GameObject.Find ("Blue Ball(Clone)"));
								// Blue takes the slot green had in the first formation, x strictly
								// between -8 and -2, and plays its own second-formation animation.
								// The Glowing Blue Ball clone is removed together with the plain
								// one. After that, later frames cannot reach these Destroy calls
								// again while blue_cylinder_fallen stays true.
								Destroy (GameObject.Find ("Glowing Blue Ball(Clone)"));
							}
						}
					}
				}
			}
			
			//If yellow_cylinder_fallen is not true.
			if (!Play.yellow_cylinder_fallen)
			{
				//If the ball's y is not greater than or equal to -8.
				if (!(transform.position.y >= -8))
				{
					//If the ball's y is not less than or equal to -8.5.
					if (!(transform.position.y <= -8.5f))
					{
						//If the ball's x axis is not greater than or equal to 16.
						if (!(transform.position.x >= 16))
						{
							//If the ball's x axis is not less than or equal to 10.
							if (!(transform.position.x <= 10))
							{
								//Vibrate the handheld device.
								Handheld.Vibrate ();
								//Play Yellow Cylinder Falling Animation First Formation.
								GameObject.Find ("Yellow Cylinder").animation.Play ("Yellow Cylinder Falling Animation First Formation");
								//Say yellow_cylinder_fallen is true.
								Play.yellow_cylinder_fallen = true;
								//Destroy Yellow Ball and Glowing Yellow Ball.
								Destroy (GameObject.Find ("Yellow Ball(Clone)"));
								// Yellow keeps the same window and animation as in the first
								// formation, x strictly between 10 and 16. The formation flags are
								// checked independently, not with else. If two of them were true
								// at once, both sets of windows would be tested in one frame, and
								// the same landing could score or fall twice.
								Destroy (GameObject.Find ("Glowing Yellow Ball(Clone)"));
							}
						}
					}
				}
			}
		}
		
		//If third_formation.
		if (Play.third_formation)
		{
			//If green_cylinder_fallen is not true.
			if (!Play.green_cylinder_fallen)
			{
				//If the ball's y is not greater than or equal to -8.
				if (!(transform.position.y >= -8))
				{
					//If the ball's y is not less than or equal to -8.5.
					if (!(transform.position.y <= -8.5f))
					{
						//If the ball's x axis is not greater than or equal to -2.
						if (!(transform.position.x >= -2))
						{
							//If the ball's x axis is not less than or equal to -8.
							if (!(transform.position.x <= -8))
							{
								//Play Green Cylinder Halo Animation First Formation.
								green_cylinder_halo.animation.Play ("Green Cylinder Halo Animation First Formation");
								//Increment score_int.
								++Play.score_int;
								//Show score.
								Play.score.text = Play.score_int.ToString ();
								//Equal the ball's current position to position.
								Vector3 position = transform.position;
								//Equal position's y-axis to -20.
								position.y = -20;
								//Equal the ball's current position to the new position.
								transform.position = position;
								//Play Score Music 2.
								GameObject.Find ("Score Music 2").audio.Play ();
							}
						}
					}
				}
			}
			
			//If the difference between the ball's y-axis and Base's y-axis is not greater than or equal to 1.
			if (!(transform.position.y - GameObject.Find ("Base").transform.position.y >= 1))
			{
				//If the difference between the ball's y-axis and Base's y-axis is not less than or equal to 0.
				if (!(transform.position.y - GameObject.Find ("Base").transform.position.y <= 0))
				{
					//Decrement score_int.
					--Play.score_int;
					//Show score.
					Play.score.text = Play.score_int.ToString ();
					//Equal the ball's current position to position.
					Vector3 position = transform.position;
					//Equal position's y-axis to -20.
					position.y = -20;
					//Equal the ball's current position to the new position.
					transform.position = position;
					//Destroy the ball.
					Destroy (gameObject);
				}
			}
			
			//If red_cylinder_fallen is not true.
			if (!Play.red_cylinder_fallen)
			{
				//If the ball's y is not greater than or equal to -8.
				if (!(transform.position.y >= -8))
				{
					//If the ball's y is not less than or equal to -8.5.
					if (!(transform.position.y <= -8.5f))
					{
						//If the ball's x axis is not greater than or equal to 16.
						if (!(transform.position.x >= 16))
						{
							//If the ball's x axis is not less than or equal to 10.
							if (!(transform.position.x <= 10))
							{
								//Vibrate the handheld device.
								Handheld.Vibrate ();
								//Play Red Cylinder Falling Animation Third Formation.
								GameObject.Find ("Red Cylinder").animation.Play ("Red Cylinder Falling Animation Third Formation");
								//Say red_cylinder_fallen is true.
								Play.red_cylinder_fallen = true;
								//Destroy Red Ball and Glowing Red Ball.
								Destroy (GameObject.Find ("Red Ball(Clone)"));
								// The third formation reuses the first-formation green window, x
								// strictly between -8 and -2, but red moves to the right-hand slot
								// of 10 to 16 with its own third-formation animation. Only these x
								// windows, the cylinder names and the animation names tell one
								// formation from another.
								Destroy (GameObject.Find ("Glowing Red Ball(Clone)"));
							}
						}
					}
				}
			}
			
			//If blue_cylinder_fallen is not true.
			if (!Play.blue_cylinder_fallen)
			{
				//If the ball's y is not greater than or equal to -8.
				if (!(transform.position.y >= -8))
				{
					//If the ball's y is not less than or equal to -8.5.
					if (!(transform.position.y <= -8.5f))
					{
						//If the ball's x axis is not greater than or equal to 8.5.
						if (!(transform.position.x >= 8.5f))
						{
							//If the ball's x axis is not less than or equal to -2.
							if (!(transform.position.x <= -2))
							{
								//Vibrate the handheld device.
								Handheld.Vibrate ();
								//Play Blue Cylinder Falling Animation First Formation.
								GameObject.Find ("Blue Cylinder").animation.Play ("Blue Cylinder Falling Animation First Formation");
								//Say blue_cylinder_fallen is true.
								Play.blue_cylinder_fallen = true;
								//Destroy Blue Ball and Glowing Blue Ball.
								Destroy (GameObject.Find ("Blue Ball(Clone)"));
								// Blue keeps the first-formation window, x strictly between -2 and
								// 8.5, and the first-formation animation name. Its right edge of
								// 8.5 is a float while the other bounds are whole numbers, so the
								// untouched strip up to 10 is 1.5 units wide.
								Destroy (GameObject.Find ("Glowing Blue Ball(Clone)"));
							}
						}
					}
				}
			}
			
			//If yellow_cylinder_fallen is not true.
			if (!Play.yellow_cylinder_fallen)
			{
				//If the ball's y is not greater than or equal to -8.
				if (!(transform.position.y >= -8))
				{
					//If the ball's y is not less than or equal to -8.5.
					if (!(transform.position.y <= -8.5f))
					{
						//If the ball's x axis is not greater than or equal to -10.
						if (!(transform.position.x >= -10))
						{
							//If the ball's x axis is not less than or equal to -16.
							if (!(transform.position.x <= -16))
							{
								//Vibrate the handheld device.
								Handheld.Vibrate ();
								//Play Yellow Cylinder Falling Animation Third Formation.
								GameObject.Find ("Yellow Cylinder").animation.Play ("Yellow Cylinder Falling Animation Third Formation");
								//Say yellow_cylinder_fallen is true.
								Play.yellow_cylinder_fallen = true;
								//Destroy Yellow Ball and Glowing Yellow Ball.
								Destroy (GameObject.Find ("Yellow Ball(Clone)"));
								// Yellow moves to the far-left slot, x strictly between -16 and
								// -10, so in this formation it swaps places with red. Each
								// cylinder's window and animation name have to move together. The
								// animation was made for a cylinder standing in that slot.
								Destroy (GameObject.Find ("Glowing Yellow Ball(Clone)"));
							}
						}
					}
				}
			}
		}
		
		//If fourth_formation.
		if (Play.fourth_formation)
		{
			//If green_cylinder_fallen is not true.
			if (!Play.green_cylinder_fallen)
			{
				//If the ball's y is not greater than or equal to -8.
				if (!(transform.position.y >= -8))
				{
					//If the ball's y is not less than or equal to -8.5.
					if (!(transform.position.y <= -8.5f))
					{
						//If the ball's x axis is not greater than or equal to -2.
						if (!(transform.position.x >= -2))
						{
							//If the ball's x axis is not less than or equal to -8.
							if (!(transform.position.x <= -8))
							{
								//Play Green Cylinder Halo Animation First Formation.
								green_cylinder_halo.animation.Play ("Green Cylinder Halo Animation First Formation");
								//Increment score_int.
								++Play.score_int;
								//Show score.
								Play.score.text = Play.score_int.ToString ();
								//Equal the ball's current position to position.
								Vector3 position = transform.position;
								//Equal position's y-axis to -20.
								position.y = -20;
								//Equal the ball's current position to the new position.
								transform.position = position;
								//Play Score Music 2.
								GameObject.Find ("Score Music 2").audio.Play ();
							}
						}
					}
				}
			}
			
			//If the difference between the ball's y-axis and Base's y-axis is not greater than or equal to 1.
			if (!(transform.position.y - GameObject.Find ("Base").transform.position.y >= 1))
			{
				//If the difference between the ball's y-axis and Base's y-axis is not less than or equal to 0.
				if (!(transform.position.y - GameObject.Find ("Base").transform.position.y <= 0))
				{
					//Decrement score_int.
					--Play.score_int;
					//Show score.
					Play.score.text = Play.score_int.ToString ();
					//Equal the ball's current position to position.
					Vector3 position = transform.position;
					//Equal position's y-axis to -20.
					position.y = -20;
					//Equal the ball's current position to the new position.
					transform.position = position;
					//Destroy the ball.
					Destroy (gameObject);
				}
			}
			
			//If red_cylinder_fallen is not true.
			if (!Play.red_cylinder_fallen)
			{
				//If the ball's y is not greater than or equal to -8.
				if (!(transform.position.y >= -8))
				{
					//If the ball's y is not less than or equal to -8.5.
					if (!(transform.position.y <= -8.5f))
					{
						//If the ball's x axis is not greater than or equal to 8.5.
						if (!(transform.position.x >= 8.5f))
						{
							//If the ball's x axis is not less than or equal to -2.
							if (!(transform.position.x <= -2))
							{
								//Vibrate the handheld device.
								Handheld.Vibrate ();
								//Play Red Cylinder Falling Animation Fourth Formation.
								GameObject.Find ("Red Cylinder").animation.Play ("Red Cylinder Falling Animation Fourth Formation");
								//Say red_cylinder_fallen is true.
								Play.red_cylinder_fallen = true;
								//Destroy Red Ball and Glowing Red Ball.
								Destroy (GameObject.Find ("Red Ball(Clone)"));
								// The fourth formation keeps green on the left-centre slot of -8
								// to -2. Red sits in the slot of -2 to 8.5 and uses a
								// fourth-formation animation. The Glowing Red Ball clone goes
								// together with the plain red ball, so neither lingers after the
								// cylinder falls.
								Destroy (GameObject.Find ("Glowing Red Ball(Clone)"));
							}
						}
					}
				}
			}
			
			//If blue_cylinder_fallen is not true.
			if (!Play.blue_cylinder_fallen)
			{
				//If the ball's y is not greater than or equal to -8.
				if (!(transform.position.y >= -8))
				{
					//If the ball's y is not less than or equal to -8.5.
					if (!(transform.position.y <= -8.5f))
					{
						//If the ball's x axis is not greater than or equal to -10.
						if (!(transform.position.x >= -10))
						{
							//If the ball's x axis is not less than or equal to -16.
							if (!(transform.position.x <= -16))
							{
								//Vibrate the handheld device.
								Handheld.Vibrate ();
								//Play Blue Cylinder Falling Animation Fourth Formation.
								GameObject.Find ("Blue Cylinder").animation.Play ("Blue Cylinder Falling Animation Fourth Formation");
								//Say blue_cylinder_fallen is true.
								Play.blue_cylinder_fallen = true;
								//Destroy Blue Ball and Glowing Blue Ball.
								Destroy (GameObject.Find ("Blue Ball(Clone)"));
								// Blue moves to the far-left slot, x strictly between -16 and -10,
								// with its own fourth-formation animation. Checking
								// blue_cylinder_fallen first keeps the vibration and animation
								// from repeating every frame while the ball sits inside the
								// window.
								Destroy (GameObject.Find ("Glowing Blue Ball(Clone)"));
							}
						}
					}
				}
			}
			
			//If yellow_cylinder_fallen is not true.
			if (!Play.yellow_cylinder_fallen)
			{
				//If the ball's y is not greater than or equal to -8.
				if (!(transform.position.y >= -8))
				{
					//If the ball's y is not less than or equal to -8.5.
					if (!(transform.position.y <= -8.5f))
					{
						//If the ball's x axis is not greater than or equal to 16.
						if (!(transform.position.x >= 16))
						{
							//If the ball's x axis is not less than or equal to 10.
							if (!(transform.position.x <= 10))
							{
								//Vibrate the handheld device.
								Handheld.Vibrate ();
								//Play Yellow Cylinder Falling Animation First Formation.
								GameObject.Find ("Yellow Cylinder").animation.Play ("Yellow Cylinder Falling Animation First Formation");
								//Say yellow_cylinder_fallen is true.
								Play.yellow_cylinder_fallen = true;
								//Destroy Yellow Ball and Glowing Yellow Ball.
								Destroy (GameObject.Find ("Yellow Ball(Clone)"));
								// Yellow keeps the first-formation slot and animation, x strictly
								// between 10 and 16. In this formation red, blue and yellow
								// together cover every scoring window except green's. That holds
								// as long as the bounds stay as written.
								Destroy (GameObject.Find ("Glowing Yellow Ball(Clone)"));
							}
						}
					}
				}
			}
		}
		
		//If fifth_formation.
		if (Play.fifth_formation)
		{
			//If green_cylinder_fallen is not true.
			if (!Play.green_cylinder_fallen)
			{
				//If the ball's y is not greater than or equal to -8.
				if (!(transform.position.y >= -8))
				{
					//If the ball's y is not less than or equal to -8.5.
					if (!(transform.position.y <= -8.5f))
					{
						//If the ball's x axis is not greater than or equal to 16.
						if (!(transform.position.x >= 16))
						{
							//If the ball's x axis is not less than or equal to 10.
							if (!(transform.position.x <= 10))
							{
								//Play Green Cylinder Halo Animation Fifth Formation.
								green_cylinder_halo.animation.Play ("Green Cylinder Halo Animation Fifth Formation");
								//Increment score_int.
								++Play.score_int;
								//Show score.
								Play.score.text = Play.score_int.ToString ();
								//Equal the ball's current position to position.
								Vector3 position = transform.position;
								//Equal position's y-axis to -20.
								position.y = -20;
								//Equal the ball's current position to the new position.
								transform.position = position;
								//Play Score Music 2.
								GameObject.Find ("Score Music 2").audio.Play ();
							}
						}
					}
				}
			}
			
			//If the difference between the ball's y-axis and Base's y-axis is not greater than or equal to 1.
			if (!(transform.position.y - GameObject.Find ("Base").transform.position.y >= 1))
			{
				//If the difference between the ball's y-axis and Base's y-axis is not less than or equal to 0.
				if (!(transform.position.y - GameObject.Find ("Base").transform.position.y <= 0))
				{
					//Decrement score_int.
					--Play.score_int;
					//Show score.
					Play.score.text = Play.score_int.ToString ();
					//Equal the ball's current position to position.
					Vector3 position = transform.position;
					//Equal position's y-axis to -20.
					position.y = -20;
					//Equal the ball's current position to the new position.
					transform.position = position;
					//Destroy the ball.
					Destroy (gameObject);
				}
			}
			
			//If red_cylinder_fallen is not true.
			if (!Play.red_cylinder_fallen)
			{
				//If the ball's y is not greater than or equal to -8.
				if (!(transform.position.y >= -8))
				{
					//If the ball's y is not less than or equal to -8.5.
					if (!(transform.position.y <= -8.5f))
					{
						//If the ball's x axis is not greater than or equal to -10.
						if (!(transform.position.x >= -10))
						{
							//If the ball's x axis is not less than or equal to -16.
							if (!(transform.position.x <= -16))
							{
								//Vibrate the handheld device.
								Handheld.Vibrate ();
								//Play Red Cylinder Falling Animation First Formation.
								GameObject.Find ("Red Cylinder").animation.Play ("Red Cylinder Falling Animation First Formation");
								//Say red_cylinder_fallen is true.
								Play.red_cylinder_fallen = true;
								//Destroy Red Ball and Glowing Red Ball.
								Destroy (GameObject.Find ("Red Ball(Clone)"));
								// In the fifth formation green moves to the far-right slot of 10
								// to 16 with a fifth-formation halo animation. Red keeps the
								// far-left slot of -16 to -10 and the first-formation animation.
								Destroy (GameObject.Find ("Glowing Red Ball(Clone)"));
							}
						}
					}
				}
			}
			
			//If blue_cylinder_fallen is not true.
			if (!Play.blue_cylinder_fallen)
			{
				//If the ball's y is not greater than or equal to -8.
				if (!(transform.position.y >= -8))
				{
					//If the ball's y is not less than or equal to -8.5.
					if (!(transform.position.y <= -8.5f))
					{
						//If the ball's x axis is not greater than or equal to 8.5.
						if (!(transform.position.x >= 8.5f))
						{
							//If the ball's x axis is not less than or equal to -2.
							if (!(transform.position.x <= -2))
							{
								//Vibrate the handheld device.
								Handheld.Vibrate ();
								//Play Blue Cylinder Falling Animation First Formation.
								GameObject.Find ("Blue Cylinder").animation.Play ("Blue Cylinder Falling Animation First Formation");
								//Say blue_cylinder_fallen is true.
								Play.blue_cylinder_fallen = true;
								//Destroy Blue Ball and Glowing Blue Ball.
								Destroy (GameObject.Find ("Blue Ball(Clone)"));
								// Blue keeps the first-formation window, x strictly between -2 and
								// 8.5, and the first-formation animation.
								Destroy (GameObject.Find ("Glowing Blue Ball(Clone)"));
							}
						}
					}
				}
			}
			
			//If yellow_cylinder_fallen is not true.
			if (!Play.yellow_cylinder_fallen)
			{
				//If the ball's y is not greater than or equal to -8.
				if (!(transform.position.y >= -8))
				{
					//If the ball's y is not less than or equal to -8.5.
					if (!(transform.position.y <= -8.5f))
					{
						//If the ball's x axis is not greater than or equal to -2.
						if (!(transform.position.x >= -2))
						{
							//If the ball's x axis is not less than or equal to -8.
							if (!(transform.position.x <= -8))
							{
								//Vibrate the handheld device.
								Handheld.Vibrate ();
								//Play Yellow Cylinder Falling Animation Fifth Formation.
								GameObject.Find ("Yellow Cylinder").animation.Play ("Yellow Cylinder Falling Animation Fifth Formation");
								//Say yellow_cylinder_fallen is true.
								Play.yellow_cylinder_fallen = true;
								//Destroy Yellow Ball and Glowing Yellow Ball.
								Destroy (GameObject.Find ("Yellow Ball(Clone)"));
								// Yellow takes the left-centre slot, x strictly between -8 and -2,
								// with a fifth-formation animation. Between 8.5 and 10 there is
								// still no window, as in every formation. A ball there at cylinder
								// height can still cost a point at Base.
								Destroy (GameObject.Find ("Glowing Yellow Ball(Clone)"));
							}
						}
					}
				}
			}
		}
		
		//Do not steer the ball while the pause menu has taken its rigidbody away.
		if (!rigidbody)
		{
			return;
		}
		//Equal the ball's y minus the big_cuboid's y to big_cuboid_distance.
		float big_cuboid_distance = transform.position.y - big_cuboid.transform.position.y;
		//Equal the ball's y minus the small_cuboid_1's y to small_cuboid_1_distance.
		float small_cuboid_1_distance = transform.position.y - small_cuboid_1.transform.position.y;
		//Equal the ball's y minus the small_cuboid_2's y to small_cuboid_2_distance.
		float small_cuboid_2_distance = transform.position.y - small_cuboid_2.transform.position.y;
		
		//Maintain greater speed when the distance between the ball and big_cuboid is greater than 6 (so that the ball can't be trapped).
		if (!(big_cuboid_distance <= 6))
		{
			//Maintain greater horizontal velocity.
			rigidbody.velocity = new Vector3 (-10, -9.81f, 0);
		}
		
		//Maintain normal speed when the distance between the ball and big_cuboid is greater than 4 and not greater than 6.
		if (!(big_cuboid_distance <= 4) && !(big_cuboid_distance > 6))
		{
			//Maintain normal horizontal velocity.
			rigidbody.velocity = new Vector3 (-5, -9.81f, 0);
		}
		
		//Follow big_cuboid's tilt when the distance between the ball and big_cuboid is not greater than 4.
		if (!(big_cuboid_distance > 4))
		{
			//If big_cuboid's rotation is not less than or equal to 0.
			if (!(big_cuboid.transform.rotation.z <= 0))
			{
				//If the ball's x is not less than or equal to 0.
				if (!(transform.position.x <= 0))
				{
					//Move left.
					rigidbody.velocity = new Vector3 (-1, -9.81f, 0);
				}
			}
			
			//If big_cuboid's rotation is not greater than or equal to 0.
			if (!(big_cuboid.transform.rotation.z >= 0))
			{
				//If the ball's x is not greater than or equal to 0.
				if (!(transform.position.x >= 0))
				{
					//Move right.
					rigidbody.velocity = new Vector3 (1, -9.81f, 0);
				}
			}
		}
		
		//If small_cuboid_1_distance is not greater than 3.
		if (!(small_cuboid_1_distance > 3))
		{
			//If small_cuboid_1's rotation is not less than or equal to 0.
			if (!(small_cuboid_1.transform.rotation.z <= 0))
			{
				//If the ball's x is not greater than or equal to 0.
				if (!(transform.position.x >= 0))
				{
					//Move left.
					rigidbody.velocity = new Vector3 (-1, -9.81f, 0);
				}
			}
			
			//If small_cuboid_1's rotation is not greater than or equal to 0.
			if (!(small_cuboid_1.transform.rotation.z >= 0))
			{
				//If the ball's x is not greater than or equal to 0.
				if (!(transform.position.x >= 0))
				{
					//Move right.
					rigidbody.velocity = new Vector3 (1, -9.81f, 0);
				}
			}
		}
		
		//If small_cuboid_2_distance is not greater than 3.
		if (!(small_cuboid_2_distance > 3))
		{
			//If small_cuboid_2's rotation is not less than or equal to 0.
			if (!(small_cuboid_2.transform.rotation.z <= 0))
			{
				//If the ball's x is not less than or equal to 0.
				if (!(transform.position.x <= 0))
				{
					//Move left.
					rigidbody.velocity = new Vector3 (-1, -9.81f, 0);
				}
			}
			
			//If small_cuboid_2's rotation is not greater than or equal to 0.
			if (!(small_cuboid_2.transform.rotation.z >= 0))
			{
				//If the ball's x is not less than or equal to 0.
				if (!(transform.position.x <= 0))
				{
					//Move right.
					rigidbody.velocity = new Vector3 (1, -9.81f, 0);
				}
			}
		}
   }
	
	//Find the objects in the scene.
	void Main () {
		//Find Big Cuboid.
		big_cuboid = GameObject.Find ("Big Cuboid");
		//Find Small Cuboid 1.
		small_cuboid_1 = GameObject.Find ("Small Cuboid 1");
		//Find Small Cuboid 2.
		small_cuboid_2 = GameObject.Find ("Small Cuboid 2");
		//Find Red Cylinder.
		red_cylinder = GameObject.Find ("Red Cylinder");
		//Find Green Cylinder.
		green_cylinder = GameObject.Find ("Green Cylinder");
		//Find Blue Cylinder.
		blue_cylinder = GameObject.Find ("Blue Cylinder");
		//Find Yellow Cylinder.
		yellow_cylinder = GameObject.Find ("Yellow Cylinder");
		//Find Green Cylinder Halo.
		green_cylinder_halo = GameObject.Find ("Green Cylinder Halo");
		//Find Green Ball clone.
		green_ball_clone = GameObject.Find ("Green Ball(Clone)");
	}
}
