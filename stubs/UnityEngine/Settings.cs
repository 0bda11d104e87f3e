// Stand-in for Unity 4's UnityEngine application services: saved preferences, level loading, screen,
// quality and input. Levels load at the frame's end through the host; input is what the host sets.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in this dictionary for the run, unlike Unity, which saves them to disk.
		/// </summary>
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static T Get<T>(string key, T defaultValue) { return values.TryGetValue(key, out object v) && v is T t ? t : defaultValue; }
		public static int GetInt(string key) { return Get(key, 0); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static string GetString(string key) { return Get(key, ""); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; } = "";
		static void Load(string name, bool additive) {
			// The name changes at the call, while Unity changes it only once the level has loaded.
			loadedLevelName = name;
			Host.levelQueue.Add(Tuple.Create(name, additive));
		}
		public static void LoadLevel(string name) { Load(name, false); }
		public static void LoadLevelAdditive(string name) { Load(name, true); }
		public static void LoadLevelAdditiveAsync(string name) { Load(name, true); }
		public static void Quit() { Host.Quitted = true; }
		/// <summary>
		/// The URL is only recorded, unlike Unity, which opens it.
		/// </summary>
		public static void OpenURL(string url) { Host.OpenedUrls.Add(url); }
	}

	public static class Screen {
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public static class QualitySettings {
		public static void SetQualityLevel(int index) { Host.QualityLevel = index; }
	}

	public enum KeyCode { Space, Escape, UpArrow, DownArrow, RightArrow, LeftArrow, RightShift, LeftShift, LeftControl, JoystickButton1, JoystickButton2 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 position { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	public static class Input {
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
		internal static readonly List<Touch> touches = new List<Touch>();
		static KeyCode Code(string name) { return (KeyCode)Enum.Parse(typeof(KeyCode), name.Replace(" ", ""), true); }
		public static bool GetKey(KeyCode key) { return held.Contains(key) || pressed.Contains(key); }
		public static bool GetKey(string name) { return GetKey(Code(name)); }
		public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}
}
