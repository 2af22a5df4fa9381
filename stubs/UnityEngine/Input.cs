// Stand-in for the Unity engine: input. The host sets it before a frame (a press, a key, the
// tilt, fingers); presses and keys last one frame, fingers until they are lifted.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		None,
		Escape
	}

	public enum TouchPhase
	{
		Began,
		Stationary,
		Ended
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		static bool mouse_down;
		static readonly List<KeyCode> keys_down = new List<KeyCode>();
		static readonly List<Touch> fingers = new List<Touch>();

		/// <summary>
		/// Kept until the host changes it.
		/// </summary>
		public static Vector3 acceleration;

		/// <summary>
		/// In pixels from the bottom left.
		/// </summary>
		public static Vector3 mousePosition;

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouse_down;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keys_down.Contains(key);
		}

		public static int touchCount
		{
			get { return fingers.Count; }
		}

		public static Touch[] touches
		{
			get { return fingers.ToArray(); }
		}

		/// <summary>
		/// The left button goes down at a screen point (from the bottom left) for the next frame.
		/// </summary>
		public static void Press(Vector3 position)
		{
			mousePosition = position;
			mouse_down = true;
		}

		public static void PressKey(KeyCode key)
		{
			keys_down.Add(key);
		}

		/// <summary>
		/// A finger goes down: Began in the next frame, then Stationary.
		/// </summary>
		public static void TouchDown(Vector2 position)
		{
			fingers.Add(new Touch { position = position, phase = TouchPhase.Began });
		}

		/// <summary>
		/// Every finger is lifted: Ended in the next frame, then gone.
		/// </summary>
		public static void Release()
		{
			for (int i = 0; i < fingers.Count; i++)
				fingers[i] = new Touch { position = fingers[i].position, phase = TouchPhase.Ended };
		}

		internal static void EndFrame()
		{
			mouse_down = false;
			keys_down.Clear();
			fingers.RemoveAll(f => f.phase == TouchPhase.Ended);
			for (int i = 0; i < fingers.Count; i++)
				fingers[i] = new Touch { position = fingers[i].position, phase = TouchPhase.Stationary };
		}

		internal static void Reset()
		{
			EndFrame();
			fingers.Clear();
			acceleration = Vector3.zero;
			mousePosition = Vector3.zero;
		}
	}
}
