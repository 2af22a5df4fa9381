using UnityEngine;

public class Yellow_Ball : MonoBehaviour {

	public GameObject big_cuboid;
	public GameObject small_cuboid_1;
	public GameObject small_cuboid_2;
	public GameObject red_cylinder;
	public GameObject green_cylinder;
	public GameObject blue_cylinder;
	public GameObject yellow_cylinder;
	public GameObject yellow_cylinder_halo;
	public GameObject yellow_ball_clone;

	/// <summary>
	/// Main is not a Unity message, so these lookups run only if some other script calls it. Update
	/// uses big_cuboid, the two small cuboids and yellow_cylinder_halo, so it throws until they are
	/// set here or in the Inspector.
	/// </summary>
	public void Main () {
		big_cuboid = GameObject.Find ("Big Cuboid");
		small_cuboid_1 = GameObject.Find ("Small Cuboid 1");
		small_cuboid_2 = GameObject.Find ("Small Cuboid 2");
		red_cylinder = GameObject.Find ("Red Cylinder");
		green_cylinder = GameObject.Find ("Green Cylinder");
		blue_cylinder = GameObject.Find ("Blue Cylinder");
		yellow_cylinder = GameObject.Find ("Yellow Cylinder");
		yellow_cylinder_halo = GameObject.Find ("Yellow Cylinder Halo");
		yellow_ball_clone = GameObject.Find ("Yellow Ball(Clone)");
	}

	public void Start () {
		
	}

	// Update is called once per frame

	public void Update () {

        // Detect when the big cuboid is in the bottom before the yellow ball
        if (Play.big_cuboid_moving_fast_1)
            if (transform.position.x > 2)
                if (transform.position.y < 2)
                    if (transform.position.y > -2)
                    {
                        // Set the yellow ball position at the top
                        // Vector3 is a struct, so the position is copied, changed and written
                        // back; assigning to transform.position.y directly does not compile.
                        Vector3 position = transform.position;
                        position.y = 4;
                        transform.position = position;

                        // Do not detect the big cuboid anymore
                        Play.big_cuboid_moving_fast_1 = false;
                    }

        // Detect when the big cuboid is in the bottom before the yellow ball
        if (Play.big_cuboid_moving_fast_2)
            if (transform.position.x < -2)
                if (transform.position.y < 2)
                    if (transform.position.y > -2)
                    {
                        // Set the yellow ball position at the top
                        Vector3 position = transform.position;
                        position.y = 4;
                        transform.position = position;

                        // Do not detect the big cuboid anymore
                        Play.big_cuboid_moving_fast_2 = false;
                    }

        // The ball counts as in play for Formations only while it is above y = -4; every score,
        // base or wrong-cylinder action moves it to y = -20 or lower, which clears this flag on
        // the next frame.
        if (transform.position.y > -4)
            Formations.formations_boolean = true;
        else
            Formations.formations_boolean = false;

		// Prevent the yellow ball to fall until the game starts after pressing the button "Play"
		if (GameObject.Find ("Pause Menu(Clone)"))
			Destroy (GetComponent (typeof(Rigidbody)));
		else if (!rigidbody)
			gameObject.AddComponent (typeof(Rigidbody));

		// Actions of the first formation
		if (Play.first_formation)
		{
			// Actions to do if the yellow ball hits the yellow cylinder
			if (!Play.yellow_cylinder_fallen)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5)
                        if (transform.position.x < 16)
                            if (transform.position.x > 10)
                            {
                                // Each formation puts the yellow cylinder in its own x band, from
                                // 10 to 16 here, and the hit test is a thin slice from y = -8.5 to
                                // -8 rather than a physics collision.
                                yellow_cylinder_halo.animation.Play("Yellow Cylinder Halo Animation First Formation");
                                // The score text is refreshed right after each change so the
                                // display never lags behind score_int.
                                Play.score_int++;
                                Play.score.text = Play.score_int.ToString();
                                // Set the yellow ball player position at the top to hit the next yellow cylinder of the next formations
                                // Moving the ball to y = -20 leaves the -8.5 to -8 slice at once,
                                // so a single pass through the cylinder scores only one point.
                                Vector3 position = transform.position;
                                position.y = -20;
                                transform.position = position;
                                // The sound is looked up by name on every hit and throws if "Score
                                // Music 2" is absent from the scene.
                                GameObject.Find("Score Music 2").audio.Play();
                            }

            // Actions to do if the yellow ball hits the base
            if (transform.position.y - GameObject.Find("Base").transform.position.y < 1)
                if (transform.position.y - GameObject.Find("Base").transform.position.y > 0)
                {
                    // The base test checks only that the ball is between 0 and 1 unit above the
                    // base, with no x limit, so a miss anywhere along the base costs one point.
                    Play.score_int--;
                    Play.score.text = Play.score_int.ToString();
                    Vector3 position = transform.position;
                    position.y = -20;
                    transform.position = position;
                    // After the ball is moved to y = -20 it is destroyed by the clone name, so
                    // this works only when this object is the instance named "Yellow Ball(Clone)".
                    Destroy(gameObject);
                }
                
            // Actions to do if the yellow ball hits the red cylinder
			if (!Play.red_cylinder_fallen)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5)
                        if (transform.position.x < -10)
                            if (transform.position.x > -16)
                            {
                                // Setting red_cylinder_fallen keeps the vibration and animation
                                // from repeating on later frames while the ball is still inside
                                // the slice.
                                Handheld.Vibrate();
                                GameObject.Find("Red Cylinder").animation.Play("Red Cylinder Falling Animation First Formation");
                                Play.red_cylinder_fallen = true;
                                // The matching red ball and its glowing copy are removed once
                                // their cylinder falls; Destroy on a null result from Find is
                                // ignored by Unity.
                                Destroy(GameObject.Find("Red Ball(Clone)"));
                                Destroy(GameObject.Find("Glowing Red Ball(Clone)"));
                            }

