// Stand-in for the Unity engine: time, saved preferences and the device. What the device would do
// is printed as one line.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime => Engine.Step;
	}

	// Held in memory for the scene's life.
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static int GetInt(string key) => values.TryGetValue(key, out object value) && value is int found ? found : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetFloat(string key, float value) => values[key] = value;
	}

	public static class Application
	{
		// The host says which device this is.
		public static RuntimePlatform platform { get; set; }
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Console.WriteLine("load level: " + name);
		}

		public static void OpenURL(string url) => Console.WriteLine("open url: " + url);
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public enum KeyCode { None, Escape = 27 }

	public static class Input
	{
		// The host holds down keys here.
		public static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();
		public static bool GetKey(KeyCode key) => heldKeys.Contains(key);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine("log: " + message);
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();
		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public static class Screen
	{
		public static int sleepTimeout = -2; // the system's setting
		public static ScreenOrientation orientation;
		public static bool autorotateToLandscapeLeft = true;
		public static bool autorotateToLandscapeRight = true;
		public static bool autorotateToPortrait = true;
		public static bool autorotateToPortraitUpsideDown = true;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum ScreenOrientation { Unknown, Landscape }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	// What StartCoroutine hands back; a routine that yields it resumes once it has ended.
	public class Coroutine
	{
		internal bool done;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponentAttribute : Attribute
	{
		internal readonly Type type;
		public RequireComponentAttribute(Type type) => this.type = type;
	}
}

// The scripts import this namespace but use nothing from it.
namespace UnityEngine.UI
{
	static class Namespace { }
}
