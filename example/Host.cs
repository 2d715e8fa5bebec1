// The example host plays the engine's part for the game: it starts scene 0 on an 800x480 screen (an argument
// WxH sets another) and reads one command a line, to its end or until the game quits:
// click NAME, key Escape, axis NAME VALUE, tilt X, wait SECONDS, show NAME, prefs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Host
{
	public static void Main (string[] args)
	{
		string[] size = (args.Length > 0 ? args [0] : "800x480").Split ('x');
		Run (Console.Out, () =>
		{
			Screen.width = int.Parse (size [0]);
			Screen.height = int.Parse (size [1]);
		}, Lines ());
	}

	static IEnumerable<string> Lines ()
	{
		string line;
		while ((line = Console.ReadLine ()) != null)
			yield return line;
	}

	// Resets the engine, lets prepare set up the phone (its screen, saved progress), starts scene 0, plays the commands.
	public static void Run (TextWriter output, Action prepare, IEnumerable<string> commands)
	{
		Scenes.Register ();
		Engine.Reset (output);
		prepare?.Invoke ();
		Engine.Load (0);
		foreach (string line in commands)
		{
			if (Engine.quit)
				break;
			try
			{
				Command (line.Trim ());
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
			{
				Engine.Print ("cannot read: " + line);
			}
		}
	}

	static void Command (string line)
	{
		int space = line.IndexOf (' ');
		string verb = space < 0 ? line : line.Substring (0, space), rest = space < 0 ? "" : line.Substring (space + 1).Trim ();
		string[] words = rest.Split (' ');
		switch (verb)
		{
		case "click":
			if (!Aim (rest))
			{
				Engine.Print ("nothing to click named " + rest);
				return;
			}
			Input.mouseDown = true;
			Engine.Step ();
			Input.mouseDown = false;
			break;
		case "key":
			Input.keyDown = (KeyCode)Enum.Parse (typeof(KeyCode), rest);
			Engine.Step ();
			Input.keyDown = KeyCode.None;
			break;
		case "axis":
			Input.axes [words [0]] = Number (words [1]);
			break;
		case "tilt":
			Input.acceleration = new Vector3 (Number (rest), 0, 0);
			break;
		case "wait":
			for (int frames = (int)Math.Round (Number (rest) * 30); frames > 0 && !Engine.quit; frames--)
				Engine.Step ();
			break;
		case "show":
			Show (rest);
			break;
		case "prefs":
			foreach (KeyValuePair<string, object> entry in PlayerPrefs.entries)
				Engine.Print (entry.Key + " = " + Convert.ToString (entry.Value, CultureInfo.InvariantCulture));
			break;
		default:
			Engine.Print ("unknown command: " + line);
			break;
		}
	}

	static float Number (string text)
	{
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	// Puts the mouse on the active object of that name, else on the on-screen button with that text.
	static bool Aim (string name)
	{
		GameObject target = GameObject.Find (name);
		if (target != null)
		{
			Input.mousePosition = target.transform.position;
			return true;
		}
		foreach (KeyValuePair<string, Rect> button in GUI.buttons)
		{
			if (button.Key == name)
			{
				Rect r = button.Value;
				Input.mousePosition = new Vector3 (r.x + r.width / 2, Screen.height - r.y - r.height / 2, 0);
				return true;
			}
		}
		return false;
	}

	static void Show (string name)
	{
		GameObject go = Engine.objects.Find (o => o.name == name);
		if (go == null)
		{
			Engine.Print ("nothing to show named " + name);
			return;
		}
		Transform t = go.transform;
		string line = name + ": " + (go.activeInHierarchy ? "active" : "hidden") + ", position " + t.position + ", rotation " + t.eulerAngles + ", scale " + t.localScale;
		TextMesh text = go.GetComponent<TextMesh> ();
		Renderer renderer = go.GetComponent<Renderer> ();
		AudioSource audio = go.GetComponent<AudioSource> ();
		if (text != null)
			line += ", text \"" + text.text + "\"";
		if (renderer is SpriteRenderer)
			line += ", sprite " + ((SpriteRenderer)renderer).sprite?.name;
		else if (renderer != null)
			line += ", alpha " + renderer.material.color.a.ToString ("F2", CultureInfo.InvariantCulture);
		if (audio != null)
			line += ", volume " + audio.volume.ToString (CultureInfo.InvariantCulture) + (audio.isPlaying ? ", playing" : "");
		Engine.Print (line);
	}
}
