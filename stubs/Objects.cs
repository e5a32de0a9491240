// A plain stand-in for the Unity engine, not the engine itself: the objects, components and
// assets that the game's scripts use, with only the members that they call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>False when unassigned or destroyed, so scripts can test a reference with if.</summary>
		public static implicit operator bool(Object o) => o != null && !o.destroyed;

		/// <summary>A copy with its name and tag, placed in the scene at that spot.</summary>
		public static Object Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>Removes the object t seconds of game time later; the earliest call holds.</summary>
		public static void Destroy(GameObject obj, float t)
		{
			float due = Player.time + t;
			if (!Player.destroys.TryGetValue(obj, out float earlier) || due < earlier)
				Player.destroys[obj] = due;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Player.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public static GameObject[] FindGameObjectsWithTag(string tag) => Player.scene.Where(o => o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		/// <summary>A behaviour turned off gets no Start, Update or OnGUI.</summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) => Console.WriteLine(message);
	}

	public sealed class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>Moves in the object's own space: the rotation turns the translation first.</summary>
		public void Translate(Vector3 translation) =>
			position = new Vector3(position.n + System.Numerics.Vector3.Transform(translation.n, rotation.n));
	}

	/// <summary>Records the clip that plays; there is nothing to animate.</summary>
	public sealed class Animation : Behaviour
	{
		public string playing;

		public void Play(string animation) => playing = animation;

		public void CrossFade(string animation, float fadeLength) => playing = animation;
	}

	public sealed class GUIText : Behaviour
	{
		public string text;
	}

	public class Texture : Object { }

	public sealed class AudioClip : Object { }

	public sealed class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public sealed class GUIStyle
	{
		public string name;
	}
}
