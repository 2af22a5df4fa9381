/// <summary>
/// Runs a falling ball's per-frame game rules and steering. Shared static flags on Play drive it:
/// which formation is active, which cylinders have fallen, the score, and the two one-shot "moving
/// fast" flags. Update first handles the fast-cuboid lift and the formation flag, then the pause
/// freeze. Next come the scoring and knock-down zones for every active formation, then the base
/// penalty. Last, it sets the ball's velocity from its height above the big cuboid and the two
/// small cuboids and from their tilt. Main fills the object fields by name lookup, and the three
/// cuboid fields must be set before steering runs.
/// </summary>
[System.Serializable]
public class Red_Ball : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Update reads this object's y position and rotation to choose the ball's sideways velocity.
	/// </summary>
	public UnityEngine.GameObject big_cuboid;
	/// <summary>
	/// The two small cuboids steer the ball only once it is within 3 units above them, and their
	/// rules run after the big cuboid's, so they win when both apply.
	/// </summary>
	public UnityEngine.GameObject small_cuboid_1;
	public UnityEngine.GameObject small_cuboid_2;
	/// <summary>
	/// Main fills the four cylinder fields, but Update does not read them: it finds each cylinder
	/// by name and reads Play's fallen flags.
	/// </summary>
	public UnityEngine.GameObject red_cylinder;
	public UnityEngine.GameObject green_cylinder;
	public UnityEngine.GameObject blue_cylinder;
	public UnityEngine.GameObject yellow_cylinder;
	/// <summary>
	/// Its animation plays each time the ball lands in the red cylinder's zone; which clip plays
	/// depends on the formation.
	/// </summary>
	public UnityEngine.GameObject red_cylinder_halo;
	public UnityEngine.GameObject red_ball_clone;

	public virtual void Start ()
	{
	}

	/// <summary>
	/// Runs the same zone and base checks once for each formation flag that is true. A ball moved
	/// to y = -20 or destroyed earlier in the frame matches none of the later checks.
	/// </summary>
	public virtual void Update ()
	{
		// One-shot lift. When the flag is set and the ball is right of x = 2 with y strictly
		// between -2 and 2, it jumps to y = 4. For example, (3, 0) becomes (3, 4).
		if (Play.big_cuboid_moving_fast_1)
		{
			if (transform.position.x > 2)
			{
				if (transform.position.y < 2)
				{
					if (transform.position.y > -2)
					{
						var position = transform.position;
						position.y = 4;
						transform.position = position;
						// Clearing the flag means only the first ball found in the band is lifted,
						// and only once until other code sets the flag again.
						Play.big_cuboid_moving_fast_1 = false;
					}
				}
			}
		}
		// Mirror of the check above for the left side: x below -2 and the same y band, using the
		// second flag.
		if (Play.big_cuboid_moving_fast_2)
		{
			if (transform.position.x < -2)
			{
				if (transform.position.y < 2)
				{
					if (transform.position.y > -2)
					{
						var position = transform.position;
						position.y = 4;
						transform.position = position;
						Play.big_cuboid_moving_fast_2 = false;
					}
				}
			}
		}
		// Published each frame. It is true while this ball is above y = -4 and false from -4 down;
		// with several balls, the last one to update decides the value.
		if (transform.position.y > -4)
		{
			Formations.formations_boolean = true;
		}
		else
		{
			Formations.formations_boolean = false;
		}
		// This scene lookup runs every frame. While the pause menu exists, the Rigidbody is
		// removed so the ball freezes. Otherwise a missing one is added, so the ball carries a
		// Rigidbody whenever play resumes.
		if (UnityEngine.GameObject.Find("Pause Menu(Clone)"))
		{
			UnityEngine.Object.Destroy(GetComponent(typeof(UnityEngine.Rigidbody)));
		}
		else if (!rigidbody)
		{
			gameObject.AddComponent(typeof(UnityEngine.Rigidbody));
		}
		// Each zone check needs y strictly between -8.5 and -8, plus an x band. The bands are
		// (-16, -10), (-8, -2), (-2, 8.5) and (10, 16), and each formation maps the colours to
		// them differently. Here red is (-16, -10), green is (-8, -2), blue is (-2, 8.5) and
		// yellow is (10, 16).
		if (Play.first_formation)
		{
			if (!Play.red_cylinder_fallen)
			{
				if (transform.position.y < -8)
				{
					if (transform.position.y > -8.5f)
					{
						if (transform.position.x < -10)
						{
							if (transform.position.x > -16)
							{
								// Landing in the red zone scores a point but never sets
								// red_cylinder_fallen, so every red ball can score.
								red_cylinder_halo.animation.Play("Red Cylinder Halo Animation First Formation");
								Play.score_int++;
								Play.score.text = Play.score_int.ToString();
								// Moving the ball to y = -20 takes it out of the -8.5 to -8 band
								// at once, so it cannot score again in a later frame or match
								// another zone later in this frame.
								var position = transform.position;
								position.y = -20;
								transform.position = position;
								UnityEngine.GameObject.Find("Score Music 2").audio.Play();
							}
						}
					}
				}
			}
			// The penalty fires when the ball sits less than 1 unit above the object named "Base".
			// For example, with the ball at -12.5 and the base at -13 the gap is 0.5, so the score
			// drops by one. A gap of exactly 0 or 1 does not count.
			if (transform.position.y - UnityEngine.GameObject.Find("Base").transform.position.y < 1)
			{
				if (transform.position.y - UnityEngine.GameObject.Find("Base").transform.position.y > 0)
				{
					Play.score_int--;
					Play.score.text = Play.score_int.ToString();
					var position = transform.position;
					position.y = -20;
					transform.position = position;
					// Destroy takes effect after the current frame, so the rest of Update still
					// runs. The move to y = -20 just before it keeps every later zone check from
					// matching.
					UnityEngine.Object.Destroy(gameObject);
				}
			}
			// A hit in a non-red colour's zone vibrates the device and plays that cylinder's
			// falling clip. It sets the fallen flag so this happens once, then destroys one plain
			// and one glowing ball of that colour found by name.
			if (!Play.green_cylinder_fallen)
			{
				if (transform.position.y < -8)
				{
					if (transform.position.y > -8.5f)
					{
						if (transform.position.x < -2)
						{
							if (transform.position.x > -8)
							{
								UnityEngine.Handheld.Vibrate();
								UnityEngine.GameObject.Find("Green Cylinder").animation.Play("Green Cylinder Falling Animation First Formation");
								Play.green_cylinder_fallen = true;
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Green Ball(Clone)"));
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Green Ball(Clone)"));
							}
						}
					}
				}
			}
			if (!Play.blue_cylinder_fallen)
			{
				if (transform.position.y < -8)
				{
					if (transform.position.y > -8.5f)
					{
						if (transform.position.x < 8.5f)
						{
							if (transform.position.x > -2)
							{
								UnityEngine.Handheld.Vibrate();
								UnityEngine.GameObject.Find("Blue Cylinder").animation.Play("Blue Cylinder Falling Animation First Formation");
								Play.blue_cylinder_fallen = true;
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Blue Ball(Clone)"));
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Blue Ball(Clone)"));
							}
						}
					}
				}
			}
			if (!Play.yellow_cylinder_fallen)
			{
				if (transform.position.y < -8)
				{
					if (transform.position.y > -8.5f)
					{
						if (transform.position.x < 16)
						{
							if (transform.position.x > 10)
							{
								UnityEngine.Handheld.Vibrate();
								UnityEngine.GameObject.Find("Yellow Cylinder").animation.Play("Yellow Cylinder Falling Animation First Formation");
								Play.yellow_cylinder_fallen = true;
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Yellow Ball(Clone)"));
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Yellow Ball(Clone)"));
							}
						}
					}
				}
			}
		}
		// In the second formation green and blue swap bands: green is (-2, 8.5) and blue is (-8,
		// -2). Red and yellow keep their first-formation bands.
		if (Play.second_formation)
		{
			if (!Play.red_cylinder_fallen)
			{
				if (transform.position.y < -8)
				{
					if (transform.position.y > -8.5f)
					{
						if (transform.position.x < -10)
						{
							if (transform.position.x > -16)
							{
								red_cylinder_halo.animation.Play("Red Cylinder Halo Animation First Formation");
								Play.score_int++;
								Play.score.text = Play.score_int.ToString();
								var position = transform.position;
								position.y = -20;
								transform.position = position;
								UnityEngine.GameObject.Find("Score Music 2").audio.Play();
							}
						}
					}
				}
			}
			if (transform.position.y - UnityEngine.GameObject.Find("Base").transform.position.y < 1)
			{
				if (transform.position.y - UnityEngine.GameObject.Find("Base").transform.position.y > 0)
				{
					Play.score_int--;
					Play.score.text = Play.score_int.ToString();
					var position = transform.position;
					position.y = -20;
					transform.position = position;
					UnityEngine.Object.Destroy(gameObject);
				}
			}
			if (!Play.green_cylinder_fallen)
			{
				if (transform.position.y < -8)
				{
					if (transform.position.y > -8.5f)
					{
						if (transform.position.x < 8.5f)
						{
							if (transform.position.x > -2)
							{
								UnityEngine.Handheld.Vibrate();
								UnityEngine.GameObject.Find("Green Cylinder").animation.Play("Green Cylinder Falling Animation Second Formation");
								Play.green_cylinder_fallen = true;
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Green Ball(Clone)"));
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Green Ball(Clone)"));
							}
						}
					}
				}
			}
			if (!Play.blue_cylinder_fallen)
			{
				if (transform.position.y < -8)
				{
					if (transform.position.y > -8.5f)
					{
						if (transform.position.x < -2)
						{
							if (transform.position.x > -8)
							{
								UnityEngine.Handheld.Vibrate();
								UnityEngine.GameObject.Find("Blue Cylinder").animation.Play("Blue Cylinder Falling Animation Second Formation");
								Play.blue_cylinder_fallen = true;
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Blue Ball(Clone)"));
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Blue Ball(Clone)"));
							}
						}
					}
				}
			}
			if (!Play.yellow_cylinder_fallen)
			{
				if (transform.position.y < -8)
				{
					if (transform.position.y > -8.5f)
					{
						if (transform.position.x < 16)
						{
							if (transform.position.x > 10)
							{
								UnityEngine.Handheld.Vibrate();
								UnityEngine.GameObject.Find("Yellow Cylinder").animation.Play("Yellow Cylinder Falling Animation First Formation");
								Play.yellow_cylinder_fallen = true;
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Yellow Ball(Clone)"));
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Yellow Ball(Clone)"));
							}
						}
					}
				}
			}
		}
		// In the third formation red and yellow trade places: red scores in (10, 16) and yellow
		// falls in (-16, -10). Green and blue use their first-formation bands.
		if (Play.third_formation)
		{
			if (!Play.red_cylinder_fallen)
			{
				if (transform.position.y < -8)
				{
					if (transform.position.y > -8.5f)
					{
						if (transform.position.x < 16)
						{
							if (transform.position.x > 10)
							{
								red_cylinder_halo.animation.Play("Red Cylinder Halo Animation Third Formation");
								Play.score_int++;
								Play.score.text = Play.score_int.ToString();
								var position = transform.position;
								position.y = -20;
								transform.position = position;
								UnityEngine.GameObject.Find("Score Music 2").audio.Play();
							}
						}
					}
				}
			}
			if (transform.position.y - UnityEngine.GameObject.Find("Base").transform.position.y < 1)
			{
				if (transform.position.y - UnityEngine.GameObject.Find("Base").transform.position.y > 0)
				{
					Play.score_int--;
					Play.score.text = Play.score_int.ToString();
					var position = transform.position;
					position.y = -20;
					transform.position = position;
					UnityEngine.Object.Destroy(gameObject);
				}
			}
			if (!Play.green_cylinder_fallen)
			{
				if (transform.position.y < -8)
				{
					if (transform.position.y > -8.5f)
					{
						if (transform.position.x < -2)
						{
							if (transform.position.x > -8)
							{
								UnityEngine.Handheld.Vibrate();
								UnityEngine.GameObject.Find("Green Cylinder").animation.Play("Green Cylinder Falling Animation First Formation");
								Play.green_cylinder_fallen = true;
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Green Ball(Clone)"));
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Green Ball(Clone)"));
							}
						}
					}
				}
			}
			if (!Play.blue_cylinder_fallen)
			{
				if (transform.position.y < -8)
				{
					if (transform.position.y > -8.5f)
					{
						if (transform.position.x < 8.5f)
						{
							if (transform.position.x > -2)
							{
								UnityEngine.Handheld.Vibrate();
								UnityEngine.GameObject.Find("Blue Cylinder").animation.Play("Blue Cylinder Falling Animation First Formation");
								Play.blue_cylinder_fallen = true;
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Blue Ball(Clone)"));
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Blue Ball(Clone)"));
							}
						}
					}
				}
			}
			if (!Play.yellow_cylinder_fallen)
			{
				if (transform.position.y < -8)
				{
					if (transform.position.y > -8.5f)
					{
						if (transform.position.x < -10)
						{
							if (transform.position.x > -16)
							{
								UnityEngine.Handheld.Vibrate();
								UnityEngine.GameObject.Find("Yellow Cylinder").animation.Play("Yellow Cylinder Falling Animation Third Formation");
								Play.yellow_cylinder_fallen = true;
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Yellow Ball(Clone)"));
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Yellow Ball(Clone)"));
							}
						}
					}
				}
			}
		}
		// In the fourth formation red scores in (-2, 8.5) and blue falls in (-16, -10). Green
		// stays at (-8, -2) and yellow stays at (10, 16).
		if (Play.fourth_formation)
		{
			if (!Play.red_cylinder_fallen)
			{
				if (transform.position.y < -8)
				{
					if (transform.position.y > -8.5f)
					{
						if (transform.position.x < 8.5f)
						{
							if (transform.position.x > -2)
							{
								red_cylinder_halo.animation.Play("Red Cylinder Halo Animation Fourth Formation");
								Play.score_int++;
								Play.score.text = Play.score_int.ToString();
								var position = transform.position;
								position.y = -20;
								transform.position = position;
								UnityEngine.GameObject.Find("Score Music 2").audio.Play();
							}
						}
					}
				}
			}
			if (transform.position.y - UnityEngine.GameObject.Find("Base").transform.position.y < 1)
			{
				if (transform.position.y - UnityEngine.GameObject.Find("Base").transform.position.y > 0)
				{
					Play.score_int--;
					Play.score.text = Play.score_int.ToString();
					var position = transform.position;
					position.y = -20;
					transform.position = position;
					UnityEngine.Object.Destroy(gameObject);
				}
			}
			if (!Play.green_cylinder_fallen)
			{
				if (transform.position.y < -8)
				{
					if (transform.position.y > -8.5f)
					{
						if (transform.position.x < -2)
						{
							if (transform.position.x > -8)
							{
								UnityEngine.Handheld.Vibrate();
								UnityEngine.GameObject.Find("Green Cylinder").animation.Play("Green Cylinder Falling Animation First Formation");
								Play.green_cylinder_fallen = true;
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Green Ball(Clone)"));
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Green Ball(Clone)"));
							}
						}
					}
				}
			}
			if (!Play.blue_cylinder_fallen)
			{
				if (transform.position.y < -8)
				{
					if (transform.position.y > -8.5f)
					{
						if (transform.position.x < -10)
						{
							if (transform.position.x > -16)
							{
								UnityEngine.Handheld.Vibrate();
								UnityEngine.GameObject.Find("Blue Cylinder").animation.Play("Blue Cylinder Falling Animation Fourth Formation");
								Play.blue_cylinder_fallen = true;
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Blue Ball(Clone)"));
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Blue Ball(Clone)"));
							}
						}
					}
				}
			}
			if (!Play.yellow_cylinder_fallen)
			{
				if (transform.position.y < -8)
				{
					if (transform.position.y > -8.5f)
					{
						if (transform.position.x < 16)
						{
							if (transform.position.x > 10)
							{
								UnityEngine.Handheld.Vibrate();
								UnityEngine.GameObject.Find("Yellow Cylinder").animation.Play("Yellow Cylinder Falling Animation First Formation");
								Play.yellow_cylinder_fallen = true;
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Yellow Ball(Clone)"));
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Yellow Ball(Clone)"));
							}
						}
					}
				}
			}
		}
		// In the fifth formation red scores in (-16, -10), green falls in (10, 16), blue in (-2,
		// 8.5) and yellow in (-8, -2).
		if (Play.fifth_formation)
		{
			if (!Play.red_cylinder_fallen)
			{
				if (transform.position.y < -8)
				{
					if (transform.position.y > -8.5f)
					{
						if (transform.position.x < -10)
						{
							if (transform.position.x > -16)
							{
								red_cylinder_halo.animation.Play("Red Cylinder Halo Animation First Formation");
								Play.score_int++;
								Play.score.text = Play.score_int.ToString();
								var position = transform.position;
								position.y = -20;
								transform.position = position;
								UnityEngine.GameObject.Find("Score Music 2").audio.Play();
							}
						}
					}
				}
			}
			if (transform.position.y - UnityEngine.GameObject.Find("Base").transform.position.y < 1)
			{
				if (transform.position.y - UnityEngine.GameObject.Find("Base").transform.position.y > 0)
				{
					Play.score_int--;
					Play.score.text = Play.score_int.ToString();
					var position = transform.position;
					position.y = -20;
					transform.position = position;
					UnityEngine.Object.Destroy(gameObject);
				}
			}
			if (!Play.green_cylinder_fallen)
			{
				if (transform.position.y < -8)
				{
					if (transform.position.y > -8.5f)
					{
						if (transform.position.x < 16)
						{
							if (transform.position.x > 10)
							{
								UnityEngine.Handheld.Vibrate();
								UnityEngine.GameObject.Find("Green Cylinder").animation.Play("Green Cylinder Falling Animation Fifth Formation");
								Play.green_cylinder_fallen = true;
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Green Ball(Clone)"));
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Green Ball(Clone)"));
							}
						}
					}
				}
			}
			if (!Play.blue_cylinder_fallen)
			{
				if (transform.position.y < -8)
				{
					if (transform.position.y > -8.5f)
					{
						if (transform.position.x < 8.5f)
						{
							if (transform.position.x > -2)
							{
								UnityEngine.Handheld.Vibrate();
								UnityEngine.GameObject.Find("Blue Cylinder").animation.Play("Blue Cylinder Falling Animation First Formation");
								Play.blue_cylinder_fallen = true;
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Blue Ball(Clone)"));
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Blue Ball(Clone)"));
							}
						}
					}
				}
			}
			if (!Play.yellow_cylinder_fallen)
			{
				if (transform.position.y < -8)
				{
					if (transform.position.y > -8.5f)
					{
						if (transform.position.x < -2)
						{
							if (transform.position.x > -8)
							{
								UnityEngine.Handheld.Vibrate();
								UnityEngine.GameObject.Find("Yellow Cylinder").animation.Play("Yellow Cylinder Falling Animation Fifth Formation");
								Play.yellow_cylinder_fallen = true;
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Yellow Ball(Clone)"));
								UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Glowing Yellow Ball(Clone)"));
							}
						}
					}
				}
			}
		}
		// While the pause menu has taken the rigidbody away, the ball is not steered.
		if (!rigidbody)
		{
			return;
		}
		// Each distance is the ball's height above that cuboid; it is negative once the ball is
		// below it.
		float big_cuboid_distance = transform.position.y - big_cuboid.transform.position.y;
		float small_cuboid_1_distance = transform.position.y - small_cuboid_1.transform.position.y;
		float small_cuboid_2_distance = transform.position.y - small_cuboid_2.transform.position.y;
		// The bands are set in order and later ones overwrite earlier ones. For example, with the
		// ball at y = 10 and the big cuboid at 3 the gap is 7, giving velocity (-10, -9.81, 0); a
		// gap of 5 gives (-5, -9.81, 0).
		if (big_cuboid_distance > 6)
		{
			rigidbody.velocity = new UnityEngine.Vector3(-10, -9.81f, 0);
		}
		if (big_cuboid_distance > 4)
		{
			if (big_cuboid_distance <= 6)
			{
				rigidbody.velocity = new UnityEngine.Vector3(-5, -9.81f, 0);
			}
		}
		// Within 4 units the velocity changes only when the tilt and the ball's side match.
		// Otherwise physics keeps whatever velocity the ball already has.
		if (big_cuboid_distance <= 4)
		{
			// The sign of the rotation quaternion's z component stands for the tilt direction. A
			// positive value pushes a ball on the right (x > 0) left at 1 unit per second; a
			// negative value pushes a ball on the left right.
			if (big_cuboid.transform.rotation.z > 0)
			{
				if (transform.position.x > 0)
				{
					rigidbody.velocity = new UnityEngine.Vector3(-1, -9.81f, 0);
				}
			}
			if (big_cuboid.transform.rotation.z < 0)
			{
				if (transform.position.x < 0)
				{
					rigidbody.velocity = new UnityEngine.Vector3(1, -9.81f, 0);
				}
			}
		}
		// Checked after the big cuboid, so within 3 units this overrides its result. Both tilt
		// signs act only on balls left of x = 0: positive z gives -1 sideways, negative z gives
		// +1.
		if (small_cuboid_1_distance <= 3)
		{
			if (small_cuboid_1.transform.rotation.z > 0)
			{
				if (transform.position.x < 0)
				{
					rigidbody.velocity = new UnityEngine.Vector3(-1, -9.81f, 0);
				}
			}
			if (small_cuboid_1.transform.rotation.z < 0)
			{
				if (transform.position.x < 0)
				{
					rigidbody.velocity = new UnityEngine.Vector3(1, -9.81f, 0);
				}
			}
		}
		// Same as above for the second small cuboid, but it acts only on balls right of x = 0.
		// Being last, it has the final say on velocity in this frame.
		if (small_cuboid_2_distance <= 3)
		{
			if (small_cuboid_2.transform.rotation.z > 0)
			{
				if (transform.position.x > 0)
				{
					rigidbody.velocity = new UnityEngine.Vector3(-1, -9.81f, 0);
				}
			}
			if (small_cuboid_2.transform.rotation.z < 0)
			{
				if (transform.position.x > 0)
				{
					rigidbody.velocity = new UnityEngine.Vector3(1, -9.81f, 0);
				}
			}
		}
	}

	/// <summary>
	/// Looks up each object by its scene name and stores it. Find returns null for a name that is
	/// not present, which leaves that field null.
	/// </summary>
	public virtual void Main ()
	{
		big_cuboid = UnityEngine.GameObject.Find("Big Cuboid");
		small_cuboid_1 = UnityEngine.GameObject.Find("Small Cuboid 1");
		small_cuboid_2 = UnityEngine.GameObject.Find("Small Cuboid 2");
		red_cylinder = UnityEngine.GameObject.Find("Red Cylinder");
		green_cylinder = UnityEngine.GameObject.Find("Green Cylinder");
		blue_cylinder = UnityEngine.GameObject.Find("Blue Cylinder");
		yellow_cylinder = UnityEngine.GameObject.Find("Yellow Cylinder");
		red_cylinder_halo = UnityEngine.GameObject.Find("Red Cylinder Halo");
		red_ball_clone = UnityEngine.GameObject.Find("Red Ball(Clone)");
	}
}
