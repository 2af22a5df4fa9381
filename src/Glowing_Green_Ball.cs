/*
 * Drives one falling green ball: each frame Update reads and writes static game state on Play and
 * Formations, tests the ball's position against fixed bands, then sets its Rigidbody velocity from
 * its height above three cuboids. Just above y -8, whichever of the five formation flags is set
 * decides which x range counts as the green cylinder (score +2, ball moved away) and which x
 * ranges knock over the red, blue and yellow cylinders. Landing just above the Base object costs a
 * point and destroys the ball. Main fills the object fields by scene name, and the pause menu's
 * presence takes the Rigidbody away and gives it back.
 */
using UnityEngine;

[System.Serializable]
public class Glowing_Green_Ball : MonoBehaviour {
    /// <summary>
    /// The three cuboid fields feed the steering at the end of Update and must be non-null by then,
    /// since their transforms are read without a check; green_cylinder_halo is read on every green
    /// hit.
    /// </summary>
    public GameObject big_cuboid;
    public GameObject small_cuboid_1;
    public GameObject small_cuboid_2;
    public GameObject red_cylinder;
    public GameObject green_cylinder;
    public GameObject blue_cylinder;
    public GameObject yellow_cylinder;
    public GameObject green_cylinder_halo;
    public GameObject glowing_green_ball_clone;

