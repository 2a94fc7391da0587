using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is global state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the program as Main does, on a PlayerPrefs file of the test's own.</summary>
public abstract class GameTest : IDisposable
{
	readonly string prefs = Path.GetTempFileName();

	protected GameTest()
	{
		PlayerPrefs.FilePath = prefs;
		Scenes.Boot();
	}

	public void Dispose() => File.Delete(prefs);

	protected static void Do(params string[] commands)
	{
		foreach (var c in commands) Program.Command(c);
	}

	protected static string TextOf(string name) => GameObject.Find(name).GetComponent<Text>().text;

	protected static bool Shown(string name) => GameObject.Find(name) != null;
}
