/// <summary>
/// Draws "ON" and "OFF" labels beside the tutorial slider while Menu.options is set and Big Cuboid
/// is not at height 1, and resizes the skin's label style on each pass.
/// </summary>
[System.Serializable]
public class Tutorial_ON_OFF_Text : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUISkin gui_skin_2;

    public virtual void  Start ()
    {
    }

    public virtual void  Update ()
    {
    }

    public virtual void  OnGUI ()
    {
        if (Menu.options)
        {
            // An exact float comparison, so any y other than exactly 1 shows the labels.
            if (UnityEngine.GameObject.Find("Big Cuboid").transform.position.y != 1)
            {
                UnityEngine.GUI.depth = 0;
                UnityEngine.GUI.skin = this.gui_skin_2;
                UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 1.15f, 1000, 500), "ON");
                // At 1920 wide, ON starts at x 960 and OFF at about 1067, over the slider, which
                // spans 960 to 1152.
                UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 1.8f, UnityEngine.Screen.height / 1.15f, 1000, 500), "OFF");
                this.gui_skin_2.label.fixedWidth = UnityEngine.Screen.width / 4;
                this.gui_skin_2.label.fixedHeight = UnityEngine.Screen.height / 20;
                this.gui_skin_2.label.fontSize = UnityEngine.Screen.height / 30;
            }
        }
    }

    public void  Main ()
    {
    }

}
