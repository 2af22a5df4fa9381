using UnityEngine;

[System.Serializable]
public class Blue_Ball : MonoBehaviour
{
   public GameObject big_cuboid;
   public GameObject small_cuboid_1;
   public GameObject small_cuboid_2;
   public GameObject red_cylinder;
   public GameObject green_cylinder;
   public GameObject blue_cylinder;
   public GameObject yellow_cylinder;
   public GameObject blue_cylinder_halo;
   public GameObject blue_ball_clone;
   public Blue_Ball () {}

   public void Start () {

   }

   public void Update () {

      if (Play.big_cuboid_moving_fast_1 == true)
      if (transform.position.x > 2)
      if (transform.position.y < 2)
      if (transform.position.y > -2)
      if (big_cuboid.transform.eulerAngles.z > 11)
      if (big_cuboid.transform.eulerAngles.z < 349) {

         Vector3 position = transform.position;
         position.y = 4;
         transform.position = position;

         Play.big_cuboid_moving_fast_1 = false;
      }

      if (Play.big_cuboid_moving_fast_2 == true)
      if (transform.position.x < -2)
      if (transform.position.y < 2)
      if (transform.position.y > -2)
      if (big_cuboid.transform.eulerAngles.z > 11)
      if (big_cuboid.transform.eulerAngles.z < 349) {

         Vector3 position = transform.position;
         position.y = 4;
         transform.position = position;

         Play.big_cuboid_moving_fast_2 = false;
      }

      if (transform.position.y > -4)
         Formations.formations_boolean = true;
      else
         Formations.formations_boolean = false;

      if (GameObject.Find("Pause Menu(Clone)"))
         Destroy(GetComponent<Rigidbody>());
      else if (!rigidbody)
         gameObject.AddComponent<Rigidbody>();

// FIRST ROTATING FORMATION

      if (Play.first_formation == true) {

         if (Play.blue_cylinder_fallen == false)
         if (transform.position.y < -8)
         if (transform.position.y > -8.5f)
         if (transform.position.x < 8.5f)
         if (transform.position.x > -2) {

            blue_cylinder_halo.animation.Play("Blue Cylinder Halo Animation First Formation");

            Play.score_int++;
            Play.score.text = Play.score_int.ToString();

            Vector3 position = transform.position;
            position.y = -20;
            transform.position = position;

            GameObject.Find("Score Music 2").audio.Play();
         }

         if (transform.position.y - GameObject.Find("Base").transform.position.y < 1)
         if (transform.position.y - GameObject.Find("Base").transform.position.y > 0) {

            Play.score_int--;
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
         if (transform.position.x > -16) {

            #if UNITY_ANDROID
            Handheld.Vibrate();
            #endif

            GameObject.Find("Red Cylinder").animation.Play("Red Cylinder Falling Animation First Formation");

            Play.red_cylinder_fallen = true;

            Destroy(GameObject.Find("Red Ball(Clone)"));
            Destroy(GameObject.Find("Glowing Red Ball(Clone)"));
         }

         if (Play.green_cylinder_fallen == false)
         if (transform.position.y < -8)
         if (transform.position.y > -8.5f)
         if (transform.position.x < -2)
         if (transform.position.x > -8) {

            #if UNITY_ANDROID
            Handheld.Vibrate();
            #endif

            GameObject.Find("Green Cylinder").animation.Play("Green Cylinder Falling Animation First Formation");

            Play.green_cylinder_fallen = true;

            Destroy(GameObject.Find("Green Ball(Clone)"));
            Destroy(GameObject.Find("Glowing Green Ball(Clone)"));
         }

         if (Play.yellow_cylinder_fallen == false)
         if (transform.position.y < -8)
         if (transform.position.y > -8.5f)
         if (transform.position.x < 16)
         if (transform.position.x > 10) {

            #if UNITY_ANDROID
            Handheld.Vibrate();
            #endif

            GameObject.Find("Yellow Cylinder").animation.Play("Yellow Cylinder Falling Animation First Formation");

            Play.yellow_cylinder_fallen = true;

            Destroy(GameObject.Find("Yellow Ball(Clone)"));
            Destroy(GameObject.Find("Glowing Yellow Ball(Clone)"));
         }
      }

// SECOND ROTATING FORMATION

      if (Play.second_formation == true) {

         if (Play.blue_cylinder_fallen == false)
         if (transform.position.y < -8)
         if (transform.position.y > -8.5f)
         if (transform.position.x < -2)
         if (transform.position.x > -8) {

            blue_cylinder_halo.animation.Play("Blue Cylinder Halo Animation Second Formation");

            Play.score_int++;
            Play.score.text = Play.score_int.ToString();

            Vector3 position = transform.position;
            position.y = -20;
            transform.position = position;

            GameObject.Find("Score Music 2").audio.Play();
         }

         if (transform.position.y - GameObject.Find("Base").transform.position.y < 1)
         if (transform.position.y - GameObject.Find("Base").transform.position.y > 0) {

            Play.score_int--;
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
         if (transform.position.x > -16) {

            #if UNITY_ANDROID
            Handheld.Vibrate();
            #endif

            GameObject.Find("Red Cylinder").animation.Play("Red Cylinder Falling Animation First Formation");

            Play.red_cylinder_fallen = true;

            Destroy(GameObject.Find("Red Ball(Clone)"));
            Destroy(GameObject.Find("Glowing Red Ball(Clone)"));
         }

         if (Play.green_cylinder_fallen == false)
         if (transform.position.y < -8)
         if (transform.position.y > -8.5f)
         if (transform.position.x < 8.5f)
         if (transform.position.x > -2) {

            #if UNITY_ANDROID
            Handheld.Vibrate();
            #endif

            GameObject.Find("Green Cylinder").animation.Play("Green Cylinder Falling Animation Second Formation");

            Play.green_cylinder_fallen = true;

            Destroy(GameObject.Find("Green Ball(Clone)"));
            Destroy(GameObject.Find("Glowing Green Ball(Clone)"));
         }

         if (Play.yellow_cylinder_fallen == false)
         if (transform.position.y < -8)
         if (transform.position.y > -8.5f)
         if (transform.position.x < 16)
         if (transform.position.x > 10) {

            #if UNITY_ANDROID
            Handheld.Vibrate();
            #endif

            GameObject.Find("Yellow Cylinder").animation.Play("Yellow Cylinder Falling Animation First Formation");

            Play.yellow_cylinder_fallen = true;

            Destroy(GameObject.Find("Yellow Ball(Clone)"));
            Destroy(GameObject.Find("Glowing Yellow Ball(Clone)"));
         }
      }

// THIRD ROTATING FORMATION

      if (Play.third_formation == true) {

         if (Play.blue_cylinder_fallen == false)
         if (transform.position.y < -8)
         if (transform.position.y > -8.5f)
         if (transform.position.x < 8.5f)
         if (transform.position.x > -2) {

            blue_cylinder_halo.animation.Play("Blue Cylinder Halo Animation First Formation");

            Play.score_int++;
            Play.score.text = Play.score_int.ToString();

            Vector3 position = transform.position;
            position.y = -20;
            transform.position = position;

            GameObject.Find("Score Music 2").audio.Play();
         }

         if (transform.position.y - GameObject.Find("Base").transform.position.y < 1)
         if (transform.position.y - GameObject.Find("Base").transform.position.y > 0) {

            Play.score_int--;
            Play.score.text = Play.score_int.ToString();

            Vector3 position = transform.position;
            position.y = -20;
            transform.position = position;

            Destroy(gameObject);
         }

         if (Play.red_cylinder_fallen == false)
         if (transform.position.y < -8)
         if (transform.position.y > -8.5f)
         if (transform.position.x < 16)
         if (transform.position.x > 10) {

            #if UNITY_ANDROID
            Handheld.Vibrate();
            #endif

            GameObject.Find("Red Cylinder").animation.Play("Red Cylinder Falling Animation Third Formation");

            Play.red_cylinder_fallen = true;

            Destroy(GameObject.Find("Red Ball(Clone)"));
            Destroy(GameObject.Find("Glowing Red Ball(Clone)"));
         }

         if (Play.green_cylinder_fallen == false)
         if (transform.position.y < -8)
         if (transform.position.y > -8.5f)
         if (transform.position.x < -2)
         if (transform.position.x > -8) {

            #if UNITY_ANDROID
            Handheld.Vibrate();
            #endif

            GameObject.Find("Green Cylinder").animation.Play("Green Cylinder Falling Animation First Formation");

            Play.green_cylinder_fallen = true;

            Destroy(GameObject.Find("Green Ball(Clone)"));
            Destroy(GameObject.Find("Glowing Green Ball(Clone)"));
         }

         if (Play.yellow_cylinder_fallen == false)
         if (transform.position.y < -8)
         if (transform.position.y > -8.5f)
         if (transform.position.x < -10)
         if (transform.position.x > -16) {

            #if UNITY_ANDROID
            Handheld.Vibrate();
            #endif

            GameObject.Find("Yellow Cylinder").animation.Play("Yellow Cylinder Falling Animation Third Formation");

            Play.yellow_cylinder_fallen = true;

            Destroy(GameObject.Find("Yellow Ball(Clone)"));
            Destroy(GameObject.Find("Glowing Yellow Ball(Clone)"));
         }
      }

// FOURTH ROTATING FORMATION

      if (Play.fourth_formation == true) {

         if (Play.blue_cylinder_fallen == false)
         if (transform.position.y < -8)
         if (transform.position.y > -8.5f)
         if (transform.position.x < -10)
         if (transform.position.x > -16) {

            blue_cylinder_halo.animation.Play("Blue Cylinder Halo Animation Fourth Formation");

            Play.score_int++;
            Play.score.text = Play.score_int.ToString();

            Vector3 position = transform.position;
            position.y = -20;
            transform.position = position;

            GameObject.Find("Score Music 2").audio.Play();
         }

         if (transform.position.y - GameObject.Find("Base").transform.position.y < 1)
         if (transform.position.y - GameObject.Find("Base").transform.position.y > 0) {

            Play.score_int--;
            Play.score.text = Play.score_int.ToString();

            Vector3 position = transform.position;
            position.y = -20;
            transform.position = position;

            Destroy(gameObject);
         }

         if (Play.red_cylinder_fallen == false)
         if (transform.position.y < -8)
         if (transform.position.y > -8.5f)
         if (transform.position.x < 8.5f)
         if (transform.position.x > -2) {

            #if UNITY_ANDROID
            Handheld.Vibrate();
            #endif

            GameObject.Find("Red Cylinder").animation.Play("Red Cylinder Falling Animation Fourth Formation");

            Play.red_cylinder_fallen = true;

            Destroy(GameObject.Find("Red Ball(Clone)"));
            Destroy(GameObject.Find("Glowing Red Ball(Clone)"));
         }

         if (Play.green_cylinder_fallen == false)
         if (transform.position.y < -8)
         if (transform.position.y > -8.5f)
         if (transform.position.x < -2)
         if (transform.position.x > -8) {

            #if UNITY_ANDROID
            Handheld.Vibrate();
            #endif

            GameObject.Find("Green Cylinder").animation.Play("Green Cylinder Falling Animation First Formation");

            Play.green_cylinder_fallen = true;

            Destroy(GameObject.Find("Green Ball(Clone)"));
            Destroy(GameObject.Find("Glowing Green Ball(Clone)"));
         }

         if (Play.yellow_cylinder_fallen == false)
         if (transform.position.y < -8)
         if (transform.position.y > -8.5f)
         if (transform.position.x < 16)
         if (transform.position.x > 10) {

            #if UNITY_ANDROID
            Handheld.Vibrate();
            #endif

            GameObject.Find("Yellow Cylinder").animation.Play("Yellow Cylinder Falling Animation First Formation");

            Play.yellow_cylinder_fallen = true;

            Destroy(GameObject.Find("Yellow Ball(Clone)"));
            Destroy(GameObject.Find("Glowing Yellow Ball(Clone)"));
         }
      }

// FIFTH ROTATING FORMATION

      if (Play.fifth_formation == true) {

         if (Play.blue_cylinder_fallen == false)
         if (transform.position.y < -8)
         if (transform.position.y > -8.5f)
         if (transform.position.x < 8.5f)
         if (transform.position.x > -2) {

            blue_cylinder_halo.animation.Play("Blue Cylinder Halo Animation First Formation");

            Play.score_int++;
            Play.score.text = Play.score_int.ToString();

            Vector3 position = transform.position;
            position.y = -20;
            transform.position = position;

            GameObject.Find("Score Music 2").audio.Play();
         }

         if (transform.position.y - GameObject.Find("Base").transform.position.y < 1)
         if (transform.position.y - GameObject.Find("Base").transform.position.y > 0) {

            Play.score_int--;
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
         if (transform.position.x > -16) {

            #if UNITY_ANDROID
            Handheld.Vibrate();
            #endif

            GameObject.Find("Red Cylinder").animation.Play("Red Cylinder Falling Animation First Formation");

            Play.red_cylinder_fallen = true;

            Destroy(GameObject.Find("Red Ball(Clone)"));
            Destroy(GameObject.Find("Glowing Red Ball(Clone)"));
         }

         if (Play.green_cylinder_fallen == false)
         if (transform.position.y < -8)
         if (transform.position.y > -8.5f)
         if (transform.position.x < 16)
         if (transform.position.x > 10) {

            #if UNITY_ANDROID
            Handheld.Vibrate();
            #endif

            GameObject.Find("Green Cylinder").animation.Play("Green Cylinder Falling Animation Fifth Formation");

            Play.green_cylinder_fallen = true;

            Destroy(GameObject.Find("Green Ball(Clone)"));
            Destroy(GameObject.Find("Glowing Green Ball(Clone)"));
         }

         if (Play.yellow_cylinder_fallen == false)
         if (transform.position.y < -8)
         if (transform.position.y > -8.5f)
         if (transform.position.x < -2)
         if (transform.position.x > -8) {

            #if UNITY_ANDROID
            Handheld.Vibrate();
            #endif

            GameObject.Find("Yellow Cylinder").animation.Play("Yellow Cylinder Falling Animation Fifth Formation");

            Play.yellow_cylinder_fallen = true;

            Destroy(GameObject.Find("Yellow Ball(Clone)"));
            Destroy(GameObject.Find("Glowing Yellow Ball(Clone)"));
         }
      }

      // While the pause menu has taken the rigidbody away, the ball is not steered.
      if (!rigidbody)
         return;

      var big_cuboid_distance = transform.position.y - big_cuboid.transform.position.y;

      var small_cuboid_1_distance = transform.position.y - small_cuboid_1.transform.position.y;

      var small_cuboid_2_distance = transform.position.y - small_cuboid_2.transform.position.y;


      if (big_cuboid_distance > 6) {

         rigidbody.velocity = new Vector3(-10, -9.81f, 0);

      }


      if (big_cuboid_distance <= 6 && big_cuboid_distance > 4) {

         rigidbody.velocity = new Vector3(-5, -9.81f, 0);

      }


      if (big_cuboid_distance <= 4) {

         if (big_cuboid.transform.rotation.z > 0)
         if (transform.position.x > 0)
            rigidbody.velocity = new Vector3(-1, -9.81f, 0);

         if (big_cuboid.transform.rotation.z < 0)
         if (transform.position.x < 0)
            rigidbody.velocity = new Vector3(1, -9.81f, 0);

      }

      if (small_cuboid_1_distance <= 3) {

         if (small_cuboid_1.transform.rotation.z > 0)
         if (transform.position.x < 0)
            rigidbody.velocity = new Vector3(-1, -9.81f, 0);

         if (small_cuboid_1.transform.rotation.z < 0)
         if (transform.position.x < 0)
            rigidbody.velocity = new Vector3(1, -9.81f, 0);

      }

      if (small_cuboid_2_distance <= 3) {

         if (small_cuboid_2.transform.rotation.z > 0)
         if (transform.position.x > 0)
            rigidbody.velocity = new Vector3(-1, -9.81f, 0);

         if (small_cuboid_2.transform.rotation.z < 0)
         if (transform.position.x > 0)
            rigidbody.velocity = new Vector3(1, -9.81f, 0);

      }

   }

   public void Main () {
      big_cuboid = GameObject.Find("Big Cuboid");
      small_cuboid_1 = GameObject.Find("Small Cuboid 1");
      small_cuboid_2 = GameObject.Find("Small Cuboid 2");
      red_cylinder = GameObject.Find("Red Cylinder");
      green_cylinder = GameObject.Find("Green Cylinder");
      blue_cylinder = GameObject.Find("Blue Cylinder");
      yellow_cylinder = GameObject.Find("Yellow Cylinder");
      blue_cylinder_halo = GameObject.Find("Blue Cylinder Halo");
      blue_ball_clone = GameObject.Find("Blue Ball(Clone)");
   }

}
