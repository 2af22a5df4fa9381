/*
 * Quits the application when Escape is pressed in any frame.
 */
using UnityEngine;

public class Exit : MonoBehaviour {
	
	void Start () {}
	
	void Update (){
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
	}
	void Main(){}
}