            // Actions to do if the yellow ball hits the green cylinder
			if (!Play.green_cylinder_fallen)
				if (transform.position.y < -8)
					if (transform.position.y > -8.5)
						if (transform.position.x < -2)
							if (transform.position.x > -8) {
								Handheld.Vibrate ();
								GameObject.Find ("Green Cylinder").animation.Play ("Green Cylinder Falling Animation First Formation");
								Play.green_cylinder_fallen = true;
								Destroy (GameObject.Find ("Green Ball(Clone)"));
								Destroy (GameObject.Find ("Glowing Green Ball(Clone)"));
							}

            // Actions to do if the yellow ball hits the blue cylinder
			if (!Play.blue_cylinder_fallen)
				if (transform.position.y < -8)
					if (transform.position.y > -8.5)
						if (transform.position.x < 8.5)
							if (transform.position.x > -2) {
								Handheld.Vibrate ();
								GameObject.Find ("Blue Cylinder").animation.Play ("Blue Cylinder Falling Animation First Formation");
								Play.blue_cylinder_fallen = true;
								Destroy (GameObject.Find ("Blue Ball(Clone)"));
								Destroy (GameObject.Find ("Glowing Blue Ball(Clone)"));
							}
		}

		// Actions of the second formation
		if (Play.second_formation)
		{
			// Actions to do if the yellow ball hits the yellow cylinder
			if (!Play.yellow_cylinder_fallen)
				if (transform.position.y < -8)
					if (transform.position.y > -8.5)
						if (transform.position.x < 16)
							if (transform.position.x > 10) {
								yellow_cylinder_halo.animation.Play ("Yellow Cylinder Halo Animation First Formation");
								Play.score_int++;
								Play.score.text = Play.score_int.ToString ();
								// Set the yellow ball player position at the top to hit the next yellow cylinder of the next formations
								Vector3 position = transform.position;
								position.y = -20;
								transform.position = position;
								GameObject.Find ("Score Music 2").audio.Play ();
							}

			// Actions to do if the yellow ball hits the base
			if (transform.position.y - GameObject.Find ("Base").transform.position.y < 1)
				if (transform.position.y - GameObject.Find ("Base").transform.position.y > 0) {
					Play.score_int--;
					Play.score.text = Play.score_int.ToString ();
					Vector3 position = transform.position;
					position.y = -20;
					transform.position = position;
					Destroy (gameObject);
				}
				
			// Actions to do if the yellow ball hits the red cylinder
			if (!Play.red_cylinder_fallen)
				if (transform.position.y < -8)
					if (transform.position.y > -8.5)
						if (transform.position.x < -10)
							if (transform.position.x > -16) {
								Handheld.Vibrate ();
								// Several formations reuse another formation's animation clip
								// name; each string must match a clip on that object or Play does
								// nothing.
								GameObject.Find ("Red Cylinder").animation.Play ("Red Cylinder Falling Animation First Formation");
								Play.red_cylinder_fallen = true;
								Destroy (GameObject.Find ("Red Ball(Clone)"));
								Destroy (GameObject.Find ("Glowing Red Ball(Clone)"));
							}
			
			// Actions to do if the yellow ball hits the green cylinder
			if (!Play.green_cylinder_fallen)
				if (transform.position.y < -8)
					if (transform.position.y > -8.5)
						if (transform.position.x < 8.5)
							if (transform.position.x > -2) {
								Handheld.Vibrate ();
								// This clip name must match the clip on the Green Cylinder exactly
								// as written, spelling included, or no animation plays.
								GameObject.Find ("Green Cylinder").animation.Play ("Green Cylinder Falling Animation Second Formation");
								Play.green_cylinder_fallen = true;
								Destroy (GameObject.Find ("Green Ball(Clone)"));
								Destroy (GameObject.Find ("Glowing Green Ball(Clone)"));
							}
			
			// Actions to do if the yellow ball hits the blue cylinder
			if (!Play.blue_cylinder_fallen)
				if (transform.position.y < -8)
					if (transform.position.y > -8.5)
						if (transform.position.x < -2)
							if (transform.position.x > -8) {
								Handheld.Vibrate ();
								GameObject.Find ("Blue Cylinder").animation.Play ("Blue Cylinder Falling Animation Second Formation");
								Play.blue_cylinder_fallen = true;
								Destroy (GameObject.Find ("Blue Ball(Clone)"));
								Destroy (GameObject.Find ("Glowing Blue Ball(Clone)"));
							}
		}

		// Actions of the third formation
		if (Play.third_formation)
		{
			// Actions to do if the yellow ball hits the yellow cylinder
			if (!Play.yellow_cylinder_fallen)
				if (transform.position.y < -8)
					if (transform.position.y > -8.5)
						if (transform.position.x < -10)
							if (transform.position.x > -16) {
								// In the third formation the yellow cylinder sits in the -16 to
								// -10 band, and red takes the 10 to 16 band that yellow uses in
								// the first formation.
								yellow_cylinder_halo.animation.Play ("Yellow Cylinder Halo Animation Third Formation");
								Play.score_int++;
								Play.score.text = Play.score_int.ToString ();
								// Set the yellow ball player position at the top to hit the next yellow cylinder of the next formations
								Vector3 position = transform.position;
								position.y = -20;
								transform.position = position;
								GameObject.Find ("Score Music 2").audio.Play ();
							}
			
			// Actions to do if the yellow ball hits the base
			if (transform.position.y - GameObject.Find ("Base").transform.position.y < 1)
				if (transform.position.y - GameObject.Find ("Base").transform.position.y > 0) {
					Play.score_int--;
					Play.score.text = Play.score_int.ToString ();
					Vector3 position = transform.position;
					position.y = -20;
					transform.position = position;
					Destroy (gameObject);
				}
				
			// Actions to do if the yellow ball hits the red cylinder
			if (!Play.red_cylinder_fallen)
				if (transform.position.y < -8)
					if (transform.position.y > -8.5)
						if (transform.position.x < 16)
							if (transform.position.x > 10) {
								Handheld.Vibrate ();
								GameObject.Find ("Red Cylinder").animation.Play ("Red Cylinder Falling Animation Third Formation");
								Play.red_cylinder_fallen = true;
								Destroy (GameObject.Find ("Red Ball(Clone)"));
								Destroy (GameObject.Find ("Glowing Red Ball(Clone)"));
							}
			
			// Actions to do if the yellow ball hits the green cylinder
			if (!Play.green_cylinder_fallen)
				if (transform.position.y < -8)
					if (transform.position.y > -8.5)
						if (transform.position.x < -2)
							if (transform.position.x > -8) {
								Handheld.Vibrate ();
								GameObject.Find ("Green Cylinder").animation.Play ("Green Cylinder Falling Animation First Formation");
								Play.green_cylinder_fallen = true;
								Destroy (GameObject.Find ("Green Ball(Clone)"));
								Destroy (GameObject.Find ("Glowing Green Ball(Clone)"));
							}
			
			// Actions to do if the yellow ball hits the blue cylinder
			if (!Play.blue_cylinder_fallen)
				if (transform.position.y < -8)
					if (transform.position.y > -8.5)
						if (transform.position.x < 8.5)
							if (transform.position.x > -2) {
								Handheld.Vibrate ();
								GameObject.Find ("Blue Cylinder").animation.Play ("Blue Cylinder Falling Animation First Formation");
								Play.blue_cylinder_fallen = true;
								Destroy (GameObject.Find ("Blue Ball(Clone)"));
								Destroy (GameObject.Find ("Glowing Blue Ball(Clone)"));
							}
		}

		// Actions of the fourth formation
		if (Play.fourth_formation)
		{
			// Actions to do if the yellow ball hits the yellow cylinder
			if (!Play.yellow_cylinder_fallen)
				if (transform.position.y < -8)
					if (transform.position.y > -8.5)
						if (transform.position.x < 16)
							if (transform.position.x > 10) {
								yellow_cylinder_halo.animation.Play ("Yellow Cylinder Halo Animation First Formation");
								Play.score_int++;
								Play.score.text = Play.score_int.ToString ();
								// Set the yellow ball player position at the top to hit the next yellow cylinder of the next formations
								Vector3 position = transform.position;
								position.y = -20;
								transform.position = position;
								GameObject.Find ("Score Music 2").audio.Play ();
							}
			
			// Actions to do if the yellow ball hits the base
			if (transform.position.y - GameObject.Find ("Base").transform.position.y < 1)
				if (transform.position.y - GameObject.Find ("Base").transform.position.y > 0) {
					Play.score_int--;
					Play.score.text = Play.score_int.ToString ();
					Vector3 position = transform.position;
					position.y = -20;
					transform.position = position;
					Destroy (gameObject);
				}
				
			// Actions to do if the yellow ball hits the red cylinder
			if (!Play.red_cylinder_fallen)
				if (transform.position.y < -8)
					if (transform.position.y > -8.5)
						if (transform.position.x < 8.5)
							if (transform.position.x > -2) {
								Handheld.Vibrate ();
								// In the fourth formation red and blue trade bands compared with
								// the first formation: red takes -2 to 8.5 and blue takes -16 to
								// -10.
								GameObject.Find ("Red Cylinder").animation.Play ("Red Cylinder Falling Animation Fourth Formation");
								Play.red_cylinder_fallen = true;
								Destroy (GameObject.Find ("Red Ball(Clone)"));
								Destroy (GameObject.Find ("Glowing Red Ball(Clone)"));
							}
			
			// Actions to do if the yellow ball hits the green cylinder
			if (!Play.green_cylinder_fallen)
				if (transform.position.y < -8)
					if (transform.position.y > -8.5)
						if (transform.position.x < -2)
							if (transform.position.x > -8) {
								Handheld.Vibrate ();
								GameObject.Find ("Green Cylinder").animation.Play ("Green Cylinder Falling Animation First Formation");
								Play.green_cylinder_fallen = true;
								Destroy (GameObject.Find ("Green Ball(Clone)"));
								Destroy (GameObject.Find ("Glowing Green Ball(Clone)"));
							}
			
			// Actions to do if the yellow ball hits the blue cylinder
			if (!Play.blue_cylinder_fallen)
				if (transform.position.y < -8)
					if (transform.position.y > -8.5)
						if (transform.position.x < -10)
							if (transform.position.x > -16) {
								Handheld.Vibrate ();
								GameObject.Find ("Blue Cylinder").animation.Play ("Blue Cylinder Falling Animation Fourth Formation");
								Play.blue_cylinder_fallen = true;
								Destroy (GameObject.Find ("Blue Ball(Clone)"));
								Destroy (GameObject.Find ("Glowing Blue Ball(Clone)"));
							}
		}

		// Actions of the fifth formation
		if (Play.fifth_formation)
		{
			// Actions to do if the yellow ball hits the yellow cylinder
			if (!Play.yellow_cylinder_fallen)
				if (transform.position.y < -8)
					if (transform.position.y > -8.5)
						if (transform.position.x < -2)
							if (transform.position.x > -8) {
								// In the fifth formation the yellow cylinder sits in the -8 to -2
								// band and green takes the 10 to 16 band.
								yellow_cylinder_halo.animation.Play ("Yellow Cylinder Halo Animation Fifth Formation");
								Play.score_int++;
								Play.score.text = Play.score_int.ToString ();
								// Set the yellow ball player position at the top to hit the next yellow cylinder of the next formations
								Vector3 position = transform.position;
								position.y = -20;
								transform.position = position;
								GameObject.Find ("Score Music 2").audio.Play ();
							}
			
			// Actions to do if the yellow ball hits the base
			if (transform.position.y - GameObject.Find ("Base").transform.position.y < 1)
				if (transform.position.y - GameObject.Find ("Base").transform.position.y > 0) {
					Play.score_int--;
					Play.score.text = Play.score_int.ToString ();
					Vector3 position = transform.position;
					position.y = -20;
					transform.position = position;
					Destroy (gameObject);
				}
				
			// Actions to do if the yellow ball hits the red cylinder
			if (!Play.red_cylinder_fallen)
				if (transform.position.y < -8)
					if (transform.position.y > -8.5)
						if (transform.position.x < -10)
							if (transform.position.x > -16) {
								Handheld.Vibrate ();
								GameObject.Find ("Red Cylinder").animation.Play ("Red Cylinder Falling Animation First Formation");
								Play.red_cylinder_fallen = true;
								Destroy (GameObject.Find ("Red Ball(Clone)"));
								Destroy (GameObject.Find ("Glowing Red Ball(Clone)"));
							}
			
			// Actions to do if the yellow ball hits the green cylinder
			if (!Play.green_cylinder_fallen)
				if (transform.position.y < -8)
					if (transform.position.y > -8.5)
						if (transform.position.x < 16)
							if (transform.position.x > 10) {
								Handheld.Vibrate ();
								GameObject.Find ("Green Cylinder").animation.Play ("Green Cylinder Falling Animation Fifth Formation");
								Play.green_cylinder_fallen = true;
								Destroy (GameObject.Find ("Green Ball(Clone)"));
								Destroy (GameObject.Find ("Glowing Green Ball(Clone)"));
							}
			
			// Actions to do if the yellow ball hits the blue cylinder
			if (!Play.blue_cylinder_fallen)
				if (transform.position.y < -8)
					if (transform.position.y > -8.5)
						if (transform.position.x < 8.5)
							if (transform.position.x > -2) {
								Handheld.Vibrate ();
								GameObject.Find ("Blue Cylinder").animation.Play ("Blue Cylinder Falling Animation First Formation");
								Play.blue_cylinder_fallen = true;
								Destroy (GameObject.Find ("Blue Ball(Clone)"));
								Destroy (GameObject.Find ("Glowing Blue Ball(Clone)"));
							}
		}

		// While the pause menu has taken the rigidbody away, the ball is not steered.
		if (!rigidbody)
			return;

		// Set the velocity while the yellow ball is in action for the big cuboid
		var big_cuboid_distance = transform.position.y - big_cuboid.transform.position.y;
		// All three gaps are taken as ball y minus cuboid y, so a positive value means the ball is
		// above that cuboid; 6 means the ball is six units above it.
		var small_cuboid_1_distance = transform.position.y - small_cuboid_1.transform.position.y;
		var small_cuboid_2_distance = transform.position.y - small_cuboid_2.transform.position.y;

		// Above 6 units over the big cuboid the ball drifts left at 10 on x while falling at 9.81,
		// so it moves fast toward the play area before reaching the tilting blocks.
		if (big_cuboid_distance > 6)
			rigidbody.velocity = new Vector3 (-10, -9.81f, 0);

		// Between 4 and 6 units above the big cuboid the drift slows to 5; at exactly 6 this
		// branch wins because the one above needs strictly more than 6.
		if (big_cuboid_distance > 4)
			if (big_cuboid_distance <= 6)
				rigidbody.velocity = new Vector3 (-5, -9.81f, 0);

		// Within 4 units of the big cuboid the velocity follows its tilt, and is only pushed back
		// toward x = 0 from the side the tilt faces; otherwise the physics velocity is left alone.
		if (big_cuboid_distance <= 4)
		{
			// rotation.z is the quaternion component, not an angle in degrees, so only its sign is
			// used here: positive for one tilt direction, negative for the other.
			if (big_cuboid.transform.rotation.z > 0)
				if (transform.position.x > 0)
					rigidbody.velocity = new Vector3 (-1, -9.81f, 0);
		
			if (big_cuboid.transform.rotation.z < 0)
				if (transform.position.x < 0)
					rigidbody.velocity = new Vector3 (1, -9.81f, 0);
		}
			
		// Set the velocity while the yellow ball is in action for the small cuboid 1
		if (small_cuboid_1_distance <= 3)
		{
			// Both small cuboid 1 branches require the ball left of x = 0, so this cuboid only
			// steers a ball on the left half, and its tilt sign picks the push direction.
			if (small_cuboid_1.transform.rotation.z > 0)
				if (transform.position.x < 0)
					rigidbody.velocity = new Vector3 (-1, -9.81f, 0);
	
			if (small_cuboid_1.transform.rotation.z < 0)
				if (transform.position.x < 0)
					rigidbody.velocity = new Vector3 (1, -9.81f, 0);
		}

		// Set the velocity while the yellow ball is in action for the small cuboid 2
		if (small_cuboid_2_distance <= 3)
		{
			// Both small cuboid 2 branches require the ball right of x = 0, mirroring small cuboid
			// 1 on the right half.
			if (small_cuboid_2.transform.rotation.z > 0)
				if (transform.position.x > 0)
					rigidbody.velocity = new Vector3(-1, -9.81f, 0);

			if (small_cuboid_2.transform.rotation.z < 0)
				if (transform.position.x > 0)
					rigidbody.velocity = new Vector3(1, -9.81f, 0);
		}
	}
}
