using UnityEngine;

/// <summary>
/// Moves the cylinders between the five formations that Play reads from their x positions.
/// </summary>
[System.Serializable]
public class Formations : MonoBehaviour
{
	/// <summary>
	/// Written by every ball each frame: true while the ball is above y = -4.
	/// </summary>
	[System.NonSerialized]
	public static bool formations_boolean;
}