    public void Start() {
    }
    /// <summary>
    /// Runs once per frame in a fixed order: fast-cuboid lift, formations flag, pause handling, the
    /// five formation blocks, then steering. Order matters because several steps move the ball to y
    /// -20, and every later band check in the same call reads that new position, so one hit cannot
    /// also count as another. Destroy on this object is deferred to the end of the frame, so the
    /// code after it in this call still runs.
    /// </summary>
    public void Update() {
        // While the static flag is set, the first ball whose Update finds itself right of x 2 with
        // y strictly between -2 and 2 is lifted to y 4. Clearing the flag means only one ball is
        // lifted each time the flag is raised, since balls updated after it see false.
        if(Play.big_cuboid_moving_fast_1) {
            if(transform.position.x > 2) {
                if(transform.position.y < 2) {
                    if(transform.position.y > -2) {
                        // transform.position returns a Vector3 copy, so the y change only takes
                        // effect once the whole vector is written back; x and z stay as they were.
                        Vector3 position = transform.position;
                        position.y = 4;
                        transform.position = position;
                        Play.big_cuboid_moving_fast_1 = false;
                    }
                }
            }
        }
        // Mirror of the check above for the left side: x below -2, the same y window, the same
        // lift to 4, and its own flag.
        if(Play.big_cuboid_moving_fast_2) {
            if(transform.position.x < -2) {
                if(transform.position.y < 2) {
                    if(transform.position.y > -2) {
                        Vector3 position = transform.position;
                        position.y = 4;
                        transform.position = position;
                        Play.big_cuboid_moving_fast_2 = false;
                    }
                }
            }
        }
        // True while this ball is above y -4: y -3.9 gives true, y -4 exactly gives false. As the
        // field is static, the value left at the end of a frame is the one written by whichever
        // ball instance ran Update last.
        if(transform.position.y > -4) {
            Formations.formations_boolean = true;
        } else {
            Formations.formations_boolean = false;
        }
        // The Rigidbody is removed while a pause menu clone exists, which freezes the ball. It is
        // re-added once the menu is gone.
        if(GameObject.Find("Pause Menu(Clone)")) {
            Destroy(GetComponent(typeof(Rigidbody)));
        } else if (!rigidbody) {
            // The Rigidbody added here is a new component with default settings and zero velocity,
            // not the one removed.
            gameObject.AddComponent(typeof(Rigidbody));
        }
        // Each formation block has the same shape: a green check, the Base penalty, then red, blue
        // and yellow checks, all in the y band strictly between -8.5 and -8. The x bands are (-16,
        // -10), (-8, -2), (-2, 8.5) and (10, 16), all with strict ends, so a ball at exactly x -2
        // or at x 9 counts for no cylinder. The five flags are tested with separate ifs, so a
        // block runs for every flag that is true.
        if(Play.first_formation) {
            // A green hit adds to the score and moves the ball but does not set
            // green_cylinder_fallen, so later green balls can score again. Example: y -8.2, x -5
            // in the first formation gives +2, and the move to y -20 puts the ball below every
            // band tested later this frame.
            if(!Play.green_cylinder_fallen) {
                if(transform.position.y < -8) {
                    if(transform.position.y > -8.5f) {
                        if(transform.position.x < -2) {
                            if(transform.position.x > -8) {
                                green_cylinder_halo.animation.Play("Green Cylinder Halo Animation First Formation");
                                // The score text is rewritten right after each change to score_int
                                // so the displayed value matches it.
                                Play.score_int += 2;
                                Play.score.text = Play.score_int.ToString();
                                Vector3 position = transform.position;
                                position.y = -20;
                                transform.position = position;
                                GameObject.Find("Score Music").audio.Play();
                            }
                        }
                    }
                }
            }
            // The penalty fires when the ball is less than one unit above Base, strictly: with
            // Base at y -9, a ball at -8.4 has a gap of 0.6 and loses a point, while one at
            // exactly -9 (gap 0) or at -8 (gap 1) does not. Base must exist in the scene, since
            // its transform is read with no null check.
            if(transform.position.y - GameObject.Find("Base").transform.position.y < 1 && transform.position.y - GameObject.Find("Base").transform.position.y > 0) {
                Play.score_int -= 1;
                Play.score.text = Play.score_int.ToString();
                Vector3 position = transform.position;
                position.y = -20;
                transform.position = position;
                // This ball goes, whatever other clones of it are in play.
                Destroy(gameObject);
            }
            // A red hit knocks the red cylinder over once: the flag blocks any repeat, and one red
            // ball clone and one glowing red ball clone, each the first found by name, are
            // destroyed. The green ball is not moved here, so it keeps falling and may still reach
            // the Base check on a later frame. Handheld.Vibrate gives haptic feedback on devices
            // that support it.
            if(!Play.red_cylinder_fallen) {
                if(transform.position.y < -8) {
                    if(transform.position.y > -8.5f) {
                        if(transform.position.x < -10) {
                            if(transform.position.x > -16) {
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
            // Same pattern as red, for blue, in this formation's x band (-2, 8.5).
            if(!Play.blue_cylinder_fallen) {
                if(transform.position.y < -8) {
                    if(transform.position.y > -8.5f) {
                        if(transform.position.x < 8.5f) {
                            if(transform.position.x > -2) {
                                Handheld.Vibrate();
                                GameObject.Find("Blue Cylinder").animation.Play("Blue Cylinder Falling Animation First Formation");
                                Play.blue_cylinder_fallen = true;
                                Destroy(GameObject.Find("Blue Ball(Clone)"));
                                Destroy(GameObject.Find("Glowing Blue Ball(Clone)"));
                            }
                        }
                    }
                }
            }
            // Same pattern again for yellow, in the x band (10, 16).
            if(!Play.yellow_cylinder_fallen) {
                if(transform.position.y < -8) {
                    if(transform.position.y > -8.5f) {
                        if(transform.position.x < 16) {
                            if(transform.position.x > 10) {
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
        // Second formation: green moves to (-2, 8.5) and blue to (-8, -2), swapping the first
        // formation's places; red and yellow keep theirs. Animation clip names are passed as they
        // stand and must match clips on each object's Animation component.
        if(Play.second_formation) {
            if(!Play.green_cylinder_fallen) {
                if(transform.position.y < -8) {
                    if(transform.position.y > -8.5f) {
                        if(transform.position.x < 8.5f) {
                            if(transform.position.x > -2) {
                                green_cylinder_halo.animation.Play("Green Cylinder Halo Animation Second Formation");
                                Play.score_int += 2;
                                Play.score.text = Play.score_int.ToString();
                                Vector3 position = transform.position;
                                position.y = -20;
                                transform.position = position;
                                GameObject.Find("Score Music").audio.Play();
                            }
                        }
                    }
                }
            }
            // Same Base penalty as in the first formation; each block repeats it.
            if(transform.position.y - GameObject.Find("Base").transform.position.y < 1 && transform.position.y - GameObject.Find("Base").transform.position.y > 0) {
                Play.score_int -= 1;
                Play.score.text = Play.score_int.ToString();
                Vector3 position = transform.position;
                position.y = -20;
                transform.position = position;
                Destroy(gameObject);
            }
            if(!Play.red_cylinder_fallen) {
                if(transform.position.y < -8) {
                    if(transform.position.y > -8.5f) {
                        if(transform.position.x < -10) {
                            if(transform.position.x > -16) {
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
            if(!Play.blue_cylinder_fallen) {
                if(transform.position.y < -8) {
                    if(transform.position.y > -8.5f) {
                        if(transform.position.x < -2) {
                            if(transform.position.x > -8) {
                                Handheld.Vibrate();
                                GameObject.Find("Blue Cylinder").animation.Play("Blue Cylinder Falling Animation Second Formation");
                                Play.blue_cylinder_fallen = true;
                                Destroy(GameObject.Find("Blue Ball(Clone)"));
                                Destroy(GameObject.Find("Glowing Blue Ball(Clone)"));
                            }
                        }
                    }
                }
            }
            if(!Play.yellow_cylinder_fallen) {
                if(transform.position.y < -8) {
                    if(transform.position.y > -8.5f) {
                        if(transform.position.x < 16) {
                            if(transform.position.x > 10) {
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
        // Third formation: green and blue sit as in the first, while red and yellow swap sides,
        // red to (10, 16) and yellow to (-16, -10).
        if(Play.third_formation) {
            if(!Play.green_cylinder_fallen) {
                if(transform.position.y < -8) {
                    if(transform.position.y > -8.5f) {
                        if(transform.position.x < -2) {
                            if(transform.position.x > -8) {
                                green_cylinder_halo.animation.Play("Green Cylinder Halo Animation First Formation");
                                Play.score_int += 2;
                                Play.score.text = Play.score_int.ToString();
                                Vector3 position = transform.position;
                                position.y = -20;
                                transform.position = position;
                                GameObject.Find("Score Music").audio.Play();
                            }
                        }
                    }
                }
            }
            if(transform.position.y - GameObject.Find("Base").transform.position.y < 1 && transform.position.y - GameObject.Find("Base").transform.position.y > 0) {
                Play.score_int -= 1;
                Play.score.text = Play.score_int.ToString();
                Vector3 position = transform.position;
                position.y = -20;
                transform.position = position;
                Destroy(gameObject);
            }
            if(!Play.red_cylinder_fallen) {
                if(transform.position.y < -8) {
                    if(transform.position.y > -8.5f) {
                        if(transform.position.x < 16) {
                            if(transform.position.x > 10) {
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
            if(!Play.blue_cylinder_fallen) {
                if(transform.position.y < -8) {
                    if(transform.position.y > -8.5f) {
                        if(transform.position.x < 8.5f) {
                            if(transform.position.x > -2) {
                                Handheld.Vibrate();
                                GameObject.Find("Blue Cylinder").animation.Play("Blue Cylinder Falling Animation First Formation");
                                Play.blue_cylinder_fallen = true;
                                Destroy(GameObject.Find("Blue Ball(Clone)"));
                                Destroy(GameObject.Find("Glowing Blue Ball(Clone)"));
                            }
                        }
                    }
                }
            }
            if(!Play.yellow_cylinder_fallen) {
                if(transform.position.y < -8) {
                    if(transform.position.y > -8.5f) {
                        if(transform.position.x < -10) {
                            if(transform.position.x > -16) {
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
        // Fourth formation: green stays at (-8, -2), red takes (-2, 8.5), blue takes (-16, -10)
        // and yellow stays at (10, 16).
        if(Play.fourth_formation) {
            if(!Play.green_cylinder_fallen) {
                if(transform.position.y < -8) {
                    if(transform.position.y > -8.5f) {
                        if(transform.position.x < -2) {
                            if(transform.position.x > -8) {
                                green_cylinder_halo.animation.Play("Green Cylinder Halo Animation First Formation");
                                Play.score_int += 2;
                                Play.score.text = Play.score_int.ToString();
                                Vector3 position = transform.position;
                                position.y = -20;
                                transform.position = position;
                                GameObject.Find("Score Music").audio.Play();
                            }
                        }
                    }
                }
            }
            if(transform.position.y - GameObject.Find("Base").transform.position.y < 1 && transform.position.y - GameObject.Find("Base").transform.position.y > 0) {
                Play.score_int -= 1;
                Play.score.text = Play.score_int.ToString();
                Vector3 position = transform.position;
                position.y = -20;
                transform.position = position;
                Destroy(gameObject);
            }
            if(!Play.red_cylinder_fallen) {
                if(transform.position.y < -8) {
                    if(transform.position.y > -8.5f) {
                        if(transform.position.x < 8.5f) {
                            if(transform.position.x > -2) {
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
            if(!Play.blue_cylinder_fallen) {
                if(transform.position.y < -8) {
                    if(transform.position.y > -8.5f) {
                        if(transform.position.x < -10) {
                            if(transform.position.x > -16) {
                                Handheld.Vibrate();
                                GameObject.Find("Blue Cylinder").animation.Play("Blue Cylinder Falling Animation Fourth Formation");
                                Play.blue_cylinder_fallen = true;
                                Destroy(GameObject.Find("Blue Ball(Clone)"));
                                Destroy(GameObject.Find("Glowing Blue Ball(Clone)"));
                            }
                        }
                    }
                }
            }
            if(!Play.yellow_cylinder_fallen) {
                if(transform.position.y < -8) {
                    if(transform.position.y > -8.5f) {
                        if(transform.position.x < 16) {
                            if(transform.position.x > 10) {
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
        // Fifth formation: green takes (10, 16), red (-16, -10), blue (-2, 8.5) and yellow (-8,
        // -2).
        if(Play.fifth_formation) {
            if(!Play.green_cylinder_fallen) {
                if(transform.position.y < -8) {
                    if(transform.position.y > -8.5f) {
                        if(transform.position.x < 16) {
                            if(transform.position.x > 10) {
                                green_cylinder_halo.animation.Play("Green Cylinder Halo Animation Fifth Formation");
                                Play.score_int += 2;
                                Play.score.text = Play.score_int.ToString();
                                Vector3 position = transform.position;
                                position.y = -20;
                                transform.position = position;
                                GameObject.Find("Score Music").audio.Play();
                            }
                        }
                    }
                }
            }
            if(transform.position.y - GameObject.Find("Base").transform.position.y < 1 && transform.position.y - GameObject.Find("Base").transform.position.y > 0) {
                Play.score_int -= 1;
                Play.score.text = Play.score_int.ToString();
                Vector3 position = transform.position;
                position.y = -20;
                transform.position = position;
                Destroy(gameObject);
            }
            if(!Play.red_cylinder_fallen) {
                if(transform.position.y < -8) {
                    if(transform.position.y > -8.5f) {
                        if(transform.position.x < -10) {
                            if(transform.position.x > -16) {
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
            if(!Play.blue_cylinder_fallen) {
                if(transform.position.y < -8) {
                    if(transform.position.y > -8.5f) {
                        if(transform.position.x < 8.5f) {
                            if(transform.position.x > -2) {
                                Handheld.Vibrate();
                                GameObject.Find("Blue Cylinder").animation.Play("Blue Cylinder Falling Animation First Formation");
                                Play.blue_cylinder_fallen = true;
                                Destroy(GameObject.Find("Blue Ball(Clone)"));
                                Destroy(GameObject.Find("Glowing Blue Ball(Clone)"));
                            }
                        }
                    }
                }
            }
            if(!Play.yellow_cylinder_fallen) {
                if(transform.position.y < -8) {
                    if(transform.position.y > -8.5f) {
                        if(transform.position.x < -2) {
                            if(transform.position.x > -8) {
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
        // While the pause menu has taken the rigidbody away, the ball is not steered.
        if(!rigidbody) {
            return;
        }
        // Distances are vertical only: ball y minus each cuboid's y, positive when the ball is
        // above. A ball below a cuboid gives a negative value, which still passes the <= tests
        // below; for example, ball y -6 with a small cuboid at y 0 gives -6.
        float big_cuboid_distance = transform.position.y - big_cuboid.transform.position.y;
        float small_cuboid_1_distance = transform.position.y - small_cuboid_1.transform.position.y;
        float small_cuboid_2_distance = transform.position.y - small_cuboid_2.transform.position.y;
        // Far above the big cuboid the ball drifts left fast: ball y 10 and cuboid y 2 give 8,
        // over 6, so x velocity is -10. Each branch sets y velocity to -9.81 outright, so while a
        // branch applies the fall speed is held constant instead of growing under gravity.
        if(big_cuboid_distance > 6) {
            rigidbody.velocity = new Vector3(-10, -9.81f, 0);
        }
        // Between 4 and 6 above, for example a gap of 5, the sideways speed halves to -5.
        if(big_cuboid_distance > 4 && big_cuboid_distance <= 6) {
            rigidbody.velocity = new Vector3(-5, -9.81f, 0);
        }
        // Within 4 units the big cuboid's tilt decides the push. rotation.z is the quaternion's z
        // component, so only its sign is used, not an angle in degrees. Positive tilt nudges a
        // ball at x > 0 left at -1; negative tilt nudges a ball at x < 0 right at +1. A ball on
        // the other side, or zero tilt, keeps the velocity physics gives it unless a later check
        // sets one.
        if(big_cuboid_distance <= 4) {
            if(big_cuboid.transform.rotation.z > 0) {
                if(transform.position.x > 0) {
                    rigidbody.velocity = new Vector3(-1, -9.81f, 0);
                }
            }
            if(big_cuboid.transform.rotation.z < 0) {
                if(transform.position.x < 0) {
                    rigidbody.velocity = new Vector3(1, -9.81f, 0);
                }
            }
        }
        // The small cuboid checks come after the big cuboid ones and overwrite their velocity.
        // Example: a gap of 5 above the big cuboid sets x -5, but a ball also within 3 of small
        // cuboid 1, tilted positive, at x -1 ends with velocity (-1, -9.81, 0). Both branches here
        // act only on balls at x < 0.
        if(small_cuboid_1_distance <= 3) {
            if(small_cuboid_1.transform.rotation.z > 0) {
                if(transform.position.x < 0) {
                    rigidbody.velocity = new Vector3(-1, -9.81f, 0);
                }
            }
            if(small_cuboid_1.transform.rotation.z < 0) {
                if(transform.position.x < 0) {
                    rigidbody.velocity = new Vector3(1, -9.81f, 0);
                }
            }
        }
        // Small cuboid 2 works like small cuboid 1 but only for balls at x > 0, and it runs last,
        // so its velocity wins over both earlier checks.
        if(small_cuboid_2_distance <= 3) {
            if(small_cuboid_2.transform.rotation.z > 0) {
                if(transform.position.x > 0) {
                    rigidbody.velocity = new Vector3(-1, -9.81f, 0);
                }
            }
            if(small_cuboid_2.transform.rotation.z < 0) {
                if(transform.position.x > 0) {
                    rigidbody.velocity = new Vector3(1, -9.81f, 0);
                }
            }
        }
    }
    /// <summary>
    /// Each object is found by its scene name with GameObject.Find, which returns null when no
    /// active object has that name, so a missing object leaves its field null. The fields are
    /// public, so values set in the Inspector are replaced whenever Main runs.
    /// </summary>
    public void Main() {
        big_cuboid = GameObject.Find("Big Cuboid");
        small_cuboid_1 = GameObject.Find("Small Cuboid 1");
        small_cuboid_2 = GameObject.Find("Small Cuboid 2");
        red_cylinder = GameObject.Find("Red Cylinder");
        green_cylinder = GameObject.Find("Green Cylinder");
        blue_cylinder = GameObject.Find("Blue Cylinder");
        yellow_cylinder = GameObject.Find("Yellow Cylinder");
        green_cylinder_halo = GameObject.Find("Green Cylinder Halo");
        glowing_green_ball_clone = GameObject.Find("Glowing Green Ball(Clone)");
    }
}
