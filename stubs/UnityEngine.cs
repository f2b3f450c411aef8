// Plain stand-in for the Unity engine: only the members the scripts call, printing what a player
// would see. No scene files exist, so AddComponent fills each public Object field that is still
// null with a new blank object named after the field, as a scene would, then calls Awake.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only null is false here; Unity also treats a destroyed object as false.
		/// </summary>
		public static implicit operator bool(Object o) { return o != null; }
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component { }

	public class GameObject : Object
	{
		List<Component> components = new List<Component>();
		public bool activeSelf = true;

		public GameObject(string name) { this.name = name; }

		public void SetActive(bool value)
		{
			activeSelf = value;
			Console.WriteLine(name + (value ? " shown" : " hidden"));
		}

		public T GetComponent<T>() where T : Component { return (T)components.Find(c => c is T); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			if (component is Camera)
				Camera.main = (Camera)component;
			foreach (FieldInfo field in type.GetFields())
				if (typeof(Object).IsAssignableFrom(field.FieldType) && field.GetValue(component) == null)
					field.SetValue(component, field.FieldType == typeof(GameObject) ? new GameObject(field.Name) : new GameObject(field.Name).AddComponent(field.FieldType));
			type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
			return component;
		}
	}

	public class Camera : Component
	{
		public static Camera main;
	}

	public class AudioSource : Component
	{
		public float volume = 1;
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android,
		IPhonePlayer,
	}

	public static class Application
	{
		public static RuntimePlatform platform;
		/// <summary>The level asked for by LoadLevel, for the host to build; null once built.</summary>
		public static string levelToLoad;

		public static void OpenURL(string url) { Console.WriteLine("Open URL: " + url); }

		public static void LoadLevel(string name)
		{
			levelToLoad = name;
			Console.WriteLine("Load level " + name);
		}
	}

	public static class Time
	{
		static Stopwatch clock = Stopwatch.StartNew();
		public static float timeScale = 1;
		/// <summary>
		/// Real seconds since start, ignoring timeScale, unlike Unity's scaled Time.time.
		/// </summary>
		public static float time { get { return (float)clock.Elapsed.TotalSeconds; } }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key) { return prefs.TryGetValue(key, out object value) ? (int)value : 0; }
		public static float GetFloat(string key) { return prefs.TryGetValue(key, out object value) ? (float)value : 0; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }

		static void Set(string key, object value)
		{
			prefs[key] = value;
			Console.WriteLine("Saved " + key + " = " + value);
		}

		public static void DeleteKey(string key)
		{
			if (prefs.Remove(key))
				Console.WriteLine("Deleted " + key);
		}

		public static void DeleteAll()
		{
			prefs.Clear();
			Console.WriteLine("Deleted all saved values");
		}

		/// <summary>
		/// Only prints; values stay in memory for the process, whereas Unity writes them to disk.
		/// </summary>
		public static void Save() { Console.WriteLine("Saved to disk"); }
	}

	public static class SystemInfo
	{
		public static string operatingSystem = "";
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		string value;
		public string text
		{
			get { return value; }
			set { this.value = value; Console.WriteLine(name + ": " + value); }
		}
	}

	public class Slider : Component
	{
		public float value;
	}
}
