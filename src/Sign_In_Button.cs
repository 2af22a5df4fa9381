/// <summary>
/// Draws a full-texture sign-in button while Menu.statistics is true, and records a click as
/// PlayerPrefs "sign in" = 1.
/// </summary>
[System.Serializable]
public class Sign_In_Button : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin gui_skin;
	public UnityEngine.Texture sign_in_button;

	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
	}

	public virtual void OnGUI ()
	{
		if (Menu.statistics)
		{
			UnityEngine.GUI.depth = 0;
			UnityEngine.GUI.skin = gui_skin;
			gui_skin.button.normal.background = (UnityEngine.Texture2D)sign_in_button;
			gui_skin.button.active.background = (UnityEngine.Texture2D)sign_in_button;
			gui_skin.button.hover.background = (UnityEngine.Texture2D)sign_in_button;
			// The rect uses integer screen division for three of its parts. On a 1520×800 screen
			// it is x = 1000, y = 80, 506 wide and 100 high.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 1.52f, UnityEngine.Screen.height / 10, UnityEngine.Screen.width / 3, UnityEngine.Screen.height / 8), string.Empty))
			{
				UnityEngine.PlayerPrefs.SetInt("sign in", 1);
			}
		}
	}

	public virtual void Main ()
	{
	}
}
