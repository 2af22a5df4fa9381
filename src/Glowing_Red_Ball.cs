/*
 * Runs per-frame logic for one ball, reading and writing static flags and score fields on Play and
 * Formations. Each Update first handles the fast-cuboid lift and the formations flag, and swaps
 * the Rigidbody out while a pause menu exists. Then, for every formation flag that is set, it
 * tests the ball against a thin band just below y -8, split into four x zones that either score or
 * knock over a coloured cylinder, and against a band just above the Base that costs a point. Last,
 * it steers the ball by overwriting its velocity from its height above three cuboids and their
 * tilt.
 */
using UnityEngine;

[System.Serializable]
public class Glowing_Red_Ball : MonoBehaviour {

	/// <summary>
	/// The ball's height above this cuboid picks the steering speed tier in Update. Once the ball
	/// is within 4 units above it, the sign of its rotation z picks the nudge direction.
	/// </summary>
	public GameObject big_cuboid;
	/// <summary>
	/// Within 3 units of height difference, including when the ball is below them, the small
	/// cuboids' rotation z sign picks a nudge of 1 either way along x. Cuboid 1 acts only on balls
	/// at x &lt; 0, cuboid 2 only on balls at x &gt; 0.
	/// </summary>
	public GameObject small_cuboid_1;
	public GameObject small_cuboid_2;
	public GameObject red_cylinder;
	public GameObject green_cylinder;
	public GameObject blue_cylinder;
	public GameObject yellow_cylinder;
	/// <summary>
	/// Its animation is played each time the ball scores in the red zone of the active formation.
	/// </summary>
	public GameObject red_cylinder_halo;
	public GameObject glowing_red_ball_clone;
	public void Start () {

	}

