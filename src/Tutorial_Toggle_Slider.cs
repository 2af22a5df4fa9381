/// <summary>
/// Draws a tutorial on/off slider in the options menu and keeps the slider's integer value, the
/// tutorial_on flag and the saved pref in step. OnGUI writes the value, and Update turns it into
/// tutorial_on and saves it every frame. Main reads the saved value with a default of 1, so with
/// nothing saved the tutorial starts on.
/// </summary>
[System.Serializable]
public class Tutorial_Toggle_Slider : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUISkin gui_skin;

    [System.NonSerialized]
    public static  int tutorial_toggle_slider_value;

    [System.NonSerialized]
    public static  bool tutorial_on;

    public virtual void  Start ()
    {
    }

    public virtual void  Update ()
    {
        if (Tutorial_Toggle_Slider.tutorial_toggle_slider_value == 1)
        {
            Tutorial_Toggle_Slider.tutorial_on = true;
            UnityEngine.PlayerPrefs.SetInt("tutorial toggle slider value", 1);
        }
        if (Tutorial_Toggle_Slider.tutorial_toggle_slider_value == 0)
        {
            Tutorial_Toggle_Slider.tutorial_on = false;
            UnityEngine.PlayerPrefs.SetInt("tutorial toggle slider value", 0);
        }
    }

    public virtual void  OnGUI ()
    {
        if (Menu.options)
        {
            if (UnityEngine.GameObject.Find("Big Cuboid").transform.position.y != 1)
            {
                UnityEngine.GUI.depth = 0;
                UnityEngine.GUI.skin = this.gui_skin;
                this.gui_skin.horizontalSlider.fixedHeight = UnityEngine.Screen.height / 10;
                this.gui_skin.horizontalSliderThumb.fixedHeight = UnityEngine.Screen.height / 10;
                this.gui_skin.horizontalSliderThumb.fixedWidth = UnityEngine.Screen.width / 15;
                // The left end is 1 and the right end is 0, and the int cast truncates, so only a
                // thumb fully at the left gives 1; for example, 0.99 becomes 0.
                Tutorial_Toggle_Slider.tutorial_toggle_slider_value = ((int)UnityEngine.GUI.HorizontalSlider(new UnityEngine.Rect(UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 1.3f, UnityEngine.Screen.width / 10, UnityEngine.Screen.height / 10), Tutorial_Toggle_Slider.tutorial_toggle_slider_value, 1, 0));
                UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 3, UnityEngine.Screen.height / 1.3f, 1000, 500), "Tutorial");
                this.gui_skin.label.fixedWidth = UnityEngine.Screen.width / 2;
                this.gui_skin.label.fixedHeight = UnityEngine.Screen.height / 10;
                this.gui_skin.label.fontSize = UnityEngine.Screen.height / 15;
            }
        }
    }

    public void  Main ()
    {
        Tutorial_Toggle_Slider.tutorial_toggle_slider_value = UnityEngine.PlayerPrefs.GetInt("tutorial toggle slider value", 1);
    }

}
