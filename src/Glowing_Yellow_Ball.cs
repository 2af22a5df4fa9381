/*
 * Moves one yellow ball each frame and keeps it in step with static game state held in the Play
 * and Formations classes. Update first handles two one-shot lift flags, then reports the ball's
 * height and removes or restores its Rigidbody depending on whether a pause menu object exists.
 * Next, for each formation flag that is set, it checks the ball against fixed x bands in the
 * height band between -8.5 and -8: this scores on the yellow target, knocks over red, green or
 * blue cylinders, or applies a penalty near the Base. Last, it overwrites the Rigidbody velocity
 * using the ball's height above three platforms and how they tilt. The platform and halo fields
 * must be set, either in the inspector or by calling Main, before Update runs, because Update uses
 * them without null checks.
 */
using System;

using UnityEngine;

[System.Serializable]
public class Glowing_Yellow_Ball : MonoBehaviour
{
    /// <summary>
    /// These three platforms are read every frame in the steering section at the end of Update:
    /// their y positions give the height distances and their z rotation gives the tilt sign.
    /// </summary>
    public GameObject big_cuboid;
    public GameObject small_cuboid_1;
    public GameObject small_cuboid_2;
    public GameObject red_cylinder, green_cylinder, blue_cylinder, yellow_cylinder;
    /// <summary>
    /// Its animation plays whenever this ball lands on the yellow target. The clip name depends on
    /// the formation.
    /// </summary>
    public GameObject yellow_cylinder_halo;
    public GameObject glowing_yellow_ball_clone;

    public void Start()
    {
    }

    // Update is called once per frame
    public void Update()
    {
        // This is a one-shot lift that runs while the first fast flag is set. A ball right of x =
        // 2 and between y = -2 and 2 is put back at y = 4, and the flag is cleared, so at most one
        // ball is lifted per flag set. For example, a ball at (3, 0.5) moves to (3, 4).
        if (Play.big_cuboid_moving_fast_1)
            if (transform.position.x > 2)
                if (transform.position.y < 2)
                    if (transform.position.y > -2)
                    {
                        // Vector3 is a struct, so the position is copied, changed and written
                        // back; assigning transform.position.y directly is not allowed in C#.
                        Vector3 position = transform.position;
                        position.y = 4;
                        transform.position = position;
                       
                        Play.big_cuboid_moving_fast_1 = false;
                    }
        // This mirrors the block above for the second flag, but for a ball left of x = -2.
        if (Play.big_cuboid_moving_fast_2)
            if (transform.position.x < -2)
                if (transform.position.y < 2)
                    if (transform.position.y > -2)
                    {
                        Vector3 position = transform.position;
                        position.y = 4;
                        transform.position = position;
                        Play.big_cuboid_moving_fast_2 = false;
                    }

        // This static value is shared by every instance and rewritten each frame from this ball's
        // height alone. For example, y = -3 sets it true and y = -5 sets it false.
        if (transform.position.y > -4)
            Formations.formations_boolean = true;
        else
            Formations.formations_boolean = false;

        // The comparison with true uses Unity's implicit conversion of an Object to bool, which is
        // true only while a live pause menu clone exists. The Rigidbody is removed while the menu
        // exists and added back once it is gone.
        if (GameObject.Find("Pause Menu(Clone)") == true)
            Destroy(GetComponent(typeof(Rigidbody)));
        else if (!rigidbody)
            gameObject.AddComponent(typeof(Rigidbody));

        // Each formation flag that is set runs its own block in turn. The blocks differ only in
        // which x band belongs to which coloured target and in the animation clip names.
        if (Play.first_formation)
        {
            // This is the yellow target for this formation: a thin height band between -8.5 and
            // -8, with x between 10 and 16.
            if (Play.yellow_cylinder_fallen == false)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5f)
                        if (transform.position.x < 16)
                            if (transform.position.x > 10)
                            {
                                // A yellow hit changes no fallen flag. The ball's own move to y =
                                // -20 below is what stops the hit from being counted again.
                                yellow_cylinder_halo.animation.Play("Yellow Cylinder Halo Animation First Formation");
                                // This adds 2 and immediately writes the total into the Play score
                                // text, so the display never lags the integer.
                                Play.score_int += 2;
                                Play.score.text = Play.score_int.ToString();
                                // Moving the ball to y = -20 takes it out of the -8.5 to -8 band.
                                // Because of this, the red, green and blue checks later in the
                                // same Update cannot also match.
                                Vector3 position = transform.position;
                                position.y = -20;
                                transform.position = position;
                                GameObject.Find("Score Music").audio.Play();
                            }

            // Base is looked up by name, and its y is subtracted, so the penalty fires only when
            // the ball is strictly between 0 and 1 unit above it. For example, with Base at y =
            // -10, a ball at -9.4 gives a difference of 0.6, which triggers the penalty.
            if (transform.position.y - GameObject.Find("Base").transform.position.y < 1)
                if (transform.position.y - GameObject.Find("Base").transform.position.y > 0)
                {
                    // The penalty is 1 point, and the score text is refreshed at once, as in the
                    // scoring branch.
                    Play.score_int -= 1;
                    Play.score.text = Play.score_int.ToString();
                    Vector3 position = transform.position;
                    position.y = -20;
                    transform.position = position;
                    // This ball goes, whatever other clones of it are in play.
                    Destroy(gameObject);
                }

            // The red cylinder band here is x between -16 and -10. The fallen flag makes the
            // knock-over happen once per formation run, whichever ball reaches it first.
            if (Play.red_cylinder_fallen == false)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5f)
                        if (transform.position.x < -10)
                            if (transform.position.x > -16)
                            {
                                // Knocking over a cylinder vibrates the handheld device and plays
                                // the falling clip, but leaves the score unchanged.
                                Handheld.Vibrate();
                                GameObject.Find("Red Cylinder").animation.Play("Red Cylinder Falling Animation First Formation");
                                Play.red_cylinder_fallen = true;
                                // Find returns one matching object by name, so each line removes a
                                // single red ball clone and a single glowing red ball clone, not
                                // all of them.
                                Destroy(GameObject.Find("Red Ball(Clone)"));
                                Destroy(GameObject.Find("Glowing Red Ball(Clone)"));
                            }

