// Stand-in for the Unity engine (namespace UnityEngine): scene objects, components, scripts and
// their coroutines. Only what the game's scripts and the host call; the host drives it through
// Engine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string object_name;

		public virtual string name
		{
			get { return object_name; }
			set { object_name = value; }
		}

		/// <summary>
		/// False for null and for an object that has been destroyed, as in Unity.
		/// </summary>
		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (!a || !b)
				return !a && !b;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		/// <summary>
		/// The object or component goes away at the end of the frame; null does nothing.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o && !Engine.doomed.Contains(o))
				Engine.doomed.Add(o);
		}

		/// <summary>
		/// Copies a GameObject with its transform and every component, named "&lt;name&gt;(Clone)".
		/// Awake and Main run on the copy at once, Start on its next frame.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			return Instantiate(source, source.transform.position, source.transform.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			List<Component> added = new List<Component>();
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed)
					continue;
				Component clone = c.Copy();
				clone.gameObject = copy;
				clone.started = false;
				clone.destroyed = false;
				copy.components.Add(clone);
				Engine.components.Add(clone);
				added.Add(clone);
			}
			foreach (Component c in added)
				Engine.Send(c, "Awake");
			foreach (Component c in added)
				Engine.Send(c, "Main");
			return copy;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> found = new List<T>();
			foreach (Component c in Engine.components)
				if (c is T && !c.destroyed)
					found.Add(c as T);
			return found.ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		readonly Transform own_transform;

		public GameObject(string name)
		{
			this.name = name;
			own_transform = new Transform();
			own_transform.gameObject = this;
			components.Add(own_transform);
			Engine.objects.Add(this);
		}

		public Transform transform
		{
			get { return own_transform; }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		/// <summary>
		/// The first live object of that name, else null.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject o in Engine.objects)
				if (!o.destroyed && o.name == name)
					return o;
			return null;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c))
					return c;
			return null;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		/// <summary>
		/// An engine component the object already has is returned as it is; a script added while
		/// the scene runs gets Awake and Main at once.
		/// </summary>
		public Component AddComponent(Type type)
		{
			Component existing = GetComponent(type);
			if (existing && !(existing is MonoBehaviour))
				return existing;
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			Engine.components.Add(c);
			if (!Engine.building)
			{
				Engine.Send(c, "Awake");
				Engine.Send(c, "Main");
			}
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}
	}

	public class Component : Object
	{
		internal bool started;

		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Rigidbody rigidbody
		{
			get { return gameObject.rigidbody; }
		}

		public Animation animation
		{
			get { return gameObject.animation; }
		}

		public AudioSource audio
		{
			get { return gameObject.audio; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>
		/// A copy for Instantiate: every field copied, as the inspector's values are.
		/// </summary>
		internal virtual Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Transform : Component
	{
		Quaternion own_rotation = Quaternion.identity;

		public Vector3 position;

		/// <summary>
		/// Stored normalised, as the engine keeps it, whatever quaternion is given.
		/// </summary>
		public Quaternion rotation
		{
			get { return own_rotation; }
			set { own_rotation = Quaternion.Normalize(value); }
		}

		public Vector3 eulerAngles
		{
			get { return own_rotation.eulerAngles; }
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine)
		{
			return StartCoroutine(routine);
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine co in Engine.coroutines)
				if (co.owner == this)
					co.done = true;
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int started_frame;
		internal double resume_at;
		internal bool done;
	}

	public static class Time
	{
		internal static double now;
		internal static double since_load;

		public static float timeScale = 1;

		public static float deltaTime
		{
			get { return timeScale / 60f; }
		}

		public static float time
		{
			get { return (float)now; }
		}

		public static float timeSinceLevelLoad
		{
			get { return (float)since_load; }
		}
	}

	public static class Application
	{
		/// <summary>
		/// The scene is replaced at the end of the frame, as in Unity.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.pending_level = name;
		}

		public static void Quit()
		{
			Engine.Log("Application.Quit");
			Engine.quit = true;
		}
	}
}
