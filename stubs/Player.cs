// A plain stand-in for the Unity engine, not the engine itself: time, screen, levels, input,
// sound, saved values and the immediate GUI that the game's scripts call, and the player loop
// that a host program drives one frame at a time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The frame's seconds times timeScale.</summary>
		public static float deltaTime { get; internal set; }
		/// <summary>Kept across level loads.</summary>
		public static float timeScale = 1;
	}

	/// <summary>Set by the host before it lays out a level.</summary>
	public static class Screen
	{
		public static int width, height;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; }

		/// <summary>By the build order; carried out at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			int index = Array.IndexOf(Player.levels, name);
			if (index >= 0)
				LoadLevel(index);
			else
				Console.WriteLine("Level '" + name + "' is not in the build order");
		}

		public static void LoadLevel(int index) => Player.load = index;

		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

		public static void Quit()
		{
			Console.WriteLine("Quit");
			Player.quit = true;
		}
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		/// <summary>True during the one frame after the host pressed the key.</summary>
		public static bool GetKeyDown(KeyCode key) => Player.key == key;
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	/// <summary>Kept in memory only.</summary>
	public static class PlayerPrefs
	{
		public static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

		public static void SetInt(string key, int value) => saved[key] = value;

		public static int GetInt(string key) => saved.TryGetValue(key, out int value) ? value : 0;
	}

	/// <summary>Records what is drawn for the host to show; a button takes the frame's click once.</summary>
	public static class GUI
	{
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("Button", position, style.name, text);
			if (!(Player.click is (float x, float y) && position.Contains(x, y)))
				return false;
			Player.click = null;
			return true;
		}

		public static void Box(Rect position, string text, GUIStyle style) => Draw("Box", position, style.name, text);

		public static void Label(Rect position, string text, GUIStyle style) => Draw("Label", position, style.name, text);

		public static void DrawTexture(Rect position, Texture image) => Draw("Texture", position, image.name, string.Empty);

		static void Draw(string kind, Rect position, string name, string text) => Player.drawn.Add((kind, position, name, text));
	}

	/// <summary>
	/// The stand-in's own player loop, for the host and the tests: the build order, the host's call
	/// that lays out a level by name, input for the next frame, and one frame at a time.
	/// </summary>
	public static class Player
	{
		public static string[] levels = new string[0];
		public static Action<string> layOut;
		public static readonly List<GameObject> scene = new List<GameObject>();
		public static readonly List<(string kind, Rect rect, string name, string text)> drawn =
			new List<(string kind, Rect rect, string name, string text)>();
		public static bool quit;

		internal static float time;
		internal static KeyCode? key;
		internal static (float x, float y)? click;
		internal static int? load;
		internal static readonly Dictionary<GameObject, float> destroys = new Dictionary<GameObject, float>();

		public static void Press(KeyCode pressed) => key = pressed;

		public static void Click(float x, float y) => click = (x, y);

		/// <summary>
		/// Awake then Start for each new enabled MonoBehaviour, Update for each, OnGUI for each, the
		/// destroys that are due, then a pending level load.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			var behaviours = scene.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
			foreach (var behaviour in behaviours.Where(b => !b.started))
			{
				behaviour.started = true;
				Send(behaviour, "Awake");
				Send(behaviour, "Start");
			}
			foreach (var behaviour in behaviours)
				Send(behaviour, "Update");
			drawn.Clear();
			foreach (var behaviour in behaviours)
				Send(behaviour, "OnGUI");
			key = null;
			click = null;
			foreach (var due in destroys.Where(d => d.Value <= time).ToList())
				Remove(due.Key);
			if (load is int index)
			{
				load = null;
				scene.ToList().ForEach(Remove);
				Application.loadedLevel = index;
				Application.loadedLevelName = levels[index];
				layOut?.Invoke(levels[index]);
			}
		}

		/// <summary>Calls a message method by name, private ones too, as Unity does.</summary>
		static void Send(MonoBehaviour behaviour, string message) =>
			behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);

		static void Remove(GameObject gameObject)
		{
			scene.Remove(gameObject);
			destroys.Remove(gameObject);
			gameObject.destroyed = true;
			gameObject.components.ForEach(c => c.destroyed = true);
		}
	}
}
