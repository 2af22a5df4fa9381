// Stand-in for the Unity engine: the player loop that the host drives. Engine loads a registered
// scene, runs frames (input, Start, physics, Update, coroutines, OnGUI, Destroy) and prints what
// a headless run can't show, one line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Scene builders by name, for Application.LoadLevel.
		/// </summary>
		public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();

		public static TextWriter Output = Console.Out;

		public static bool quit;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static string pending_level;
		internal static bool building;
		internal static int frame;

		static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
		static Dictionary<string, int> repeated = new Dictionary<string, int>();
		static Dictionary<string, int> this_frame = new Dictionary<string, int>();

		/// <summary>
		/// A fresh start, as when the program is launched, before the first Load replaces the
		/// scene: time at 0, no input, and the PlayerPrefs read again from their file.
		/// </summary>
		public static void Reset()
		{
			quit = false;
			frame = 0;
			Time.now = 0;
			Time.timeScale = 1;
			AudioListener.pause = false;
			Input.Reset();
			GUI.Reset();
			PlayerPrefs.Load();
			repeated.Clear();
			this_frame.Clear();
		}

		/// <summary>
		/// Destroys every object, runs the scene's builder, then Awake and Main on every component
		/// in the order the builder attached them.
		/// </summary>
		public static void Load(string level)
		{
			foreach (GameObject o in objects)
			{
				o.destroyed = true;
				foreach (Component c in o.components)
					c.destroyed = true;
			}
			objects.Clear();
			components.Clear();
			coroutines.Clear();
			doomed.Clear();
			pending_level = null;
			Time.since_load = 0;
			building = true;
			try
			{
				levels[level]();
			}
			finally
			{
				building = false;
			}
			Log("Loaded scene " + level);
			List<Component> built = new List<Component>(components);
			foreach (Component c in built)
				Send(c, "Awake");
			foreach (Component c in built)
				Send(c, "Main");
			foreach (Component c in built)
			{
				AudioSource source = c as AudioSource;
				if (source && source.playOnAwake)
					source.Begin();
			}
		}

		/// <summary>
		/// One frame of 1/60 s of game time, scaled by Time.timeScale.
		/// </summary>
		public static void Frame()
		{
			frame++;
			Time.now += Time.deltaTime;
			Time.since_load += Time.deltaTime;
			foreach (Component c in components.ToArray())
				if (!c.destroyed && !c.started)
				{
					c.started = true;
					IEnumerator routine = Send(c, "Start") as IEnumerator;
					if (routine != null)
						StartCoroutine((MonoBehaviour)c, routine);
				}
			Physics.Step(Time.deltaTime);
			foreach (Component c in components.ToArray())
				if (!c.destroyed && c.started)
					Send(c, "Update");
			foreach (Coroutine co in coroutines.ToArray())
				if (!co.owner)
					co.done = true;
				else if (!co.done && co.started_frame != frame && Time.now + 1e-9 >= co.resume_at)
					Step(co);
			coroutines.RemoveAll(co => co.done || !co.owner);
			GUI.Reset();
			foreach (Component c in components.ToArray())
				if (!c.destroyed && c.started)
					Send(c, "OnGUI");
			foreach (Object o in doomed.ToArray())
				Remove(o);
			doomed.Clear();
			AudioSource.Advance(1 / 60f);
			if (pending_level != null)
				Load(pending_level);
			PlayerPrefs.Save();
			Input.EndFrame();
			EndLogFrame();
		}

		static void Remove(Object o)
		{
			GameObject go = o as GameObject;
			if (go)
			{
				foreach (Component c in go.components)
					c.destroyed = true;
				go.destroyed = true;
				objects.Remove(go);
				components.RemoveAll(c => ReferenceEquals(c.gameObject, go));
				return;
			}
			Component component = (Component)o;
			component.destroyed = true;
			component.gameObject.components.Remove(component);
			components.Remove(component);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine, started_frame = frame };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			try
			{
				if (!co.routine.MoveNext())
				{
					co.done = true;
					return;
				}
			}
			catch (Exception e)
			{
				co.done = true;
				LogException(e);
				return;
			}
			WaitForSeconds wait = co.routine.Current as WaitForSeconds;
			co.resume_at = wait == null ? 0 : Time.now + wait.seconds;
		}

		/// <summary>
		/// Calls a script's message (Awake, Main, Start, Update, OnGUI) whatever its access; an
		/// exception is printed as Unity's console prints it and the frame goes on.
		/// </summary>
		internal static object Send(Component c, string message)
		{
			if (!(c is MonoBehaviour))
				return null;
			Type type = c.GetType();
			string key = type.FullName + "." + message;
			MethodInfo method;
			if (!messages.TryGetValue(key, out method))
			{
				for (Type t = type; t != null && method == null; t = t.BaseType)
					method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				messages[key] = method;
			}
			if (method == null)
				return null;
			try
			{
				return method.Invoke(c, null);
			}
			catch (TargetInvocationException e)
			{
				LogException(e.InnerException);
				return null;
			}
		}

		static void LogException(Exception e)
		{
			string at = "";
			foreach (StackFrame f in new StackTrace(e).GetFrames())
			{
				MethodBase m = f.GetMethod();
				if (m != null && m.DeclaringType != null && m.DeclaringType.Assembly != typeof(Engine).Assembly)
				{
					at = "\n" + m.DeclaringType.FullName + "." + m.Name + " ()";
					break;
				}
			}
			Log(e.GetType().Name + ": " + e.Message + at);
		}

		/// <summary>
		/// Prints a line; a line that was printed in this frame or the last one is counted instead,
		/// and the count is printed once it stops repeating.
		/// </summary>
		public static void Log(string line)
		{
			int count;
			if (repeated.TryGetValue(line, out count) || this_frame.TryGetValue(line, out count))
				this_frame[line] = count + 1;
			else
			{
				Output.WriteLine(line);
				this_frame[line] = 0;
			}
		}

		static void EndLogFrame()
		{
			foreach (KeyValuePair<string, int> line in repeated)
				if (!this_frame.ContainsKey(line.Key) && line.Value > 0)
					Output.WriteLine("(repeated " + line.Value + " times) " + line.Key);
			repeated = this_frame;
			this_frame = new Dictionary<string, int>();
		}

		/// <summary>
		/// Prints the counts of lines still repeating, at the end of a run.
		/// </summary>
		public static void Flush()
		{
			EndLogFrame();
			EndLogFrame();
			Output.Flush();
		}
	}
}
