// Stand-in for the iTween tween library: MoveTo(GameObject, Vector3, float) only, written from what
// the scripts expect of it. The tween is a component on the moving object, as the library's own is.
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 from;
	Vector3 to;
	float duration;
	float elapsed;
	bool moving;

	/// <summary>
	/// Moves the object to the position over time seconds of game time, ending exactly on it. A
	/// new move replaces the running one, unless it asks for the same position and time.
	/// </summary>
	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		iTween tween = target.GetComponent<iTween>();
		if (tween && tween.moving && tween.to == position && tween.duration == time)
			return;
		if (!tween)
			tween = target.AddComponent<iTween>();
		tween.from = target.transform.position;
		tween.to = position;
		tween.duration = time;
		tween.elapsed = 0;
		tween.moving = true;
	}

	void Update()
	{
		if (!moving)
			return;
		elapsed += Time.deltaTime;
		moving = elapsed < duration;
		transform.position = moving ? Vector3.Lerp(from, to, elapsed / duration) : to;
	}
}