	/// <summary>
	/// Stages run in a fixed order each frame, and later stages see positions changed by earlier
	/// ones. Moving the ball to y 4 or y -20 takes it out of every band tested after that in the
	/// same frame.
	/// </summary>
	public void Update()
{
	// When this flag is set and the ball sits at x > 2 with -2 < y < 2, the ball is lifted to y 4
	// and the flag is cleared, so there is one lift per setting.
	if (Play.big_cuboid_moving_fast_1)
	{
		if (this.transform.position.x > 2)
		{
			if (this.transform.position.y < 2)
			{
				if (this.transform.position.y > -2)
				{
					// Transform.position returns a Vector3 struct copy, so y is changed on the
					// local and then written back.
					var position = this.transform.position;
					position.y = 4;
					this.transform.position = position;
					Play.big_cuboid_moving_fast_1 = false;
				}
			}
		}
	}

	// Mirror of the check above for balls at x < -2, using the second flag.
	if (Play.big_cuboid_moving_fast_2)
	{
		if (this.transform.position.x < -2)
		{
			if (this.transform.position.y < 2)
			{
				if (this.transform.position.y > -2)
				{
					var position = this.transform.position;
					position.y = 4;
					this.transform.position = position;
					Play.big_cuboid_moving_fast_2 = false;
				}
			}
		}
	}
	
	// The flag is true while the ball is above y -4 and false once it is at -4 or below. It is
	// rewritten every frame from this ball's height alone.
	if (this.transform.position.y > -4)
	{
		Formations.formations_boolean = true;
	}

	else
	{
		Formations.formations_boolean = false;
	}



	// Find returns null, tested as false, when no active object has that name. Removing the
	// Rigidbody stops physics motion while paused. Once the menu is gone, a new Rigidbody is
	// added, which starts with default settings and no velocity.
	if (GameObject.Find("Pause Menu(Clone)"))
	{
		Destroy(GetComponent(typeof(Rigidbody)));
	} 

	else if (!rigidbody)
	{
		gameObject.AddComponent(typeof(Rigidbody));
	}



	// Zones in the band -8.5 < y < -8 are A (-16, -10), B (-8, -2), C (-2, 8.5) and D (10, 16). In
	// this formation red scores in A, while green, blue and yellow fall in B, C and D. The zones
	// do not overlap, so one frame matches at most one zone.
	if (Play.first_formation)
{


	// Scoring happens only while the red cylinder stands. Example: a ball at (-12, -8.2) with
	// score 5 gives score 7. The move to y -20 puts the ball below the band, so no later check in
	// this Update matches it.
	if (!(Play.red_cylinder_fallen))
	{
		if (this.transform.position.y < -8)
		{
			if (this.transform.position.y > -8.5f)
			{
				if (this.transform.position.x < -10)
				{
					if (this.transform.position.x > -16)
					{
						red_cylinder_halo.animation.Play ("Red Cylinder Halo Animation First Formation");
                        Play.score_int += 2;
                        Play.score.text = Play.score_int.ToString();
						var position = this.transform.position;
						position.y = -20;
						this.transform.position = position;
						GameObject.Find("Score Music").audio.Play();

					}
				}
			}
		}
	}



	        // The ball loses a point when it is strictly between 0 and 1 unit above the Base.
	        // Destroy only takes effect after the current frame's updates, so the ball is also
	        // moved to y -20 to keep the rest of this Update from matching any band.
	        if (this.transform.position.y - GameObject.Find ("Base").transform.position.y < 1) {
	
	            if (this.transform.position.y - GameObject.Find ("Base").transform.position.y > 0) {

				Play.score_int -= 1;
				Play.score.text = Play.score_int.ToString ();
				var position = this.transform.position;
				position.y = -20;
				this.transform.position = position;
				Destroy (gameObject);

	            }
	            
	        }

	
	
	// Landing in another colour's zone knocks that cylinder over once: the fallen flag blocks
	// repeats, the device vibrates, and the first found ball and glowing ball of that colour are
	// destroyed. This ball is not moved and keeps falling.
	if (!(Play.green_cylinder_fallen))
	{
		if (this.transform.position.y < -8)
		{
			if (this.transform.position.y > -8.5f)
			{
				if (this.transform.position.x < -2)
				{
					if (this.transform.position.x > -8)
					{
						Handheld.Vibrate();
						GameObject.Find("Green Cylinder").animation.Play ("Green Cylinder Falling Animation First Formation");
						Play.green_cylinder_fallen = true;
						Destroy(GameObject.Find("Green Ball(Clone)"));
						Destroy(GameObject.Find("Glowing Green Ball(Clone)"));
					}
				}
			}
		}
	}
	
	
	
	if (!(Play.blue_cylinder_fallen))
	{
		if (this.transform.position.y < -8)
		{
			if (this.transform.position.y > -8.5f)
			{
				if (this.transform.position.x < 8.5f)
				{
					if (this.transform.position.x > -2)
					{
						Handheld.Vibrate();
						GameObject.Find("Blue Cylinder").animation.Play ("Blue Cylinder Falling Animation First Formation");
						Play.blue_cylinder_fallen = true;
						Destroy(GameObject.Find("Blue Ball(Clone)"));
						Destroy(GameObject.Find("Glowing Blue Ball(Clone)"));
					}
				}
			}
		}
	}
	
	
	if (!(Play.yellow_cylinder_fallen))
	{
		if (this.transform.position.y < -8)
		{
			if (this.transform.position.y > -8.5f)
			{
				if (this.transform.position.x < 16)
				{
					if (this.transform.position.x > 10)
					{
						Handheld.Vibrate();
						GameObject.Find("Yellow Cylinder").animation.Play ("Yellow Cylinder Falling Animation First Formation");
						Play.yellow_cylinder_fallen = true;
						Destroy(GameObject.Find("Yellow Ball(Clone)"));
						Destroy(GameObject.Find("Glowing Yellow Ball(Clone)"));
					}
				}
			}
		}
	}

}

	
	
	// The same checks run here with other zones: red scores in A, green falls in C, blue in B,
	// yellow in D. If several formation flags are set at once, several of these blocks run in one
	// frame.
	if (Play.second_formation)
{


	        if (!(Play.red_cylinder_fallen))
		{
			if (this.transform.position.y < -8)
			{
				if (this.transform.position.y > -8.5f)
				{
					if (this.transform.position.x < -10)
					{
						if (this.transform.position.x > -16)
						{
							red_cylinder_halo.animation.Play ("Red Cylinder Halo Animation First Formation");
                            Play.score_int += 2;
                            Play.score.text = Play.score_int.ToString();
							var position = this.transform.position;
							position.y = -20;
							this.transform.position = position;
							GameObject.Find("Score Music").audio.Play();

						}
					}
				}
			}
		}
	
	    
	
	        if (this.transform.position.y - GameObject.Find ("Base").transform.position.y < 1) {
	
	            if (this.transform.position.y - GameObject.Find ("Base").transform.position.y > 0) {
	
	                Play.score_int -= 1;
	                Play.score.text = Play.score_int.ToString ();
					var position = this.transform.position;
					position.y = -20;
					this.transform.position = position;
	                Destroy (gameObject);
	
	            }
	            
	        }

	
	
if (!(Play.green_cylinder_fallen))
	{
		if (this.transform.position.y < -8)
		{
			if (this.transform.position.y > -8.5f)
			{
				if (this.transform.position.x < 8.5f)
				{
					if (this.transform.position.x > -2)
					{
						Handheld.Vibrate();
						GameObject.Find("Green Cylinder").animation.Play ("Green Cylinder Falling Animation Second Formation");
						Play.green_cylinder_fallen = true;
						Destroy(GameObject.Find("Green Ball(Clone)"));
						Destroy(GameObject.Find("Glowing Green Ball(Clone)"));
					}
				}
			}
		}
	}
	
	
	
	if (!(Play.blue_cylinder_fallen))
	{
		if (this.transform.position.y < -8)
		{
			if (this.transform.position.y > -8.5f)
			{
				if (this.transform.position.x < -2)
				{
					if (this.transform.position.x > -8)
					{
						Handheld.Vibrate();
						GameObject.Find("Blue Cylinder").animation.Play ("Blue Cylinder Falling Animation Second Formation");
						Play.blue_cylinder_fallen = true;
						Destroy(GameObject.Find("Blue Ball(Clone)"));
						Destroy(GameObject.Find("Glowing Blue Ball(Clone)"));
					}
				}
			}
		}
	}
	
	
	if (!(Play.yellow_cylinder_fallen))
	{
		if (this.transform.position.y < -8)
		{
			if (this.transform.position.y > -8.5f)
			{
				if (this.transform.position.x < 16)
				{
					if (this.transform.position.x > 10)
					{
						Handheld.Vibrate();
						GameObject.Find("Yellow Cylinder").animation.Play ("Yellow Cylinder Falling Animation First Formation");
						Play.yellow_cylinder_fallen = true;
						Destroy(GameObject.Find("Yellow Ball(Clone)"));
						Destroy(GameObject.Find("Glowing Yellow Ball(Clone)"));
					}
				}
			}
		}
	}

}
	
	// Red scores in D here; green falls in B, blue in C, yellow in A.
	if (Play.third_formation)
	{
	
	
	
	if (!(Play.red_cylinder_fallen))
	{
		if (this.transform.position.y < -8)
		{
			if (this.transform.position.y > -8.5f)
			{
				if (this.transform.position.x < 16)
				{
					if (this.transform.position.x > 10)
					{
						red_cylinder_halo.animation.Play ("Red Cylinder Halo Animation Third Formation");
                        Play.score_int += 2;
                        Play.score.text = Play.score_int.ToString();
						var position = this.transform.position;
						position.y = -20;
						this.transform.position = position;
						GameObject.Find("Score Music").audio.Play();
					

					}
				}
			}
		}
	}
	

	
	        if (this.transform.position.y - GameObject.Find ("Base").transform.position.y < 1) {
	
	            if (this.transform.position.y - GameObject.Find ("Base").transform.position.y > 0) {
	
	                Play.score_int -= 1;
	                Play.score.text = Play.score_int.ToString ();
					var position = this.transform.position;
					position.y = -20;
					this.transform.position = position;
	                Destroy (gameObject);
	
	            }
	            
	        }
	
	        
	
	
	if (!(Play.green_cylinder_fallen))
	{
		if (this.transform.position.y < -8)
		{
			if (this.transform.position.y > -8.5f)
			{
				if (this.transform.position.x < -2)
				{
					if (this.transform.position.x > -8)
					{
						Handheld.Vibrate();
						GameObject.Find("Green Cylinder").animation.Play ("Green Cylinder Falling Animation First Formation");
						Play.green_cylinder_fallen = true;
						Destroy(GameObject.Find("Green Ball(Clone)"));
						Destroy(GameObject.Find("Glowing Green Ball(Clone)"));
					}
				}
			}
		}
	}
	
	
	
	if (!(Play.blue_cylinder_fallen))
	{
		if (this.transform.position.y < -8)
		{
			if (this.transform.position.y > -8.5f)
			{
				if (this.transform.position.x < 8.5f)
				{
					if (this.transform.position.x > -2)
					{
						Handheld.Vibrate();
						GameObject.Find("Blue Cylinder").animation.Play ("Blue Cylinder Falling Animation First Formation");
						Play.blue_cylinder_fallen = true;
						Destroy(GameObject.Find("Blue Ball(Clone)"));
						Destroy(GameObject.Find("Glowing Blue Ball(Clone)"));
					}
				}
			}
		}
	}
	
	
	if (!(Play.yellow_cylinder_fallen))
	{
		if (this.transform.position.y < -8)
		{
			if (this.transform.position.y > -8.5f)
			{
				if (this.transform.position.x < -10)
				{
					if (this.transform.position.x > -16)
					{
						Handheld.Vibrate();
						GameObject.Find("Yellow Cylinder").animation.Play ("Yellow Cylinder Falling Animation Third Formation");
						Play.yellow_cylinder_fallen = true;
						Destroy(GameObject.Find("Yellow Ball(Clone)"));
						Destroy(GameObject.Find("Glowing Yellow Ball(Clone)"));
					}
				}
			}
		}
	}

}
	
	// Red scores in C here; green falls in B, blue in A, yellow in D.
	if (Play.fourth_formation)
	{
	
	
	
	if (!(Play.red_cylinder_fallen))
	{
		if (this.transform.position.y < -8)
		{
			if (this.transform.position.y > -8.5f)
			{
				if (this.transform.position.x < 8.5f)
				{
					if (this.transform.position.x > -2)
					{
						red_cylinder_halo.animation.Play ("Red Cylinder Halo Animation Fourth Formation");
                        Play.score_int += 2;
                        Play.score.text = Play.score_int.ToString();
						var position = this.transform.position;
						position.y = -20;
						this.transform.position = position;
						GameObject.Find("Score Music").audio.Play();
					

					}
				}
			}
		}
	}
	

	
	        if (this.transform.position.y - GameObject.Find ("Base").transform.position.y < 1) {
	
	            if (this.transform.position.y - GameObject.Find ("Base").transform.position.y > 0) {
	
	                Play.score_int -= 1;
	                Play.score.text = Play.score_int.ToString ();
					var position = this.transform.position;
					position.y = -20;
					this.transform.position = position;
	                Destroy (gameObject);
	
	            }
	            
	        }
	
	
	if (!(Play.green_cylinder_fallen))
	{
		if (this.transform.position.y < -8)
		{
			if (this.transform.position.y > -8.5f)
			{
				if (this.transform.position.x < -2)
				{
					if (this.transform.position.x > -8)
					{
						Handheld.Vibrate();
						GameObject.Find("Green Cylinder").animation.Play ("Green Cylinder Falling Animation First Formation");
						Play.green_cylinder_fallen = true;
						Destroy(GameObject.Find("Green Ball(Clone)"));
						Destroy(GameObject.Find("Glowing Green Ball(Clone)"));
					}
				}
			}
		}
	}
	
	
	
	if (!(Play.blue_cylinder_fallen))
	{
		if (this.transform.position.y < -8)
		{
			if (this.transform.position.y > -8.5f)
			{
				if (this.transform.position.x < -10)
				{
					if (this.transform.position.x > -16)
					{
						Handheld.Vibrate();
						GameObject.Find("Blue Cylinder").animation.Play ("Blue Cylinder Falling Animation Fourth Formation");
						Play.blue_cylinder_fallen = true;
						Destroy(GameObject.Find("Blue Ball(Clone)"));
						Destroy(GameObject.Find("Glowing Blue Ball(Clone)"));
					}
				}
			}
		}
	}
	
	
	if (!(Play.yellow_cylinder_fallen))
	{
		if (this.transform.position.y < -8)
		{
			if (this.transform.position.y > -8.5f)
			{
				if (this.transform.position.x < 16)
				{
					if (this.transform.position.x > 10)
					{
						Handheld.Vibrate();
						GameObject.Find("Yellow Cylinder").animation.Play ("Yellow Cylinder Falling Animation First Formation");
						Play.yellow_cylinder_fallen = true;
						Destroy(GameObject.Find("Yellow Ball(Clone)"));
						Destroy(GameObject.Find("Glowing Yellow Ball(Clone)"));
					}
				}
			}
		}
	}

}
	
	// Red scores in A here; green falls in D, blue in C, yellow in B.
	if (Play.fifth_formation)
	{
	
	
	
	if (!(Play.red_cylinder_fallen))
	{
		if (this.transform.position.y < -8)
		{
			if (this.transform.position.y > -8.5f)
			{
				if (this.transform.position.x < -10)
				{
					if (this.transform.position.x > -16)
					{
						red_cylinder_halo.animation.Play ("Red Cylinder Halo Animation First Formation");
                        Play.score_int += 2;
                        Play.score.text = Play.score_int.ToString();
						var position = this.transform.position;
						position.y = -20;
						this.transform.position = position;
						GameObject.Find("Score Music").audio.Play();

					}
				}
			}
		}
	}
	

	
	        if (this.transform.position.y - GameObject.Find ("Base").transform.position.y < 1) {
	
	            if (this.transform.position.y - GameObject.Find ("Base").transform.position.y > 0) {
	
	                Play.score_int -= 1;
	                Play.score.text = Play.score_int.ToString ();
					var position = this.transform.position;
					position.y = -20;
					this.transform.position = position;
	                Destroy (gameObject);
	
	            }
	            
	        }
	
	
	if (!(Play.green_cylinder_fallen))
	{
		if (this.transform.position.y < -8)
		{
			if (this.transform.position.y > -8.5f)
			{
				if (this.transform.position.x < 16)
				{
					if (this.transform.position.x > 10)
					{
						Handheld.Vibrate();
						GameObject.Find("Green Cylinder").animation.Play ("Green Cylinder Falling Animation Fifth Formation");
						Play.green_cylinder_fallen = true;
						Destroy(GameObject.Find("Green Ball(Clone)"));
						Destroy(GameObject.Find("Glowing Green Ball(Clone)"));
					}
				}
			}
		}
	}
	
	
	
	if (!(Play.blue_cylinder_fallen))
	{
		if (this.transform.position.y < -8)
		{
			if (this.transform.position.y > -8.5f)
			{
				if (this.transform.position.x < 8.5f)
				{
					if (this.transform.position.x > -2)
					{
						Handheld.Vibrate();
						GameObject.Find("Blue Cylinder").animation.Play ("Blue Cylinder Falling Animation First Formation");
						Play.blue_cylinder_fallen = true;
						Destroy(GameObject.Find("Blue Ball(Clone)"));
						Destroy(GameObject.Find("Glowing Blue Ball(Clone)"));
					}
				}
			}
		}
	}
	
	
	if (!(Play.yellow_cylinder_fallen))
	{
		if (this.transform.position.y < -8)
		{
			if (this.transform.position.y > -8.5f)
			{
				if (this.transform.position.x < -2)
				{
					if (this.transform.position.x > -8)
					{
						Handheld.Vibrate();
						GameObject.Find("Yellow Cylinder").animation.Play ("Yellow Cylinder Falling Animation Fifth Formation");
						Play.yellow_cylinder_fallen = true;
						Destroy(GameObject.Find("Yellow Ball(Clone)"));
						Destroy(GameObject.Find("Glowing Yellow Ball(Clone)"));
					}
				}
			}
		}
	}	    

}
	
	


	// While the pause menu has taken the rigidbody away, the ball is not steered.
	if (!rigidbody)
	{
		// Destroy is deferred, so on the first frame the pause menu exists, the Rigidbody still
		// exists and the ball is steered once more.
		return;
	}

	// Each distance is the ball's height minus the cuboid's height, positive when the ball is
	// above.
	var big_cuboid_distance = this.transform.position.y - big_cuboid.transform.position.y;

	var small_cuboid_1_distance = this.transform.position.y - small_cuboid_1.transform.position.y;
	
	var small_cuboid_2_distance = this.transform.position.y - small_cuboid_2.transform.position.y;

	// Speed tiers: a distance above 6 gives x speed -10, and above 4 up to 6 gives -5. Vertical
	// speed is set to -9.81 on every assignment. Example: ball at y 3, big cuboid at y -4,
	// distance 7, so velocity becomes (-10, -9.81, 0).
	if (big_cuboid_distance > 6)
	{
		rigidbody.velocity = new Vector3 (-10, -9.81f, 0);
	}

	if (big_cuboid_distance > 4)
	{
		if (big_cuboid_distance <= 6)
		{
			rigidbody.velocity = new Vector3 (-5, -9.81f, 0);
		}
	}


		// Within 4 units, the sign of the rotation quaternion's z component, not an angle, picks
		// the case. A positive sign with the ball at x > 0 gives x speed -1, and a negative sign
		// with x < 0 gives +1. With no match, the current velocity is left to physics.
		if (big_cuboid_distance <= 4)
		{
			if (big_cuboid.transform.rotation.z > 0)
		{
			if (this.transform.position.x > 0)
			{
				rigidbody.velocity = new Vector3 (-1, -9.81f, 0);
			}
		}

			if (big_cuboid.transform.rotation.z < 0)
		{
			if (this.transform.position.x < 0)
			{
				rigidbody.velocity = new Vector3 (1, -9.81f, 0);
			}
		}
		}

	// Small cuboid checks run after the big cuboid's, so their velocity wins when both match. The
	// test has no lower bound, so a ball any distance below the cuboid also qualifies.
	if (small_cuboid_1_distance <= 3)
	{
		if (small_cuboid_1.transform.rotation.z > 0)
		{
			if (this.transform.position.x < 0)
			{
				rigidbody.velocity = new Vector3 (-1, -9.81f, 0);
			}
		}

		if (small_cuboid_1.transform.rotation.z < 0)
		{
			if (this.transform.position.x < 0)
			{
				rigidbody.velocity = new Vector3 (1, -9.81f, 0);
			}
		}
	}
	


	


	// As the last assignment in Update, this overrides all earlier steering in the frame.
	if (small_cuboid_2_distance <= 3)
	{
		if (small_cuboid_2.transform.rotation.z > 0)
		{
			if (this.transform.position.x > 0)
			{
				rigidbody.velocity = new Vector3 (-1, -9.81f, 0);
			}
		}

		if (small_cuboid_2.transform.rotation.z < 0)
		{
			if (this.transform.position.x > 0)
			{
				rigidbody.velocity = new Vector3 (1, -9.81f, 0);
			}
		}
	}

}


/// <summary>
/// Fills the fields by exact scene-object name. GameObject.Find returns null when no active object
/// has the name, and that field is then null.
/// </summary>
public void Main () {
	big_cuboid = GameObject.Find("Big Cuboid");
	
	small_cuboid_1 = GameObject.Find("Small Cuboid 1");
	
	small_cuboid_2 = GameObject.Find("Small Cuboid 2");
	
	red_cylinder = GameObject.Find("Red Cylinder");
	
	green_cylinder = GameObject.Find("Green Cylinder");
	
	blue_cylinder = GameObject.Find("Blue Cylinder");
	
	yellow_cylinder = GameObject.Find("Yellow Cylinder");

	red_cylinder_halo = GameObject.Find("Red Cylinder Halo");

	glowing_red_ball_clone = GameObject.Find("Glowing Red Ball(Clone)");

}
	
}
