/// <summary>
/// Shows an end-of-tutorial "Got it ?" panel whenever Tutorial.got_it is set, and sends the player
/// either into the real game or back to the first tutorial step. Both buttons clear shared static
/// flags on Tutorial, Tutorial_Toggle_Slider and Play. Both then slide the four cylinders and their
/// halos to fixed spots through Move_Cylinders_Up. Only "I Got it !" also starts PlayVariable, a
/// timed 3-2-1 countdown that sets Play.play at its end. Main must have filled the cylinder fields
/// before either button is pressed.
/// </summary>
[System.Serializable]
public class Tutorial_Got_It : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Made the current skin on every GUI pass, and its label style is resized in place, so every
    /// user of this same skin asset sees the new sizes.
    /// </summary>
    public UnityEngine.GUISkin gui_skin_3;

    /// <summary>
    /// Set only by Wait_For_2_Seconds here; the reset path clears Tutorial.wait_for_1_second, not
    /// this field.
    /// </summary>
    [System.NonSerialized]
    public static  bool wait_for_2_seconds;

    /// <summary>
    /// Main overwrites this with a scene lookup by name, and the other cylinder and halo fields are
    /// filled the same way; a failed lookup leaves null.
    /// </summary>
    public UnityEngine.GameObject red_cylinder;

    public UnityEngine.GameObject red_cylinder_halo;

    public UnityEngine.GameObject green_cylinder;

    public UnityEngine.GameObject green_cylinder_halo;

    public UnityEngine.GameObject blue_cylinder;

    public UnityEngine.GameObject blue_cylinder_halo;

    public UnityEngine.GameObject yellow_cylinder;

    public UnityEngine.GameObject yellow_cylinder_halo;

    public virtual void  Start ()
    {
    }

    public virtual void  Update ()
    {
    }

    public virtual void  OnGUI ()
    {
        UnityEngine.GUI.skin = this.gui_skin_3;
        // OnGUI runs on every GUI pass while the flag holds, so the four flags below are forced
        // off on each pass, not just once.
        if (Tutorial.got_it)
        {
            Tutorial.surprises_instruction = false;
            Tutorial.game_over_instruction = false;
            Tutorial.play_trial = false;
            Tutorial.main_platform_instruction = false;
            // At 1920x1080 the label sits at x = 1920/2.5 = 768 and y = 1080/20 = 54 (integer
            // division).
            UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2.5f, UnityEngine.Screen.height / 20, 1000, 500), "Got it ?");
            // These sizes are set after the label is drawn, so they take effect from the next
            // pass; at 1080 pixels high the box is 216 high and the font is 108.
            this.gui_skin_3.label.fixedWidth = UnityEngine.Screen.width / 1;
            this.gui_skin_3.label.fixedHeight = UnityEngine.Screen.height / 5;
            this.gui_skin_3.label.fontSize = UnityEngine.Screen.height / 10;
            // At 1920x1080 this button sits at about (349, 745) and is 480x108; the second button
            // starts at x 960, so the two sit side by side.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 5.5f, UnityEngine.Screen.height / 1.45f, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), "I Got it !"))
            {
                // tutorial_on is cleared before PlayVariable starts, and that coroutine checks it
                // before its first yield, so the countdown runs; the saved pref and the slider
                // value also go to 0, so Tutorial_Toggle_Slider.Update keeps the tutorial off.
                Tutorial_Toggle_Slider.tutorial_on = false;
                UnityEngine.PlayerPrefs.SetInt("tutorial toggle slider value", 0);
                Tutorial.got_it = false;
                Tutorial.surprises_instruction = false;
                Tutorial.play_trial = false;
                Tutorial_Toggle_Slider.tutorial_toggle_slider_value = 0;
                // The real game starts from nothing, as the score shown already does.
                Play.score_int = 0;
                this.Move_Cylinders_Up();
                this.StartCoroutine_Auto(this.PlayVariable());
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 1.45f, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), "I didn\'t get it !"))
            {
                // Returns to the first tutorial step: the slider value and tutorial_on are set to
                // on, main_platform_instruction and instantiate_ball are raised, and the later
                // step flags and both trial flags are cleared. No countdown starts, since the
                // tutorial stays on.
                Tutorial_Toggle_Slider.tutorial_toggle_slider_value = 1;
                Tutorial_Toggle_Slider.tutorial_on = true;
                Tutorial.main_platform_instruction = true;
                Tutorial.got_it = false;
                Tutorial.wait_for_1_second = false;
                Tutorial.instantiate_ball = true;
                Tutorial.secondary_platform_instruction = false;
                Tutorial.ball_instruction = false;
                Tutorial.play_trial = false;
                Tutorial.try_again = false;
                Tutorial.surprises_instruction = false;
                Tutorial_Trial_Success.trial_success = false;
                Tutorial_Trial_Success.wait_for_2_seconds = false;
                Play.score_int = 0;
                Tutorial.repeated_instantiate = false;
                Tutorial.got_it = false;
                this.Move_Cylinders_Up();
            }
        }
    }

    /// <summary>
    /// Sets the static flag two seconds after it is started; each started copy sets it on its own.
    /// </summary>
    public virtual System.Collections.IEnumerator  Wait_For_2_Seconds ()
    {
        yield return new UnityEngine.WaitForSeconds(2);
        Tutorial_Got_It.wait_for_2_seconds = true;
    }

    /// <summary>
    /// Waits one second, then has iTween move gameobject to vector over time seconds.
    /// </summary>
    public virtual System.Collections.IEnumerator  Play_Movement ( UnityEngine.GameObject gameobject ,  UnityEngine.Vector3 vector ,  float time )
    {
        yield return new UnityEngine.WaitForSeconds(1);
        iTween.MoveTo(gameobject, vector, time);
    }

    public virtual System.Collections.IEnumerator  PlayVariable ()
    {
        // The countdown runs only while the tutorial is off. Timeline: after a 1 s wait, each of
        // 3, 2 and 1 plays its animation, beeps 0.5 s later and is destroyed 0.5 s after that.
        // After a last 0.5 s, Play.play is set, 4.5 s after the start. Each named object must
        // exist at its step, since every Find result is used directly.
        if (!Tutorial_Toggle_Slider.tutorial_on)
        {
            yield return new UnityEngine.WaitForSeconds(1);
            UnityEngine.GameObject.Find("3(Clone)").animation.Play();
            yield return new UnityEngine.WaitForSeconds(0.5f);
            UnityEngine.GameObject.Find("Countdown Beep").audio.Play();
            yield return new UnityEngine.WaitForSeconds(0.5f);
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("3(Clone)"));
            UnityEngine.GameObject.Find("2(Clone)").animation.Play();
            yield return new UnityEngine.WaitForSeconds(0.5f);
            UnityEngine.GameObject.Find("Countdown Beep").audio.Play();
            yield return new UnityEngine.WaitForSeconds(0.5f);
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("2(Clone)"));
            UnityEngine.GameObject.Find("1(Clone)").animation.Play();
            yield return new UnityEngine.WaitForSeconds(0.5f);
            UnityEngine.GameObject.Find("Countdown Beep").audio.Play();
            yield return new UnityEngine.WaitForSeconds(0.5f);
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("1(Clone)"));
            yield return new UnityEngine.WaitForSeconds(0.5f);
            Play.play = true;
            UnityEngine.GameObject.Find("Countdown Finish Beep").audio.Play();
        }
    }

    public virtual void  Move_Cylinders_Up ()
    {
        // Stopping the clips first means no animation clip is also moving a cylinder while iTween
        // moves it.
        this.red_cylinder.animation.Stop();
        this.green_cylinder.animation.Stop();
        this.blue_cylinder.animation.Stop();
        this.yellow_cylinder.animation.Stop();
        // All eight tweens start in the same call, so each object waits 1 s and travels for 1 s,
        // arriving together about 2 s later. Cylinders go to y -12 and halos to y -10, in columns
        // at x -12, -5, 5 and 12, each keeping its own z.
        this.StartCoroutine_Auto(this.Play_Movement(this.red_cylinder, new UnityEngine.Vector3(-12, -12, this.red_cylinder.transform.position.z), 1));
        this.StartCoroutine_Auto(this.Play_Movement(this.red_cylinder_halo, new UnityEngine.Vector3(-12, -10, this.red_cylinder_halo.transform.position.z), 1));
        this.StartCoroutine_Auto(this.Play_Movement(this.green_cylinder, new UnityEngine.Vector3(-5, -12, this.green_cylinder.transform.position.z), 1));
        this.StartCoroutine_Auto(this.Play_Movement(this.green_cylinder_halo, new UnityEngine.Vector3(-5, -10, this.green_cylinder_halo.transform.position.z), 1));
        this.StartCoroutine_Auto(this.Play_Movement(this.blue_cylinder, new UnityEngine.Vector3(5, -12, this.blue_cylinder.transform.position.z), 1));
        this.StartCoroutine_Auto(this.Play_Movement(this.blue_cylinder_halo, new UnityEngine.Vector3(5, -10, this.blue_cylinder_halo.transform.position.z), 1));
        this.StartCoroutine_Auto(this.Play_Movement(this.yellow_cylinder, new UnityEngine.Vector3(12, -12, this.yellow_cylinder.transform.position.z), 1));
        this.StartCoroutine_Auto(this.Play_Movement(this.yellow_cylinder_halo, new UnityEngine.Vector3(12, -10, this.yellow_cylinder_halo.transform.position.z), 1));
    }

    public void  Main ()
    {
        // Find returns null when no active object has the name, and Move_Cylinders_Up would then
        // fail on that field.
        this.red_cylinder = UnityEngine.GameObject.Find("Red Cylinder");
        this.red_cylinder_halo = UnityEngine.GameObject.Find("Red Cylinder Halo");
        this.green_cylinder = UnityEngine.GameObject.Find("Green Cylinder");
        this.green_cylinder_halo = UnityEngine.GameObject.Find("Green Cylinder Halo");
        this.blue_cylinder = UnityEngine.GameObject.Find("Blue Cylinder");
        this.blue_cylinder_halo = UnityEngine.GameObject.Find("Blue Cylinder Halo");
        this.yellow_cylinder = UnityEngine.GameObject.Find("Yellow Cylinder");
        this.yellow_cylinder_halo = UnityEngine.GameObject.Find("Yellow Cylinder Halo");
    }

}
