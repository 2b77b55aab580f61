// Stands in for the Unity engine: what the scripts call, plus objects and frames for the host.
using System;
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		public static T FindObjectOfType<T>() where T : Object { return GameObject.all.FindLast(o => o.activeSelf && o.components.Exists(c => c is T))?.components.Find(c => c is T) as T; }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion { value = N.Quaternion.Identity };
	}

	public class RectTransform : Transform { public Vector2 sizeDelta; }

	public class MonoBehaviour : Component
	{
		public static void print(object message) { Console.WriteLine(message); }
	}

	public class GameObject : Object
	{
		public static List<GameObject> all = new List<GameObject>();
		static HashSet<Component> started = new HashSet<Component>();
		public string name;
		public string tag;
		public bool activeSelf = true;
		public Transform transform;
		public List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			all.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// Adding a component here sends only OnEnable; Unity also calls Awake first.
			T component = new T { gameObject = this };
			components.Add(component);
			if (activeSelf)
				send(component, "OnEnable");
			return component;
		}

		public void SetActive(bool value)
		{
			// Deactivating sends no OnDisable in this stub, unlike Unity.
			bool enabling = value && !activeSelf;
			activeSelf = value;
			if (enabling)
				components.ForEach(c => send(c, "OnEnable"));
		}

		public static GameObject FindGameObjectWithTag(string tag) { return all.FindLast(o => o.activeSelf && o.tag == tag); }

		public static void RunFrame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			foreach (string method in new[] { "Start", "Update", "LateUpdate" })
				foreach (GameObject o in all.ToArray())
					foreach (Component c in o.components.ToArray())
						if (o.activeSelf && (method != "Start" || started.Add(c)))
							send(c, method);
		}

		static void send(Component component, string method) { component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null); }
	}

	public struct Vector2
	{
		public N.Vector2 value;

		public Vector2(float x, float y) { value = new N.Vector2(x, y); }
	}

	public struct Vector3
	{
		public N.Vector3 value;

		public Vector3(float x, float y, float z) { value = new N.Vector3(x, y, z); }

		public float magnitude { get { return value.Length(); } }

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3 { value = a.value - b.value }; }
	}

	public struct Quaternion
	{
		public N.Quaternion value;

		public static Quaternion LookRotation(Vector3 forward) { return new Quaternion { value = N.Quaternion.CreateFromRotationMatrix(N.Matrix4x4.CreateWorld(N.Vector3.Zero, -forward.value, N.Vector3.UnitY)) }; }

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) { return new Quaternion { value = N.Quaternion.Slerp(a.value, b.value, t) }; }
	}

	public static class Mathf
	{
		public static float Clamp01(float value) { return Math.Clamp(value, 0f, 1f); }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Application
	{
		public static int loadedLevel;

		/// <summary>
		/// Quit only prints here; Unity closes the player.
		/// </summary>
		public static void Quit() { Console.WriteLine("Quit"); }

		public static void OpenURL(string url) { Console.WriteLine("Open URL " + url); }

		/// <summary>
		/// Loading a scene only prints its name here, so the current objects stay; Unity replaces
		/// the scene.
		/// </summary>
		public static void LoadLevel(string name) { Console.WriteLine("Load scene " + name); }

		public static void LoadLevel(int index) { LoadLevel(index.ToString()); }
	}

	public static class Random
	{
		public static int Range(int min, int max) { return System.Random.Shared.Next(min, max); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for the process, unlike Unity, which keeps PlayerPrefs
		/// between runs.
		/// </summary>
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) { return values.GetValueOrDefault(key, defaultValue); }

		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
}