            if (Play.green_cylinder_fallen == false)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5f)
                        if (transform.position.x < -2)
                            if (transform.position.x > -8)
                            {
                                Handheld.Vibrate();
                                GameObject.Find("Green Cylinder").animation.Play("Green Cylinder Falling Animation First Formation");
                                Play.green_cylinder_fallen = true;
                                Destroy(GameObject.Find("Green Ball(Clone)"));
                                Destroy(GameObject.Find("Glowing Green Ball(Clone)"));
                            }

            if (Play.blue_cylinder_fallen == false)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5f)
                        if (transform.position.x < 8.5f)
                            if (transform.position.x > -2)
                            {
                                Handheld.Vibrate();
                                GameObject.Find("Blue Cylinder").animation.Play("Blue Cylinder Falling Animation First Formation");
                                Play.blue_cylinder_fallen = true;
                                Destroy(GameObject.Find("Blue Ball(Clone)"));
                                Destroy(GameObject.Find("Glowing Blue Ball(Clone)"));
                            }
        }

        // The second formation uses the same yellow and red bands as the first. Green and blue
        // change places: green uses -2 to 8.5 and blue uses -8 to -2.
        if (Play.second_formation)
        {
            // The yellow band is unchanged from the first formation, and so is its halo clip name.
            if (Play.yellow_cylinder_fallen == false)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5f)
                        if (transform.position.x < 16)
                            if (transform.position.x > 10)
                            {
                                yellow_cylinder_halo.animation.Play("Yellow Cylinder Halo Animation First Formation");
                                Play.score_int += 2;
                                Play.score.text = Play.score_int.ToString();
                                Vector3 position = transform.position;
                                position.y = -20;
                                transform.position = position;
                                GameObject.Find("Score Music").audio.Play();
                            }

            // This is the same Base penalty as in the first formation. Destroy takes effect at the
            // end of the frame, so the rest of Update still runs for this ball.
            if (transform.position.y - GameObject.Find("Base").transform.position.y < 1)
                if (transform.position.y - GameObject.Find("Base").transform.position.y > 0)
                {
                    Play.score_int -= 1;
                    Play.score.text = Play.score_int.ToString();
                    Vector3 position = transform.position;
                    position.y = -20;
                    transform.position = position;
                    Destroy(gameObject);
                }

            if (Play.red_cylinder_fallen == false)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5f)
                        if (transform.position.x < -10)
                            if (transform.position.x > -16)
                            {
                                Handheld.Vibrate();
                                GameObject.Find("Red Cylinder").animation.Play("Red Cylinder Falling Animation First Formation");
                                Play.red_cylinder_fallen = true;
                                Destroy(GameObject.Find("Red Ball(Clone)"));
                                Destroy(GameObject.Find("Glowing Red Ball(Clone)"));
                            }

            // Here green uses the x band from -2 to 8.5, and it plays its own second-formation
            // clip.
            if (Play.green_cylinder_fallen == false)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5f)
                        if (transform.position.x < 8.5f)
                            if (transform.position.x > -2)
                            {
                                Handheld.Vibrate();
                                GameObject.Find("Green Cylinder").animation.Play("Green Cylinder Falling Animation Second Formation");
                                Play.green_cylinder_fallen = true;
                                Destroy(GameObject.Find("Green Ball(Clone)"));
                                Destroy(GameObject.Find("Glowing Green Ball(Clone)"));
                            }

            if (Play.blue_cylinder_fallen == false)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5f)
                        if (transform.position.x < -2)
                            if (transform.position.x > -8)
                            {
                                Handheld.Vibrate();
                                GameObject.Find("Blue Cylinder").animation.Play("Blue Cylinder Falling Animation Second Formation");
                                Play.blue_cylinder_fallen = true;
                                Destroy(GameObject.Find("Blue Ball(Clone)"));
                                Destroy(GameObject.Find("Glowing Blue Ball(Clone)"));
                            }
        }

        // The third formation swaps yellow and red: yellow moves to x between -16 and -10, and red
        // moves to 10 to 16.
        if (Play.third_formation)
        {
            // Yellow now scores on the left side, at x between -16 and -10, with the
            // third-formation halo clip.
            if (Play.yellow_cylinder_fallen == false)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5f)
                        if (transform.position.x < -10)
                            if (transform.position.x > -16)
                            {
                                yellow_cylinder_halo.animation.Play("Yellow Cylinder Halo Animation Third Formation");
                                Play.score_int += 2;
                                Play.score.text = Play.score_int.ToString();
                                Vector3 position = transform.position;
                                position.y = -20;
                                transform.position = position;
                                GameObject.Find("Score Music").audio.Play();
                            }

            if (transform.position.y - GameObject.Find("Base").transform.position.y < 1)
                if (transform.position.y - GameObject.Find("Base").transform.position.y > 0)
                {
                    Play.score_int -= 1;
                    Play.score.text = Play.score_int.ToString();
                    Vector3 position = transform.position;
                    position.y = -20;
                    transform.position = position;
                    Destroy(gameObject);
                }

            // Red takes the band from 10 to 16 that the yellow target uses in the first formation.
            if (Play.red_cylinder_fallen == false)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5f)
                        if (transform.position.x < 16)
                            if (transform.position.x > 10)
                            {
                                Handheld.Vibrate();
                                GameObject.Find("Red Cylinder").animation.Play("Red Cylinder Falling Animation Third Formation");
                                Play.red_cylinder_fallen = true;
                                Destroy(GameObject.Find("Red Ball(Clone)"));
                                Destroy(GameObject.Find("Glowing Red Ball(Clone)"));
                            }

            if (Play.green_cylinder_fallen == false)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5f)
                        if (transform.position.x < -2)
                            if (transform.position.x > -8)
                            {
                                Handheld.Vibrate();
                                GameObject.Find("Green Cylinder").animation.Play("Green Cylinder Falling Animation First Formation");
                                Play.green_cylinder_fallen = true;
                                Destroy(GameObject.Find("Green Ball(Clone)"));
                                Destroy(GameObject.Find("Glowing Green Ball(Clone)"));
                            }

            if (Play.blue_cylinder_fallen == false)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5f)
                        if (transform.position.x < 8.5f)
                            if (transform.position.x > -2)
                            {
                                Handheld.Vibrate();
                                GameObject.Find("Blue Cylinder").animation.Play("Blue Cylinder Falling Animation First Formation");
                                Play.blue_cylinder_fallen = true;
                                Destroy(GameObject.Find("Blue Ball(Clone)"));
                                Destroy(GameObject.Find("Glowing Blue Ball(Clone)"));
                            }
        }
        // The fourth formation keeps yellow at 10 to 16, and moves red to -2 to 8.5 and blue to
        // -16 to -10.
        if (Play.fourth_formation)
        {
            if (Play.yellow_cylinder_fallen == false)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5f)
                        if (transform.position.x < 16)
                            if (transform.position.x > 10)
                            {
                                yellow_cylinder_halo.animation.Play("Yellow Cylinder Halo Animation First Formation");
                                Play.score_int += 2;
                                Play.score.text = Play.score_int.ToString();
                                Vector3 position = transform.position;
                                position.y = -20;
                                transform.position = position;
                                GameObject.Find("Score Music").audio.Play();
                            }

            if (transform.position.y - GameObject.Find("Base").transform.position.y < 1)
                if (transform.position.y - GameObject.Find("Base").transform.position.y > 0)
                {
                    Play.score_int -= 1;
                    Play.score.text = Play.score_int.ToString();
                    Vector3 position = transform.position;
                    position.y = -20;
                    transform.position = position;
                    Destroy(gameObject);
                }

            // Red uses the band from -2 to 8.5 here, with its fourth-formation falling clip.
            if (Play.red_cylinder_fallen == false)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5f)
                        if (transform.position.x < 8.5f)
                            if (transform.position.x > -2)
                            {
                                Handheld.Vibrate();
                                GameObject.Find("Red Cylinder").animation.Play("Red Cylinder Falling Animation Fourth Formation");
                                Play.red_cylinder_fallen = true;
                                Destroy(GameObject.Find("Red Ball(Clone)"));
                                Destroy(GameObject.Find("Glowing Red Ball(Clone)"));
                            }

            if (Play.green_cylinder_fallen == false)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5f)
                        if (transform.position.x < -2)
                            if (transform.position.x > -8)
                            {
                                Handheld.Vibrate();
                                GameObject.Find("Green Cylinder").animation.Play("Green Cylinder Falling Animation First Formation");
                                Play.green_cylinder_fallen = true;
                                Destroy(GameObject.Find("Green Ball(Clone)"));
                                Destroy(GameObject.Find("Glowing Green Ball(Clone)"));
                            }

            // Blue uses the leftmost band, x between -16 and -10, with its fourth-formation clip.
            if (Play.blue_cylinder_fallen == false)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5f)
                        if (transform.position.x < -10)
                            if (transform.position.x > -16)
                            {
                                Handheld.Vibrate();
                                GameObject.Find("Blue Cylinder").animation.Play("Blue Cylinder Falling Animation Fourth Formation");
                                Play.blue_cylinder_fallen = true;
                                Destroy(GameObject.Find("Blue Ball(Clone)"));
                                Destroy(GameObject.Find("Glowing Blue Ball(Clone)"));
                            }
        }

        // The fifth formation places yellow at -8 to -2 and green at 10 to 16. Red stays at -16 to
        // -10 and blue at -2 to 8.5.
        if (Play.fifth_formation)
        {
            // Yellow scores in the band from -8 to -2, and the fifth-formation halo clip plays.
            if (Play.yellow_cylinder_fallen == false)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5f)
                        if (transform.position.x < -2)
                            if (transform.position.x > -8)
                            {
                                yellow_cylinder_halo.animation.Play("Yellow Cylinder Halo Animation Fifth Formation");
                                Play.score_int += 2;
                                Play.score.text = Play.score_int.ToString();
                                Vector3 position = transform.position;
                                position.y = -20;
                                transform.position = position;
                                GameObject.Find("Score Music").audio.Play();
                            }

            if (transform.position.y - GameObject.Find("Base").transform.position.y < 1)
                if (transform.position.y - GameObject.Find("Base").transform.position.y > 0)
                {
                    Play.score_int -= 1;
                    Play.score.text = Play.score_int.ToString();
                    Vector3 position = transform.position;
                    position.y = -20;
                    transform.position = position;
                    Destroy(gameObject);
                }

            if (Play.red_cylinder_fallen == false)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5f)
                        if (transform.position.x < -10)
                            if (transform.position.x > -16)
                            {
                                Handheld.Vibrate();
                                GameObject.Find("Red Cylinder").animation.Play("Red Cylinder Falling Animation First Formation");
                                Play.red_cylinder_fallen = true;
                                Destroy(GameObject.Find("Red Ball(Clone)"));
                                Destroy(GameObject.Find("Glowing Red Ball(Clone)"));
                            }

            // Green takes the band from 10 to 16, with its fifth-formation clip.
            if (Play.green_cylinder_fallen == false)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5f)
                        if (transform.position.x < 16)
                            if (transform.position.x > 10)
                            {
                                Handheld.Vibrate();
                                GameObject.Find("Green Cylinder").animation.Play("Green Cylinder Falling Animation Fifth Formation");
                                Play.green_cylinder_fallen = true;
                                Destroy(GameObject.Find("Green Ball(Clone)"));
                                Destroy(GameObject.Find("Glowing Green Ball(Clone)"));
                            }

            if (Play.blue_cylinder_fallen == false)
                if (transform.position.y < -8)
                    if (transform.position.y > -8.5f)
                        if (transform.position.x < 8.5f)
                            if (transform.position.x > -2)
                            {
                                Handheld.Vibrate();
                                GameObject.Find("Blue Cylinder").animation.Play("Blue Cylinder Falling Animation First Formation");
                                Play.blue_cylinder_fallen = true;
                                Destroy(GameObject.Find("Blue Ball(Clone)"));
                                Destroy(GameObject.Find("Glowing Blue Ball(Clone)"));
                            }
        }

        // While the pause menu has taken the rigidbody away, the ball is not steered.
        if (!rigidbody)
            return;
        // Rotation Control
        float big_cuboid_distance = transform.position.y - big_cuboid.transform.position.y;
        // The three distances are how far the ball is above each platform. Positive means the ball
        // is higher.
        float small_cuboid_1_distance = transform.position.y - small_cuboid_1.transform.position.y;
        float small_cuboid_2_distance = transform.position.y - small_cuboid_2.transform.position.y;

        // Far above the big platform (a distance over 6), the ball gets a strong leftward push. For
        // example, with the ball at y = 10 and the platform at y = 3, a distance of 7 gives
        // velocity (-10, -9.81, 0).
        if (big_cuboid_distance > 6)
            rigidbody.velocity = new Vector3(-10, -9.81f, 0);

        // Between 4 and 6 units above the big platform, the push is halved to -5. A distance of
        // exactly 6 falls here, not in the rule above.
        if (big_cuboid_distance > 4 )
            if (big_cuboid_distance <= 6)
                rigidbody.velocity = new Vector3(-5, -9.81f, 0);

        // Within 4 units of the big platform, its tilt sign picks the push. Every velocity rule
        // fixes y at -9.81, so a ball that matches falls at that steady speed instead of gaining
        // speed.
        if (big_cuboid_distance <= 4)
        {
            // Rotation.z is a quaternion component, not an angle, and only its sign is tested. For
            // example, a positive tilt with the ball at x = 3 gives velocity (-1, -9.81, 0).
            if (big_cuboid.transform.rotation.z > 0)
                if (transform.position.x > 0)
                    rigidbody.velocity = new Vector3(-1, -9.81f, 0);

            if (big_cuboid.transform.rotation.z < 0)
                if (transform.position.x < 0)
                    rigidbody.velocity = new Vector3(1, -9.81f, 0);
        }

        // The small platform rules run after the big platform rules and overwrite the velocity.
        // For example, a big platform distance of 5 first sets (-5, -9.81, 0), then a small
        // platform 1 distance of 2, with positive tilt and the ball at x < 0, ends the frame at
        // (-1, -9.81, 0).
        if (small_cuboid_1_distance <= 3)
        {
            // Both small platform 1 branches require x < 0, so it steers only balls on the left
            // half. Positive tilt pushes left and negative tilt pushes right.
            if (small_cuboid_1.transform.rotation.z > 0)
                if (transform.position.x < 0)
                    rigidbody.velocity = new Vector3(-1, -9.81f, 0);

            if (small_cuboid_1.transform.rotation.z < 0)
                if (transform.position.x < 0)
                    rigidbody.velocity = new Vector3(1, -9.81f, 0);
        }

        // Small platform 2 is the mirror case and steers only balls with x > 0. If no rule
        // matches, the physics velocity is left as it was.
        if (small_cuboid_2_distance <= 3)
        {
            if (small_cuboid_2.transform.rotation.z > 0)
                if (transform.position.x > 0)
                    rigidbody.velocity = new Vector3(-1, -9.81f, 0);

            if (small_cuboid_2.transform.rotation.z < 0)
                if (transform.position.x > 0)
                    rigidbody.velocity = new Vector3(1, -9.81f, 0);
        }
    }

    /// <summary>
    /// Fills the object references by looking up exact scene object names with GameObject.Find. Any
    /// name that is not found leaves its field null, and Update would then fail on the platform and
    /// halo fields it reads every frame.
    /// </summary>
    public void Main()
    {
        big_cuboid = GameObject.Find("Big Cuboid");
        small_cuboid_1 = GameObject.Find("Small Cuboid 1");
        small_cuboid_2 = GameObject.Find("Small Cuboid 2");
        red_cylinder = GameObject.Find("Red Cylinder");
        green_cylinder = GameObject.Find("Green Cylinder");
        blue_cylinder = GameObject.Find("Blue Cylinder");
        yellow_cylinder = GameObject.Find("Yellow Cylinder");
        yellow_cylinder_halo = GameObject.Find("Yellow Cylinder Halo");
        glowing_yellow_ball_clone = GameObject.Find("Glowing Yellow Ball(Clone)");
    }
}
