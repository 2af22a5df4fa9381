using System;
using System.IO;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh launch of the game as the example starts it: its own PlayerPrefs file, and the scripts'
/// static fields cleared as a new process has them. Commands are the start's own.
/// </summary>
sealed class Launch
{
	readonly StringWriter output = new StringWriter();
	readonly string prefs = Path.GetTempFileName();
	public readonly Host host;

	public Launch(string saved = "", int seed = 1)
	{
		File.WriteAllText(prefs, saved.Replace("; ", "\n") + "\n");
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		foreach (Type type in typeof(Play).Assembly.GetTypes())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly)
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		UnityEngine.Random.InitState(seed);
		host = new Host(output);
	}

	/// <summary>
	/// A game started from the menu with the tutorial off, 5.5 s after the click: play is on.
	/// </summary>
	public static Launch Playing(string saved = "", int seed = 1)
	{
		Launch game = new Launch("tutorial toggle slider value=0; " + saved, seed);
		game.Run("wait 1.1", "click Menu Play Button", "wait 5.5");
		return game;
	}

	/// <summary>
	/// Runs frames until the spawn loop makes a new ball, and returns it.
	/// </summary>
	public GameObject NextBall()
	{
		GameObject last = Play.clone;
		while (Play.clone == last)
			Engine.Frame();
		return Play.clone;
	}

	/// <summary>
	/// A copy of a ball template put at (x, y) on the balls' plane.
	/// </summary>
	public GameObject Place(string ball, float x, float y)
	{
		return (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(ball), new Vector3(x, y, 11), Quaternion.identity);
	}

	/// <summary>
	/// Runs the commands and returns what they printed.
	/// </summary>
	public string Run(params string[] commands)
	{
		int start = output.GetStringBuilder().Length;
		foreach (string command in commands)
			host.Run(command);
		return output.ToString().Substring(start);
	}

	public Vector3 Where(string name)
	{
		return GameObject.Find(name).transform.position;
	}

	public string Saved
	{
		get { return File.ReadAllText(prefs); }
	}
}
