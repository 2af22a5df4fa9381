/*
 * Each frame, this drives one blue ball through a fixed playfield. It reads and writes static
 * flags on Play (formation, cylinder-fallen, fast-cuboid flags), the score on Play, and
 * Formations.formations_boolean. The active formation flag decides which x window below the
 * cuboids counts as the blue target (+2) and which windows knock over the red, green and yellow
 * cylinders. Landing just above Base costs a point and removes the ball. After those checks the
 * ball's Rigidbody velocity is overwritten from its height above the three cuboids and their tilt,
 * unless a pause menu has removed the body.
 */
using UnityEngine;

[System.Serializable]
public class Glowing_Blue_Ball : MonoBehaviour {

	/// <summary>
	/// Used each frame for the ball's height above it and for the sign of its rotation.z, which
	/// picks the steering direction.
	/// </summary>
	public GameObject big_cuboid;
	/// <summary>
	/// Checked only for balls left of x = 0 once the ball is 3 units or less above it.
	/// </summary>
	public GameObject small_cuboid_1;
	/// <summary>
	/// Checked only for balls right of x = 0 once the ball is 3 units or less above it.
	/// </summary>
	public GameObject small_cuboid_2;
	public GameObject red_cylinder;
	public GameObject green_cylinder;
	public GameObject blue_cylinder;
	public GameObject yellow_cylinder;
	/// <summary>
	/// Its animation is played whenever this ball lands in the blue window of the active formation.
	/// </summary>
	public GameObject blue_cylinder_halo;
	public GameObject glowing_blue_ball_clone;

	// Use this for initialization
	virtual public void Start () {
	
	}
	
