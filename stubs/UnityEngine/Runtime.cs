// Stand-in for the Unity engine's runtime classes: time, input, screen, levels, stored values, the
// device's activity indicator, the log and coroutine waits. Not Unity's code; the host sets the
// pointer and the screen size.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime = 0.02f;
	}

	public static class Input {
		public static Vector3 mousePosition;
	}

	public static class Screen {
		public static int width = 1000, height = 600;
	}

	public static class Application {
		public static int loadedLevel { get; private set; }

		/// <summary>
		/// Every object of the scene is destroyed at the end of the frame; the host then builds the level.
		/// </summary>
		public static void LoadLevel (int index) {
			loadedLevel = index;
			Engine.loading = true;
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			int value;
			values.TryGetValue (key, out value);
			return value;
		}
	}

	public enum AndroidActivityIndicatorStyle {
		Large,
		Small
	}

	/// <summary>
	/// The device: remembers the indicator's style and that it started.
	/// </summary>
	public static class Handheld {
		public static AndroidActivityIndicatorStyle style;
		public static bool started;

		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle value) { style = value; }
		public static void StartActivityIndicator () { started = true; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame {
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class RequireComponent : Attribute {
		public RequireComponent (Type type) { }
	}
}
