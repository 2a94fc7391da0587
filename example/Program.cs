/*
 * Plays the user's part against the booted scenes. Each line read becomes one of four things: a
 * tap on a script method of an active object, text set into an input field, a run of frames, or a
 * printout of what is drawn. One engine frame follows every line, even an empty or unknown one. So
 * a scene load or script reaction queued by a command has happened before the next line is read.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds the scenes, then takes one typed command a line (a tap, typing,
/// waiting, a look at the screen) and runs one frame after each.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Boot();
		Run(Console.In);
	}

	public static void Run(TextReader input)
	{
		for (string line; !Engine.Quit && (line = input.ReadLine()) != null;) Command(line);
	}

	public static void Command(string line)
	{
		// At most four words, so the last one keeps its spaces: "click Menu LoadLevels Multi"
		// gives click, Menu, LoadLevels and Multi.
		var words = line.Trim().Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
			case "click" when words.Length >= 3:
				Click(words[1], words[2], words.Length > 3 ? words[3] : null);
				break;
			case "type" when words.Length >= 2:
				// The text is taken from a second split of the trimmed line into three parts, so
				// it may hold spaces: "type Player1Field Ana Maria" sets "Ana Maria", and a line
				// with no text empties the field.
				var field = GameObject.Find(words[1])?.GetComponent<InputField>();
				if (field == null) Console.WriteLine("No input field " + words[1]);
				else field.text = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries).ElementAtOrDefault(2) ?? "";
				break;
			// Time passes in whole frames of 0.02 seconds: "wait 1" runs 50 frames, then the frame
			// after every command makes 51.
			case "wait" when words.Length == 2 && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds):
				Engine.Run(seconds);
				break;
			case "show":
				Show();
				break;
			case null:
				break;
			default:
				Console.WriteLine("Commands: click OBJECT METHOD [ARG], type OBJECT TEXT, wait SECONDS, show");
				break;
		}
		Engine.Frame();
	}

	/// <summary>A tap on a button: a public method of a script on the active object.</summary>
	static void Click(string name, string method, string arg)
	{
		// Only active objects are found, so a button that is hidden cannot be tapped.
		var target = GameObject.Find(name);
		if (target == null) { Console.WriteLine("No active object " + name); return; }
		// Only the first script with a public method of that name is called; later scripts on the
		// object are not tried.
		foreach (var script in target.GetComponents<MonoBehaviour>())
		{
			var m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public);
			if (m == null) continue;
			// A GameObject parameter gets the named object even when it is inactive; every other
			// parameter gets the raw word, or null when none was given.
			var args = m.GetParameters().Select(p => p.ParameterType == typeof(GameObject) ? Engine.FindAny(arg) : (object)arg).ToArray();
			try { m.Invoke(script, args); }
			catch (TargetInvocationException e) { Engine.Report(e.InnerException); }
			return;
		}
		Console.WriteLine(name + " has no button " + method);
	}

	static void Show()
	{
		foreach (var o in Engine.Objects.Where(o => o.activeSelf && (o.GetComponent<Text>() != null || o.GetComponent<Renderer>() != null)))
		{
			var line = o.name + " " + o.transform.position;
			if (o.GetComponent<Text>() is Text text) line += " \"" + text.text + "\"";
			if (o.GetComponent<Animator>() is Animator die)
				line += " face " + die.GetInteger("AnimState") + ", " + o.GetComponent<Renderer>().material.color;
			// Only an object that has its own collider lists what it touches.
			var touched = Engine.Objects.Where(t => t != o && t.activeSelf && t.GetComponent<Collider2D>() != null && Engine.Touch(o, t)).Select(t => t.name);
			if (o.GetComponent<Collider2D>() != null && touched.Any()) line += " touches " + string.Join(", ", touched);
			Console.WriteLine(line);
		}
	}
}