	// Update is called once per frame
	virtual public void Update () {

		// BIG CUBOID ROTATION

		if(Play.big_cuboid_moving_fast_1)
		{
			// While the first fast flag is set, a ball right of x = 2 and with y strictly between
			// -2 and 2 is lifted to y = 4. For example, (3, 0.5, z) becomes (3, 4, z). The flag is
			// then cleared, so only the first ball to match does this.
			if(transform.position.x > 2)
			{
				if(transform.position.y < 2)
				{
					if(transform.position.y > -2)
					{
						transform.position = new Vector3(transform.position.x, 4, transform.position.z);
						
						Play.big_cuboid_moving_fast_1 = false;
					}
				}
			}
		}
		
		// This mirrors the first fast flag for the left side: x below -2, the same y band, and the
		// same lift to y = 4.
		if(Play.big_cuboid_moving_fast_2)
		{
			if(transform.position.x < -2)
			{
				if(transform.position.y < 2)
				{
					if(transform.position.y > -2)
					{
						transform.position = new Vector3(transform.position.x, 4, transform.position.z);
						
						Play.big_cuboid_moving_fast_2 = false;
					}
				}
			}
		}

		// THE MAIN CHECKING WHETHER THE PLAYER HAS FAILED OR NOT

		if(transform.position.y > -4)
		{
			// This is rewritten by every ball every frame, so with several balls the last one
			// updated in the frame decides the value. A ball moved to y = -20 by a score or
			// penalty sets it false.
			Formations.formations_boolean = true;
		}

		else
		{
			Formations.formations_boolean = false;
		}

		// OPTIMISING THE RIGIDBODIES

		if(GameObject.Find("Pause Menu(Clone)"))
		{
			// While the pause menu exists the body is removed, and it is added again once the menu
			// is gone. The tilt steering at the end of this method writes this body's velocity, so
			// it waits until the body is back.
			Destroy(GetComponent(typeof(Rigidbody)));
		}

		else if (!rigidbody)
		{
			// The body is added back on the first frame with no pause menu, so steering can resume
			// on that frame.
			gameObject.AddComponent(typeof(Rigidbody));
		}

		// THE MAIN SCORING LINES FOR THE FIRST FORMATION

		if(Play.first_formation)
		{
			// Every cylinder check uses the same thin band, with y strictly between -8.5 and -8.
			// Only the x window changes per colour and formation.
			if(!Play.blue_cylinder_fallen)
			{
				if(transform.position.y < -8)
				{
					if(transform.position.y > -8.5f)
					{
						if(transform.position.x < 8.5f)
						{
							if(transform.position.x > -2)
							{
								// Example: with the score at 5, a ball at (3, -8.2) gives 7 and
								// moves to (3, -20). Because the move happens now, the Base and
								// cylinder checks below see y = -20 in this same frame and cannot
								// fire.
								blue_cylinder_halo.animation.Play("Blue Cylinder Halo Animation First Formation");
								
								Play.score_int += 2;
								Play.score.text = Play.score_int.ToString();
								
								transform.position = new Vector3(transform.position.x, -20, transform.position.z);
								
								GameObject.Find("Score Music").audio.Play();
							}
						}
					}
				}
			}
			
			// This runs when the ball is strictly between 0 and 1 unit above Base. If the blue
			// window above already matched, the ball is at -20 and this cannot also apply.
			if(transform.position.y - GameObject.Find("Base").transform.position.y < 1)
			{
				if(transform.position.y - GameObject.Find("Base").transform.position.y > 0)
				{
					Play.score_int -= 1;
					Play.score.text = Play.score_int.ToString();
					
					// Destroy takes effect at the end of the frame, so the rest of Update still
					// runs. Moving the ball to -20 first keeps the later y-band checks from
					// matching.
					transform.position = new Vector3(transform.position.x, -20, transform.position.z);
					
					// This ball goes, whatever other clones of it are in play.
					Destroy(gameObject);
				}
			}
			
			// The fallen flag lets each cylinder fall at most once while it stays set. After a
			// hit, the ball is not moved, so only this flag stops a repeat on the next frame.
			if(!Play.red_cylinder_fallen)
			{
				if(transform.position.y < -8)
				{
					if(transform.position.y > -8.5f)
					{
						if(transform.position.x < -10)
						{
							if(transform.position.x > -16)
							{
								Handheld.Vibrate();
							
								GameObject.Find("Red Cylinder").animation.Play("Red Cylinder Falling Animation First Formation");
							
								Play.red_cylinder_fallen = true;
								
								// GameObject.Find returns one object with the name, so this
								// removes a single red clone and a single glowing red clone.
								Destroy(GameObject.Find("Red Ball(Clone)"));
								
								Destroy(GameObject.Find("Glowing Red Ball(Clone)"));
							}
						}
					}
				}
			}
			
			// In the first formation the green window is -8 < x < -2, which lies between the red
			// window (-16, -10) and the blue window (-2, 8.5).
			if(!Play.green_cylinder_fallen)
			{
				if(transform.position.y < -8)
				{
					if(transform.position.y > -8.5f)
					{
						if(transform.position.x < -2)
						{
							if(transform.position.x > -8)
							{
								Handheld.Vibrate();
							
								GameObject.Find("Green Cylinder").animation.Play("Green Cylinder Falling Animation First Formation");
							
								Play.green_cylinder_fallen = true;
								
								Destroy(GameObject.Find("Green Ball(Clone)"));
								
								Destroy(GameObject.Find("Glowing Green Ball(Clone)"));
							}
						}
					}
				}
			}
			
			// Yellow's window is 10 < x < 16. Balls with x in [-10, -8] or [8.5, 10] fall into no
			// window and score nothing in this formation.
			if(!Play.yellow_cylinder_fallen)
			{
				if(transform.position.y < -8)
				{
					if(transform.position.y > -8.5f)
					{
						if(transform.position.x < 16)
						{
							if(transform.position.x > 10)
							{
								Handheld.Vibrate();
							
								GameObject.Find("Yellow Cylinder").animation.Play("Yellow Cylinder Falling Animation First Formation");
							
								Play.yellow_cylinder_fallen = true;
								
								Destroy(GameObject.Find("Yellow Ball(Clone)"));
								
								Destroy(GameObject.Find("Glowing Yellow Ball(Clone)"));
							}
						}
					}
				}
			}
		}

		// THE MAIN SCORING LINES FOR THE SECOND FORMATION

		if(Play.second_formation)
		{
			// In the second formation, blue and green swap windows compared with the first: blue
			// now needs -8 < x < -2.
			if(!Play.blue_cylinder_fallen)
			{
				if(transform.position.y < -8)
				{
					if(transform.position.y > -8.5f)
					{
						if(transform.position.x < -2)
						{
							if(transform.position.x > -8)
							{
								blue_cylinder_halo.animation.Play("Blue Cylinder Halo Animation Second Formation");
								
								Play.score_int += 2;
								Play.score.text = Play.score_int.ToString();
								
								transform.position = new Vector3(transform.position.x, -20, transform.position.z);
								
								GameObject.Find("Score Music").audio.Play();
							}
						}
					}
				}
			}
			
			// This penalty is the same for every formation: -1 point when the ball is strictly
			// within 1 unit above Base, then the ball is moved to -20 and destroyed.
			if(transform.position.y - GameObject.Find("Base").transform.position.y < 1)
			{
				if(transform.position.y - GameObject.Find("Base").transform.position.y > 0)
				{
					Play.score_int -= 1;
					Play.score.text = Play.score_int.ToString();
					
					transform.position = new Vector3(transform.position.x, -20, transform.position.z);
					
					Destroy(gameObject);
				}
			}
			
			if(!Play.red_cylinder_fallen)
			{
				if(transform.position.y < -8)
				{
					if(transform.position.y > -8.5f)
					{
						if(transform.position.x < -10)
						{
							if(transform.position.x > -16)
							{
								Handheld.Vibrate();
							
								GameObject.Find("Red Cylinder").animation.Play("Red Cylinder Falling Animation First Formation");
							
								Play.red_cylinder_fallen = true;
								
								Destroy(GameObject.Find("Red Ball(Clone)"));
								
								Destroy(GameObject.Find("Glowing Red Ball(Clone)"));
							}
						}
					}
				}
			}
			
			// Green takes the former blue window, -2 < x < 8.5, in this formation.
			if(!Play.green_cylinder_fallen)
			{
				if(transform.position.y < -8)
				{
					if(transform.position.y > -8.5f)
					{
						if(transform.position.x < 8.5f)
						{
							if(transform.position.x > -2)
							{
								Handheld.Vibrate();
							
								GameObject.Find("Green Cylinder").animation.Play("Green Cylinder Falling Animation Second Formation");
							
								Play.green_cylinder_fallen = true;
								
								Destroy(GameObject.Find("Green Ball(Clone)"));
								
								Destroy(GameObject.Find("Glowing Green Ball(Clone)"));
							}
						}
					}
				}
			}
			
			if(!Play.yellow_cylinder_fallen)
			{
				if(transform.position.y < -8)
				{
					if(transform.position.y > -8.5f)
					{
						if(transform.position.x < 16)
						{
							if(transform.position.x > 10)
							{
								Handheld.Vibrate();
							
								GameObject.Find("Yellow Cylinder").animation.Play("Yellow Cylinder Falling Animation First Formation");
							
								Play.yellow_cylinder_fallen = true;
								
								Destroy(GameObject.Find("Yellow Ball(Clone)"));
								
								Destroy(GameObject.Find("Glowing Yellow Ball(Clone)"));
							}
						}
					}
				}
			}
		}

		// THE MAIN SCORING LINES FOR THE THIRD FORMATION

		if(Play.third_formation)
		{
			// In the third formation blue keeps the window -2 < x < 8.5, while red and yellow swap
			// sides: red needs 10 < x < 16 and yellow needs -16 < x < -10.
			if(!Play.blue_cylinder_fallen)
			{
				if(transform.position.y < -8)
				{
					if(transform.position.y > -8.5f)
					{
						if(transform.position.x < 8.5f)
						{
							if(transform.position.x > -2)
							{
								blue_cylinder_halo.animation.Play("Blue Cylinder Halo Animation First Formation");
								
								Play.score_int += 2;
								Play.score.text = Play.score_int.ToString();
								
								transform.position = new Vector3(transform.position.x, -20, transform.position.z);
								
								GameObject.Find("Score Music").audio.Play();
							}
						}
					}
				}
			}
			
			// The same Base penalty applies here, so a ball within 1 unit above Base loses a point
			// and is removed.
			if(transform.position.y - GameObject.Find("Base").transform.position.y < 1)
			{
				if(transform.position.y - GameObject.Find("Base").transform.position.y > 0)
				{
					Play.score_int -= 1;
					Play.score.text = Play.score_int.ToString();
					
					transform.position = new Vector3(transform.position.x, -20, transform.position.z);
					
					Destroy(gameObject);
				}
			}
			
			// Red's window here is 10 < x < 16, the far-right slot.
			if(!Play.red_cylinder_fallen)
			{
				if(transform.position.y < -8)
				{
					if(transform.position.y > -8.5f)
					{
						if(transform.position.x < 16)
						{
							if(transform.position.x > 10)
							{
								Handheld.Vibrate();
							
								GameObject.Find("Red Cylinder").animation.Play("Red Cylinder Falling Animation Third Formation");
							
								Play.red_cylinder_fallen = true;
								
								Destroy(GameObject.Find("Red Ball(Clone)"));
								
								Destroy(GameObject.Find("Glowing Red Ball(Clone)"));
							}
						}
					}
				}
			}
			
			if(!Play.green_cylinder_fallen)
			{
				if(transform.position.y < -8)
				{
					if(transform.position.y > -8.5f)
					{
						if(transform.position.x < -2)
						{
							if(transform.position.x > -8)
							{
								Handheld.Vibrate();
							
								GameObject.Find("Green Cylinder").animation.Play("Green Cylinder Falling Animation First Formation");
							
								Play.green_cylinder_fallen = true;
								
								Destroy(GameObject.Find("Green Ball(Clone)"));
								
								Destroy(GameObject.Find("Glowing Green Ball(Clone)"));
							}
						}
					}
				}
			}
			
			// Yellow's window here is -16 < x < -10, the far-left slot.
			if(!Play.yellow_cylinder_fallen)
			{
				if(transform.position.y < -8)
				{
					if(transform.position.y > -8.5f)
					{
						if(transform.position.x < -10)
						{
							if(transform.position.x > -16)
							{
								Handheld.Vibrate();
							
								GameObject.Find("Yellow Cylinder").animation.Play("Yellow Cylinder Falling Animation Third Formation");
							
								Play.yellow_cylinder_fallen = true;
								
								Destroy(GameObject.Find("Yellow Ball(Clone)"));
								
								Destroy(GameObject.Find("Glowing Yellow Ball(Clone)"));
							}
						}
					}
				}
			}
		}

		// THE MAIN SCORING LINES FOR THE FOURTH FORMATION

		if(Play.fourth_formation)
		{
			// In the fourth formation the blue target is the far-left window, -16 < x < -10.
			if(!Play.blue_cylinder_fallen)
			{
				if(transform.position.y < -8)
				{
					if(transform.position.y > -8.5f)
					{
						if(transform.position.x < -10)
						{
							if(transform.position.x > -16)
							{
								blue_cylinder_halo.animation.Play("Blue Cylinder Halo Animation Fourth Formation");
								
								Play.score_int += 2;
								Play.score.text = Play.score_int.ToString();
								
								transform.position = new Vector3(transform.position.x, -20, transform.position.z);
								
								GameObject.Find("Score Music").audio.Play();
							}
						}
					}
				}
			}
			
			if(transform.position.y - GameObject.Find("Base").transform.position.y < 1)
			{
				if(transform.position.y - GameObject.Find("Base").transform.position.y > 0)
				{
					Play.score_int -= 1;
					Play.score.text = Play.score_int.ToString();
					
					transform.position = new Vector3(transform.position.x, -20, transform.position.z);
					
					Destroy(gameObject);
				}
			}
			
			// Red takes the central window, -2 < x < 8.5, in this formation.
			if(!Play.red_cylinder_fallen)
			{
				if(transform.position.y < -8)
				{
					if(transform.position.y > -8.5f)
					{
						if(transform.position.x < 8.5f)
						{
							if(transform.position.x > -2)
							{
								Handheld.Vibrate();
							
								GameObject.Find("Red Cylinder").animation.Play("Red Cylinder Falling Animation Fourth Formation");
							
								Play.red_cylinder_fallen = true;
								
								Destroy(GameObject.Find("Red Ball(Clone)"));
								
								Destroy(GameObject.Find("Glowing Red Ball(Clone)"));
							}
						}
					}
				}
			}
			
			if(!Play.green_cylinder_fallen)
			{
				if(transform.position.y < -8)
				{
					if(transform.position.y > -8.5f)
					{
						if(transform.position.x < -2)
						{
							if(transform.position.x > -8)
							{
								Handheld.Vibrate();
							
								GameObject.Find("Green Cylinder").animation.Play("Green Cylinder Falling Animation First Formation");
							
								Play.green_cylinder_fallen = true;
								
								Destroy(GameObject.Find("Green Ball(Clone)"));
								
								Destroy(GameObject.Find("Glowing Green Ball(Clone)"));
							}
						}
					}
				}
			}
			
			if(!Play.yellow_cylinder_fallen)
			{
				if(transform.position.y < -8)
				{
					if(transform.position.y > -8.5f)
					{
						if(transform.position.x < 16)
						{
							if(transform.position.x > 10)
							{
								Handheld.Vibrate();
							
								GameObject.Find("Yellow Cylinder").animation.Play("Yellow Cylinder Falling Animation First Formation");
							
								Play.yellow_cylinder_fallen = true;
								
								Destroy(GameObject.Find("Yellow Ball(Clone)"));
								
								Destroy(GameObject.Find("Glowing Yellow Ball(Clone)"));
							}
						}
					}
				}
			}
		}

		// THE MAIN SCORING LINES FOR THE FIFTH FORMATION

		if(Play.fifth_formation)
		{
			// In the fifth formation blue is again central (-2, 8.5). Red is far left, green is
			// far right (10, 16), and yellow is (-8, -2).
			if(!Play.blue_cylinder_fallen)
			{
				if(transform.position.y < -8)
				{
					if(transform.position.y > -8.5f)
					{
						if(transform.position.x < 8.5f)
						{
							if(transform.position.x > -2)
							{
								blue_cylinder_halo.animation.Play("Blue Cylinder Halo Animation First Formation");
								
								Play.score_int += 2;
								Play.score.text = Play.score_int.ToString();
								
								transform.position = new Vector3(transform.position.x, -20, transform.position.z);
								
								GameObject.Find("Score Music").audio.Play();
							}
						}
					}
				}
			}
			
			if(transform.position.y - GameObject.Find("Base").transform.position.y < 1)
			{
				if(transform.position.y - GameObject.Find("Base").transform.position.y > 0)
				{
					Play.score_int -= 1;
					Play.score.text = Play.score_int.ToString();
					
					transform.position = new Vector3(transform.position.x, -20, transform.position.z);
					
					Destroy(gameObject);
				}
			}
			
			if(!Play.red_cylinder_fallen)
			{
				if(transform.position.y < -8)
				{
					if(transform.position.y > -8.5f)
					{
						if(transform.position.x < -10)
						{
							if(transform.position.x > -16)
							{
								Handheld.Vibrate();
							
								GameObject.Find("Red Cylinder").animation.Play("Red Cylinder Falling Animation First Formation");
							
								Play.red_cylinder_fallen = true;
								
								Destroy(GameObject.Find("Red Ball(Clone)"));
								
								Destroy(GameObject.Find("Glowing Red Ball(Clone)"));
							}
						}
					}
				}
			}
			// Green's window here is 10 < x < 16.
			if(!Play.green_cylinder_fallen)
			{
				if(transform.position.y < -8)
				{
					if(transform.position.y > -8.5f)
					{
						if(transform.position.x < 16)
						{
							if(transform.position.x > 10)
							{
								Handheld.Vibrate();
							
								GameObject.Find("Green Cylinder").animation.Play("Green Cylinder Falling Animation Fifth Formation");
							
								Play.green_cylinder_fallen = true;
								
								Destroy(GameObject.Find("Green Ball(Clone)"));
								
								Destroy(GameObject.Find("Glowing Green Ball(Clone)"));
							}
						}
					}
				}
			}
			
			// Yellow's window here is -8 < x < -2.
			if(!Play.yellow_cylinder_fallen)
			{
				if(transform.position.y < -8)
				{
					if(transform.position.y > -8.5f)
					{
						if(transform.position.x < -2)
						{
							if(transform.position.x > -8)
							{
								Handheld.Vibrate();
							
								GameObject.Find("Yellow Cylinder").animation.Play("Yellow Cylinder Falling Animation Fifth Formation");
							
								Play.yellow_cylinder_fallen = true;
								
								Destroy(GameObject.Find("Yellow Ball(Clone)"));
								
								Destroy(GameObject.Find("Glowing Yellow Ball(Clone)"));
							}
						}
					}
				}
			}
		}

		// COLLISION ON COLLIDERS

		// While the pause menu has taken the rigidbody away, the ball is not steered.
		if (!rigidbody)
		{
			// Returning here skips only the velocity steering, because all scoring checks above
			// have already run this frame.
			return;
		}

		// These are positive when the ball is above the cuboid. A negative value, with the ball
		// below, still passes the "at most" tests further down.
		float big_cuboid_distance = transform.position.y - big_cuboid.transform.position.y;
		float small_cuboid_1_distance = transform.position.y - small_cuboid_1.transform.position.y;
		float small_cuboid_2_distance = transform.position.y - small_cuboid_2.transform.position.y;
		
		// Each branch assigns velocity outright, replacing whatever physics produced, with a fixed
		// downward speed of 9.81. Later assignments in this method win. Example: a ball 7 units
		// above the big cuboid gets (-10, -9.81, 0), unless a small-cuboid rule below also
		// matches.
		if(big_cuboid_distance > 6)
		{
			rigidbody.velocity = new Vector3(-10, -9.81f, 0);
		}
		
		// At 4 to 6 units above the big cuboid the sideways push is halved to -5. Exactly 6 falls
		// here, not in the branch above.
		if(big_cuboid_distance > 4 && big_cuboid_distance <= 6)
		{
			rigidbody.velocity = new Vector3(-5, -9.81f, 0);
		}
		
		if(big_cuboid_distance <= 4)
		{
			// rotation is a quaternion, so only the sign of its z component is used here, not an
			// angle. When z is 0 or the x side does not match, the velocity is left unchanged.
			if(big_cuboid.transform.rotation.z > 0)
			{
				if(transform.position.x > 0)
				{
					// With a positive tilt, a ball on the right half drifts left at 1 unit per
					// second.
					rigidbody.velocity = new Vector3(-1, -9.81f, 0);
				}
			}
			
			if(big_cuboid.transform.rotation.z < 0)
			{
				if(transform.position.x < 0)
				{
					// With a negative tilt, a ball on the left half drifts right.
					rigidbody.velocity = new Vector3(1, -9.81f, 0);
				}
			}
		}
		
		// These checks run after the big-cuboid rules, so when both apply they decide the final
		// velocity. Both tilt directions here require x below 0.
		if(small_cuboid_1_distance <= 3)
		{
			if(small_cuboid_1.transform.rotation.z > 0)
			{
				if(transform.position.x < 0)
				{
					rigidbody.velocity = new Vector3(-1, -9.81f, 0);
				}
			}
			
			if(small_cuboid_1.transform.rotation.z < 0)
			{
				if(transform.position.x < 0)
				{
					rigidbody.velocity = new Vector3(1, -9.81f, 0);
				}
			}
		}
		
		// Both tilt directions here require x above 0, and being last, this block has the final
		// say over the velocity when it applies.
		if(small_cuboid_2_distance <= 3)
		{
			if(small_cuboid_2.transform.rotation.z > 0)
			{
				if(transform.position.x > 0)
				{
					rigidbody.velocity = new Vector3(-1, -9.81f, 0);
				}
			}
			
			if(small_cuboid_2.transform.rotation.z < 0)
			{
				if(transform.position.x > 0)
				{
					rigidbody.velocity = new Vector3(1, -9.81f, 0);
				}
			}
		}
	}
	/// <summary>
	/// This fills each reference by looking up the scene object with the matching name. A name with
	/// no active object leaves that field null, and Update then uses the cuboid fields and the halo
	/// field.
	/// </summary>
	virtual public void Main () {
		big_cuboid = GameObject.Find("Big Cuboid");
		small_cuboid_1 = GameObject.Find("Small Cuboid 1");
		small_cuboid_2 = GameObject.Find("Small Cuboid 2");
		red_cylinder = GameObject.Find("Red Cylinder");
		green_cylinder = GameObject.Find("Green Cylinder");
		blue_cylinder = GameObject.Find("Blue Cylinder");
		yellow_cylinder = GameObject.Find("Yellow Cylinder");
		blue_cylinder_halo = GameObject.Find("Blue Cylinder Halo");
		glowing_blue_ball_clone = GameObject.Find("Glowing Blue Ball(Clone)");
	}
}
