/// <summary>
/// Detects when the tutorial ball comes to rest in the target window for the active color, then
/// shows "EXCELLENT !" and, two seconds later, raises Tutorial.surprises_instruction. Update reads
/// the position of Tutorial.clone, made by Tutorial_Repeated_Instantiate. On success it sets
/// trial_success, clears the color flag so the check fires once, and saves a random pick from 1 to
/// 4. OnGUI reacts to trial_success while Tutorial.play_trial holds.
/// </summary>
[System.Serializable]
public class Tutorial_Trial_Success : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUISkin gui_skin_3;

    [System.NonSerialized]
    public static  bool trial_success;

    [System.NonSerialized]
    public static  bool wait_for_2_seconds;

    [System.NonSerialized]
    public static  UnityScript.Lang.Array numbers_1_to_4;

    public virtual void  Start ()
    {
    }

    public virtual void  Update ()
    {
        if (Tutorial.red_ball_tutorial)
        {
            // The negated tests make a strict window: y must lie between -8.5 and -8, and x
            // between -16 and -10. Each color's x window holds the x where Tutorial_Got_It parks
            // that color's cylinder: -12 here, then -5, 5 and 12. Tutorial.clone must be set while
            // any color flag is on.
            if (!(Tutorial.clone.transform.position.y >= -8))
            {
                if (!(Tutorial.clone.transform.position.y <= -8.5f))
                {
                    if (!(Tutorial.clone.transform.position.x >= -10))
                    {
                        if (!(Tutorial.clone.transform.position.x <= -16))
                        {
                            Tutorial_Trial_Success.trial_success = true;
                            Tutorial_Trial_Success.wait_for_2_seconds = false;
                            Tutorial.red_ball_tutorial = false;
                            // Random.Range with int arguments excludes the maximum, so the index
                            // runs from 0 to 3 and the saved value from 1 to 4.
                            UnityEngine.PlayerPrefs.SetInt("tutorial random balls instantiate", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Tutorial_Trial_Success.numbers_1_to_4[UnityEngine.Random.Range(0, Tutorial_Trial_Success.numbers_1_to_4.length)]));
                        }
                    }
                }
            }
        }
        if (Tutorial.green_ball_tutorial)
        {
            if (!(Tutorial.clone.transform.position.y >= -8))
            {
                if (!(Tutorial.clone.transform.position.y <= -8.5f))
                {
                    // Green window: x between -8 and -2.
                    if (!(Tutorial.clone.transform.position.x >= -2))
                    {
                        if (!(Tutorial.clone.transform.position.x <= -8))
                        {
                            Tutorial_Trial_Success.trial_success = true;
                            Tutorial_Trial_Success.wait_for_2_seconds = false;
                            Tutorial.green_ball_tutorial = false;
                            UnityEngine.PlayerPrefs.SetInt("tutorial random balls instantiate", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Tutorial_Trial_Success.numbers_1_to_4[UnityEngine.Random.Range(0, Tutorial_Trial_Success.numbers_1_to_4.length)]));
                        }
                    }
                }
            }
        }
        if (Tutorial.blue_ball_tutorial)
        {
            if (!(Tutorial.clone.transform.position.y >= -8))
            {
                if (!(Tutorial.clone.transform.position.y <= -8.5f))
                {
                    // Blue window: x between -2 and 8.5, 10.5 units wide, against 6 for the other
                    // colors.
                    if (!(Tutorial.clone.transform.position.x >= 8.5f))
                    {
                        if (!(Tutorial.clone.transform.position.x <= -2))
                        {
                            Tutorial_Trial_Success.trial_success = true;
                            Tutorial_Trial_Success.wait_for_2_seconds = false;
                            Tutorial.blue_ball_tutorial = false;
                            UnityEngine.PlayerPrefs.SetInt("tutorial random balls instantiate", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Tutorial_Trial_Success.numbers_1_to_4[UnityEngine.Random.Range(0, Tutorial_Trial_Success.numbers_1_to_4.length)]));
                        }
                    }
                }
            }
        }
        if (Tutorial.yellow_ball_tutorial)
        {
            if (!(Tutorial.clone.transform.position.y >= -8))
            {
                if (!(Tutorial.clone.transform.position.y <= -8.5f))
                {
                    // Yellow window: x between 10 and 16.
                    if (!(Tutorial.clone.transform.position.x >= 16))
                    {
                        if (!(Tutorial.clone.transform.position.x <= 10))
                        {
                            Tutorial_Trial_Success.trial_success = true;
                            Tutorial_Trial_Success.wait_for_2_seconds = false;
                            Tutorial.yellow_ball_tutorial = false;
                            UnityEngine.PlayerPrefs.SetInt("tutorial random balls instantiate", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Tutorial_Trial_Success.numbers_1_to_4[UnityEngine.Random.Range(0, Tutorial_Trial_Success.numbers_1_to_4.length)]));
                        }
                    }
                }
            }
        }
    }

    public virtual void  OnGUI ()
    {
        UnityEngine.GUI.skin = this.gui_skin_3;
        // Both flags stay set across passes, so this whole block repeats on every GUI pass until
        // Tutorial_Got_It clears play_trial.
        if (Tutorial.play_trial && Tutorial_Trial_Success.trial_success)
        {
            // The three cuboids are held at zero rotation for as long as the panel shows.
            UnityEngine.GameObject.Find("Small Cuboid 1").transform.rotation = UnityEngine.Quaternion.Euler(0, 0, 0);
            UnityEngine.GameObject.Find("Small Cuboid 2").transform.rotation = UnityEngine.Quaternion.Euler(0, 0, 0);
            UnityEngine.GameObject.Find("Big Cuboid").transform.rotation = UnityEngine.Quaternion.Euler(0, 0, 0);
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 3, UnityEngine.Screen.height / 20, 1000, 500), "EXCELLENT !");
            this.gui_skin_3.label.fixedWidth = UnityEngine.Screen.width / 1;
            this.gui_skin_3.label.fixedHeight = UnityEngine.Screen.height / 5;
            this.gui_skin_3.label.fontSize = UnityEngine.Screen.height / 10;
            ((UnityEngine.TextMesh)UnityEngine.GameObject.Find("Score").GetComponent(typeof(UnityEngine.TextMesh))).text = "0";
            Tutorial.try_again = false;
            // A new timer starts on every pass. The first to finish sets the flag about two
            // seconds after the panel first appears, and surprises_instruction follows on the next
            // pass.
            this.StartCoroutine_Auto(this.Wait_For_2_Seconds());
            if (Tutorial_Trial_Success.wait_for_2_seconds)
            {
                Tutorial.surprises_instruction = true;
            }
        }
    }

    public virtual System.Collections.IEnumerator  Wait_For_2_Seconds ()
    {
        yield return new UnityEngine.WaitForSeconds(2);
        Tutorial_Trial_Success.wait_for_2_seconds = true;
    }

    public void  Main ()
    {
        Tutorial_Trial_Success.trial_success = false;
        Tutorial_Trial_Success.wait_for_2_seconds = false;
        // Update indexes this array on a landing, so Main must run before the first landing.
        Tutorial_Trial_Success.numbers_1_to_4 = new int[]{1, 2, 3, 4};
    }

}
