// Stand-in for the Unity engine (not Unity itself): time, screen, levels, saved settings, input and
// the log, with Unity's names. AndroidJavaObject stands in for the Android ad plug-in: it prints each
// call and shows no ad.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale { get; set; } = 1f;
		/// <summary>0.02 × timeScale for the frame; the fixed step 0.02 inside FixedUpdate.</summary>
		public static float deltaTime => Host.inFixedUpdate ? Host.step : Host.frameDelta;
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 800;
		public static int height { get; internal set; } = 400;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(int index) => Host.pendingLevel = index;
		public static void LoadLevel(string name) => Host.pendingLevel = Host.LevelIndex(name);

		public static void Quit()
		{
			Console.WriteLine("quit");
			Host.quit = true;
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out int v) ? v : defaultValue;
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Host.keyThisFrame == key;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine("log: " + message);
		public static void LogError(object message) => Console.WriteLine("error: " + message);
	}

	public class AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			Console.WriteLine($"android: new {className}({Text(args)})");
		}

		public void Call(string methodName, params object[] args) => Console.WriteLine($"android: {className}.{methodName}({Text(args)})");

		static string Text(IEnumerable args) =>
			string.Join(", ", args.Cast<object>().Select(a => a is Array array ? "[" + Text(array) + "]" : a?.ToString()));
	}
}
