using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game as the example does, at Home, and reads what it writes.</summary>
public abstract class GameTest
{
	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Console.SetOut(output);
		Time.timeScale = 1;
		AudioListener.pause = false;
		PlayerPrefs.saved.Clear();
		Levels.Start();
	}

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Levels.Run(command);
	}

	protected int Lines(string line) => output.ToString().Split(Environment.NewLine).Count(l => l == line);

	protected static bool Drawn(string style) => Player.drawn.Any(d => d.name == style);

	protected static GameObject Named(string name) => Player.scene.First(o => o.name == name);

	protected static T Find<T>() => Player.scene.Select(o => o.GetComponent<T>()).First(c => c != null);
}
