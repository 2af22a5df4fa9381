/*
 * While play or a tutorial stage is active, turns the device's sideways tilt into this object's z
 * rotation and holds it within about ±19.9 degrees. It sets the shared Play.big_cuboid_moving_fast
 * flags when the object swings from one limit to the other within 0.2 seconds. Main seeds the
 * static timers and loads the saved sensitivity.
 */
using UnityEngine;

[System.Serializable]
public class Accelerometer_Rotate : MonoBehaviour
{
   [System.NonSerialized]
   public static float rotation;
   [System.NonSerialized]
   public static float time1;
   [System.NonSerialized]
   public static float time2;
   [System.NonSerialized]
   public static float z_rotation;
   [System.NonSerialized]
   public static float tilt_sensitivity;
   public Accelerometer_Rotate () {}

   public void Start () {

   }

   public void Update () {

      if (Play.play == true || Tutorial.main_platform_instruction == true || Tutorial.play_trial == true) {

         float tilt_rotation = -Input.acceleration.x * tilt_sensitivity;

         Quaternion current_rotation = transform.rotation;
         // Only the quaternion's z component is replaced, with a scaled value that is not in
         // degrees.
         current_rotation.z = tilt_rotation;
         transform.rotation = current_rotation;

         // eulerAngles.z runs from 0 to 360, so a negative tilt reads near 360.
         if (transform.eulerAngles.z > 20 && transform.eulerAngles.z < 180) {
            transform.rotation = Quaternion.Euler(0, 0, 19.9f);
         }

         if (transform.eulerAngles.z > 270 && transform.eulerAngles.z < 340) {
            transform.rotation = Quaternion.Euler(0, 0, -19.9f);
         }

         if (transform.rotation == Quaternion.Euler(0, 0, 19.9f))
            time1 = Time.time;

         if (transform.rotation == Quaternion.Euler(0, 0, -19.9f))
            time2 = Time.time;

         // The swing counts as fast if the other limit was reached less than 0.2 s earlier: time2
         // = 5.0 and time1 = 5.15 give 0.15.
         if (transform.rotation == Quaternion.Euler(0, 0, 19.9f))
            if ((time1 - time2) < 0.2f && time1 - time2 > 0)
               Play.big_cuboid_moving_fast_1 = true;
            else
               Play.big_cuboid_moving_fast_1 = false;

         if (transform.rotation == Quaternion.Euler(0, 0, -19.9f))
            if ((time2 - time1) < 0.2f && time2 - time1 > 0)
               Play.big_cuboid_moving_fast_2 = true;
            else
               Play.big_cuboid_moving_fast_2 = false;
      }
   }

   public void Main () {
      // With these seeds, neither difference starts inside the 0 to 0.2 window.
      time1 = 1000;
      time2 = 1;
      tilt_sensitivity = PlayerPrefs.GetFloat("tilt sensitivity", 0.3f);
   }

}
