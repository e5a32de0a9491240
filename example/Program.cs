// The engine's part of starting the game: lays out each level with the least that lets its
// scripts run, plays the frames from typed commands and shows the screen as text.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

Levels.Start();
for (string line; !Player.quit && (line = Console.ReadLine()) != null;)
	Levels.Run(line);

public static class Levels
{
	const float frame = 0.02f;

	static readonly string[] build = {
		"Splash", "Home", "Scene8", "Scene10", "Scene11", "Scene12", "Scene13", "Scene14",
		"wolf1", "wolf2", "wolf3", "wolf4", "wolf5", "wolf6", "Bear1", "Bear2", "Bear3", "Bear4", "Bear5", "Bear6" };

	/// <summary>The skin's styles, blank, named after their art; 0 and 14 are not used.</summary>
	static readonly string[] art = {
		"", "play", "more games", "rate", "yes", "no", "exit box", "lost box", "retry", "home",
		"next", "won box", "paused box", "resume", "", "unmute", "mute", "time", "pause" };

	static readonly GUISkin skin = new GUISkin { customStyles = art.Select(name => new GUIStyle { name = name }).ToArray() };
	static readonly Texture background = new Texture { name = "background" };
	static bool laidOut;

	/// <summary>Loads the home level (build index 1) and shows its first frame.</summary>
	public static void Start()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Screen.width = 1280;
		Screen.height = 720;
		Player.levels = build;
		Player.layOut = LayOut;
		Application.LoadLevel(1);
		Step();
		Show();
	}

	/// <summary>wait S, click X Y, key NAME or load NAME; a click, key or load takes one step.</summary>
	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : string.Empty;
		if (command == "wait" && words.Length == 2 && float.TryParse(words[1], out float seconds))
		{
			for (int frames = (int)Math.Round(seconds / frame); frames > 0; frames--)
				Player.Frame(frame);
		}
		else if (command == "click" && words.Length == 3 && float.TryParse(words[1], out float x) && float.TryParse(words[2], out float y))
		{
			Player.Click(x, y);
			Step();
		}
		else if (command == "key" && words.Length == 2 && Enum.TryParse(words[1], out KeyCode key))
		{
			Player.Press(key);
			Step();
		}
		else if (command == "load" && words.Length == 2)
		{
			Application.LoadLevel(words[1]);
			Step();
		}
		else
		{
			Console.WriteLine("Not understood: " + line);
			return;
		}
		Show();
	}

	/// <summary>One frame, and one more when it loaded a level, so that the new level is drawn.</summary>
	static void Step()
	{
		laidOut = false;
		Player.Frame(frame);
		if (laidOut)
			Player.Frame(frame);
	}

	static void LayOut(string level)
	{
		laidOut = true;
		if (level == "Home")
		{
			StartScene menu = new GameObject("Menu").AddComponent<StartScene>();
			menu.skin = skin;
			menu.tex = background;
			menu.LevelName = "Scene8";
		}
		else if (level.StartsWith("Scene"))
		{
			Timer timer = new GameObject("Timer").AddComponent<Timer>();
			timer.skin = skin;
			timer.tex = background;
			timer.GUI_text = timer.gameObject.AddComponent<GUIText>();
			for (int i = 0; i < 2; i++)
			{
				GameObject stag = new GameObject("Stag") { tag = "stag" };
				stag.transform.position = new Vector3(40 * i - 20, 0, 20);
				stag.AddComponent<Animation>();
				stag.AddComponent<Enemy>().Myself = stag.transform;
			}
			Creature<StagScript>("Lion", "Lion");
		}
		else if (level.StartsWith("wolf"))
			Creature<StagWolfScript>("Wolf", "Untagged");
		else if (level.StartsWith("Bear"))
			Creature<StagBearScript>("Bear", "Untagged");
	}

	/// <summary>A creature at the origin walking right into a trap 2.5 units away.</summary>
	static void Creature<T>(string name, string tag) where T : MonoBehaviour, new()
	{
		GameObject creature = new GameObject(name) { tag = tag };
		creature.AddComponent<Animation>();
		dynamic script = creature.AddComponent<T>();
		GameObject trap = new GameObject("Trap");
		trap.transform.position = new Vector3(2.5f, 0, 0);
		script.target_one = trap.transform;
		script.DecayFX = new GameObject("DecayFX");
	}

	/// <summary>The level, what the last frame drew and the scene's objects.</summary>
	static void Show()
	{
		Console.WriteLine($"== {Application.loadedLevelName} ({Application.loadedLevel}) timeScale {Time.timeScale} " +
			$"sound paused {AudioListener.pause} saved [{string.Join(", ", PlayerPrefs.saved.Keys)}]");
		foreach (var (kind, rect, name, text) in Player.drawn)
			Console.WriteLine($"  {kind} {rect.x:F0},{rect.y:F0} {rect.width:F0}x{rect.height:F0} {name} \"{text}\"");
		foreach (var copies in Player.scene.GroupBy(o => o.name))
		{
			GameObject first = copies.First();
			int count = copies.Count();
			Console.WriteLine($"  {first.name} [{first.tag}] at {first.transform.position}" + (count > 1 ? $" x{count}" : string.Empty));
		}
	}
}
