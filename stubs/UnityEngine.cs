// Stand-in for the Unity engine, which nothing here runs: only the members these scripts and the example
// host call, doing just enough to play a scene. Not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public static void DestroyImmediate(GameObject o) => GameObject.scene.Remove(o);
		public static void DontDestroyOnLoad(GameObject o) => o.kept = true;
		// Calls a parameterless method, private or public, where the component has one.
		internal static void Call(object c, string method) => c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new List<GameObject>();
		internal bool kept;
		List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			scene.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;
		public static GameObject Find(string name) => scene.Find(o => o.name == name && o.activeInHierarchy);
		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			Call(c, "Awake");
			return c;
		}

		public void SendMessage(string method)
		{
			foreach (var c in components.ToArray())
				Call(c, method);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
	}

	public class Transform : Component, IEnumerable
	{
		List<Transform> children = new List<Transform>();
		Transform p;

		public Transform parent
		{
			get => p;
			set
			{
				p = value;
				value.children.Add(this);
			}
		}

		public IEnumerator GetEnumerator() => children.GetEnumerator();
	}

	public class MonoBehaviour : Component
	{
		// Runs the routine to its end at once, sleeping through each wait.
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
				if (routine.Current is WaitForSeconds w)
					Thread.Sleep((int)(w.seconds * 1000));
		}
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Pause() => isPlaying = false;
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Application
	{
		// The levels by name, as the build settings would list them; the host registers them.
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static bool isPlaying { get; private set; } = true;

		public static void LoadLevel(string name)
		{
			GameObject.scene.RemoveAll(o => !o.kept);
			levels[name]();
		}

		public static void Quit() => isPlaying = false;
		public static void OpenURL(string url) => Console.WriteLine("Open " + url);
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		// The key that the host holds down in this frame.
		public static KeyCode? keyDown;
		public static bool GetKeyDown(KeyCode key) => keyDown == key;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
