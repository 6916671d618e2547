// Stand-in for the Unity engine: only what src/ calls, and the engine's side that example/ drives.
// Nothing is drawn and no sound is made: the AudioSource writes what would be heard, and AudioClip
// and Texture2D are blank placeholders for the missing assets.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message) => Debug.Log(message);
	}

	public class GameObject : Object
	{
		private readonly List<Component> components = new List<Component>();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// Calls the method of that name, private ones too, on each component in the order they were
		/// added: this is how the engine sends Awake, Start, Update and OnGUI.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component component in components) {
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
			}
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Debug.Log("AudioSource plays " + clip?.name);
		}

		public void Pause()
		{
			isPlaying = false;
			Debug.Log("AudioSource pauses " + clip?.name);
		}
	}

	public class AudioClip : Object
	{
	}

	public class Texture2D : Object
	{
	}

	public class GUIContent
	{
		public Texture2D image;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) => (this.x, this.y, this.width, this.height) = (x, y, width, height);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class GUI
	{
		/// <summary>The host's click for this OnGUI pass, or null; the first button that holds it takes it.</summary>
		public static (float x, float y)? click;

		public static bool Button(Rect position, string text) => TakeClick(position);

		public static bool Button(Rect position, GUIContent content) => TakeClick(position);

		private static bool TakeClick(Rect r)
		{
			if (click is not (float x, float y) || x < r.x || y < r.y || x >= r.x + r.width || y >= r.y + r.height) {
				return false;
			}
			click = null;
			return true;
		}
	}
}
