// A plain stand-in for the Unity engine: levels, time, touches the host feeds, the screen and PlayerPrefs in memory.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		/// <summary>Switches at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		/// <summary>Sets Engine.quit for the host.</summary>
		public static void Quit() { Engine.quit = true; Engine.Say("quit"); }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Engine.now; } }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1100;
		public static int height = 660;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static int touchCount { get { return Engine.touches.Length; } }
		public static Touch[] touches { get { return (Touch[])Engine.touches.Clone(); } }
		public static Touch GetTouch(int index) { return Engine.touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && Engine.escape; }
	}

	/// <summary>Kept in memory for the run; a missing key reads as 0 (or an empty string).</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static void SetInt(string key, int value) { values[key] = value; }
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int i ? i : 0; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static float GetFloat(string key) { object v; return values.TryGetValue(key, out v) && v is float f ? f : 0; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string s ? s : ""; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
	}
}
