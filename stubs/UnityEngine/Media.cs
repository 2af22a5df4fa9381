// Stand-in for the Unity engine: sound, animation, text meshes, the device and PlayerPrefs. What a
// headless run can't show or play is printed as one line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	/// <summary>
	/// A blank placeholder clip: only its length in seconds.
	/// </summary>
	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool playOnAwake;

		/// <summary>
		/// Seconds into the clip; it advances while the source plays and AudioListener is not
		/// paused.
		/// </summary>
		public float time;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			Engine.Log("AudioSource.Play " + name);
			Begin();
		}

		internal void Begin()
		{
			isPlaying = true;
			time = 0;
		}

		internal static void Advance(float seconds)
		{
			if (AudioListener.pause)
				return;
			foreach (Component c in Engine.components)
			{
				AudioSource source = c as AudioSource;
				if (!source || !source.isPlaying)
					continue;
				source.time += seconds;
				float length = source.clip == null ? 0 : source.clip.length;
				if (length > 0 && source.time >= length)
				{
					if (source.loop)
						source.time -= length;
					else
					{
						source.isPlaying = false;
						source.time = 0;
					}
				}
			}
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Animation : Behaviour
	{
		public void Play()
		{
			Engine.Log("Animation.Play " + name);
		}

		public void Play(string animation)
		{
			Engine.Log("Animation.Play " + name + ": " + animation);
		}

		public void Stop()
		{
			Engine.Log("Animation.Stop " + name);
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public static class Handheld
	{
		public static void Vibrate()
		{
			Engine.Log("Handheld.Vibrate");
		}
	}

	/// <summary>
	/// Kept in a plain text file, one "key=value" a line, at the path in the environment variable
	/// PLAYERPREFS, else playerprefs.txt in the working folder.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		static string saved = "";

		static string Path
		{
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt"; }
		}

		internal static void Load()
		{
			values.Clear();
			saved = File.Exists(Path) ? File.ReadAllText(Path) : "";
			foreach (string line in saved.Split('\n'))
			{
				int at = line.LastIndexOf('=');
				if (at > 0)
					values[line.Substring(0, at)] = line.Substring(at + 1);
			}
		}

		internal static void Save()
		{
			StringBuilder text = new StringBuilder();
			foreach (KeyValuePair<string, string> pair in values)
				text.Append(pair.Key).Append('=').Append(pair.Value).Append('\n');
			if (text.ToString() == saved)
				return;
			saved = text.ToString();
			File.WriteAllText(Path, saved);
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			string value;
			int result;
			return values.TryGetValue(key, out value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static float GetFloat(string key)
		{
			return GetFloat(key, 0);
		}

		public static float GetFloat(string key, float defaultValue)
		{
			string value;
			float result;
			return values.TryGetValue(key, out value) && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value.ToString("R", CultureInfo.InvariantCulture);
		}
	}
}
