// Stand-ins for Unity's static services: Time, Input, Screen, Random, Application, Physics, Debug,
// WWW and QualitySettings. Engine advances the clock and feeds the input the host types.
using System;
using System.Collections.Generic;
using System.Net;

namespace UnityEngine
{
	public enum KeyCode { None = 0, Escape = 27 }

	public static class Time
	{
		public const float frameTime = 0.02f;
		public static float timeScale = 1f;
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime { get { return frameTime; } }
	}

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static readonly List<Touch> touches = new List<Touch>();

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public struct Resolution
	{
		public int width;
		public int height;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 and 320 dpi here, where Unity reports the real screen.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static float dpi { get { return 320f; } }
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }
		public static int sleepTimeout;
	}

	public static class QualitySettings
	{
		public static int vSyncCount;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
	}

	public static class Random
	{
		/// <summary>
		/// Starts seeded with 0, so draws repeat from run to run; Unity seeds itself differently at
		/// each start.
		/// </summary>
		internal static System.Random generator = new System.Random(0);

		public static int Range(int min, int max) { return min >= max ? min : generator.Next(min, max); }

		/// <summary>
		/// Never returns max, since NextDouble stays below 1, whereas Unity's float Range can
		/// return max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }

		public static float value { get { return (float)generator.NextDouble(); } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.loadedLevel; } }

		public static void LoadLevel(int index) { Engine.pendingLevel = index; }

		public static void LoadLevel(string name) { Engine.pendingLevel = Engine.SceneIndex(name); }

		/// <summary>
		/// Only prints the address here instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("open: " + url); }

		/// <summary>Ends the program after this frame, prefs saved.</summary>
		public static void Quit() { Engine.quitting = true; }
	}

	public sealed class WWW
	{
		public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
	}
}
