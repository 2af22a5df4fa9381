/// <summary>
/// Each frame, while Tutorial.repeated_instantiate is set, copies the ball whose color flag is set
/// on Tutorial. The copy goes into Tutorial.clone, whose position Tutorial_Trial_Success tracks.
/// The flag is cleared and its pref saved as 0 once the copy is found by name.
/// </summary>
[System.Serializable]
public class Tutorial_Repeated_Instantiate : UnityEngine.MonoBehaviour
{
    public virtual void  Start ()
    {
    }

    public virtual void  Update ()
    {
        if (Tutorial.repeated_instantiate && Tutorial.red_ball_tutorial)
        {
            // Copies the scene's Red Ball to (25, 10, 11) with this object's rotation; the source
            // must exist, since the Find result goes straight into Instantiate.
            Tutorial.clone = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Red Ball"), new UnityEngine.Vector3(25, 10, 11), this.transform.rotation));
            // The name is set explicitly, so the lookup below and any other lookup by this name
            // match it exactly.
            Tutorial.clone.name = "Red Ball(Clone)";
            // If the copy isn't found, the flag stays set and another copy is made next frame.
            // After a success, the later color blocks in the same frame are skipped, because the
            // flag is already clear.
            if (UnityEngine.GameObject.Find("Red Ball(Clone)"))
            {
                Tutorial.repeated_instantiate = false;
                UnityEngine.PlayerPrefs.SetInt("repeated instantiate", 0);
            }
        }
        if (Tutorial.repeated_instantiate && Tutorial.green_ball_tutorial)
        {
            Tutorial.clone = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Green Ball"), new UnityEngine.Vector3(25, 10, 11), this.transform.rotation));
            Tutorial.clone.name = "Green Ball(Clone)";
            if (UnityEngine.GameObject.Find("Green Ball(Clone)"))
            {
                Tutorial.repeated_instantiate = false;
                UnityEngine.PlayerPrefs.SetInt("repeated instantiate", 0);
            }
        }
        if (Tutorial.repeated_instantiate && Tutorial.blue_ball_tutorial)
        {
            Tutorial.clone = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Blue Ball"), new UnityEngine.Vector3(25, 10, 11), this.transform.rotation));
            Tutorial.clone.name = "Blue Ball(Clone)";
            if (UnityEngine.GameObject.Find("Blue Ball(Clone)"))
            {
                Tutorial.repeated_instantiate = false;
                UnityEngine.PlayerPrefs.SetInt("repeated instantiate", 0);
            }
        }
        if (Tutorial.repeated_instantiate && Tutorial.yellow_ball_tutorial)
        {
            Tutorial.clone = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Yellow Ball"), new UnityEngine.Vector3(25, 10, 11), this.transform.rotation));
            Tutorial.clone.name = "Yellow Ball(Clone)";
            if (UnityEngine.GameObject.Find("Yellow Ball(Clone)"))
            {
                Tutorial.repeated_instantiate = false;
                UnityEngine.PlayerPrefs.SetInt("repeated instantiate", 0);
            }
        }
    }

    public void  Main ()
    {
    }

}
