using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// The host's part, which Unity's player does on a phone: loads "Play Scene", runs frames and turns
/// typed commands into a person's taps, keys, touches and tilts, and prints the screen as text.
/// </summary>
public class Host
{
	readonly TextWriter output;

	public Host(TextWriter output)
	{
		this.output = output;
		Engine.Output = output;
		Engine.Reset();
		Engine.levels["Play Scene"] = Scene.Build;
		Engine.Load("Play Scene");
	}

	/// <summary>
	/// Runs one command: wait S, click NAME, tap X Y, tap TEXT, key NAME, tilt X, touch X Y,
	/// release, show or where NAME.
	/// </summary>
	public void Run(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, 2);
		string rest = words.Length > 1 ? words[1].Trim() : "";
		float[] numbers = Numbers(rest);
		switch (words[0])
		{
			case "":
				return;
			case "wait":
				for (int i = (int)Math.Round(numbers[0] * 60); i > 0 && !Engine.quit; i--)
					Engine.Frame();
				return;
			case "click":
				GameObject target = GameObject.Find(rest);
				Vector3 point = target ? Camera.main.WorldToScreenPoint(target.transform.position) : Vector3.zero;
				if (!target || point.x < 0 || point.x > Screen.width || point.y < 0 || point.y > Screen.height)
					break;
				Input.Press(point);
				Engine.Frame();
				return;
			case "tap":
				if (numbers == null)
				{
					GUI.Control control = GUI.drawn.Find(c => c.text == rest);
					if (control == null)
						break;
					numbers = new[] { control.rect.x + control.rect.width / 2, control.rect.y + control.rect.height / 2 };
				}
				Input.Press(new Vector3(numbers[0], Screen.height - numbers[1], 0));
				Engine.Frame();
				return;
			case "key":
				Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), rest));
				Engine.Frame();
				return;
			case "tilt":
				Input.acceleration = new Vector3(numbers[0], 0, 0);
				return;
			case "touch":
				Input.TouchDown(new Vector2(numbers[0], Screen.height - numbers[1]));
				return;
			case "release":
				Input.Release();
				return;
			case "show":
				Show();
				return;
			case "where":
				GameObject found = GameObject.Find(rest);
				if (!found)
					break;
				output.WriteLine(rest + " at " + found.transform.position + " rotation " + found.transform.eulerAngles);
				return;
		}
		output.WriteLine("? " + line);
	}

	static float[] Numbers(string text)
	{
		string[] parts = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		float[] numbers = new float[parts.Length];
		for (int i = 0; i < parts.Length; i++)
			if (!float.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i]))
				return null;
		return numbers;
	}

	static string Number(float value)
	{
		return Math.Round(value, 3).ToString(CultureInfo.InvariantCulture);
	}

	void Show()
	{
		foreach (GUI.Control control in GUI.drawn)
			output.WriteLine("GUI " + control);
		foreach (TextMesh text in UnityEngine.Object.FindObjectsOfType<TextMesh>())
			output.WriteLine("TextMesh " + text.name + " \"" + text.text + "\" at " + text.transform.position);
		foreach (AudioSource audio in UnityEngine.Object.FindObjectsOfType<AudioSource>())
			output.WriteLine("AudioSource " + audio.name + " volume " + Number(audio.volume) + " time " + Number(audio.time) + (audio.isPlaying ? " playing" : ""));
	}
}
