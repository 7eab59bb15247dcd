// Stand-in for Unity's runtime services (Time, Input, Application, PlayerPrefs, Resources, Debug,
// Screen, GUI, WaitForSeconds): the members the game's scripts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		// One frame is 1/60 s of real time; deltaTime is that times timeScale.
		public static float timeScale { get; set; } = 1f;
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Engine.mouse; } }

		public static bool GetKey (KeyCode key) { return Engine.keysHeld.Contains (key); }

		public static bool GetKeyDown (KeyCode key) { return Engine.keysDown.Contains (key); }
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; }

		// The scene registered under that name replaces every root not kept, at the end of the frame.
		public static void LoadLevel (string name) { Engine.pendingScene = name; }

		public static void LoadLevelAsync (string name) { Engine.pendingScene = name; }

		public static void OpenURL (string url) { Console.WriteLine ("OpenURL: " + url); }

		public static void Quit ()
		{
			PlayerPrefs.Save ();
			Console.WriteLine ("Application quit");
			Engine.quit = true;
		}
	}

	// Kept in a plain file in the working folder, read at first use, written by Save.
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, object> ();
					if (File.Exists (FileName)) {
						foreach (string line in File.ReadAllLines (FileName)) {
							string[] parts = line.Split ('\t');
							if (parts.Length == 3) {
								values [parts [1]] = parts [0] == "int" ? int.Parse (parts [2], CultureInfo.InvariantCulture) : (object)parts [2];
							}
						}
					}
				}
				return values;
			}
		}

		public static int GetInt (string key, int defaultValue) { return Values.TryGetValue (key, out object v) && v is int i ? i : defaultValue; }

		public static void SetInt (string key, int value) { Values [key] = value; }

		public static string GetString (string key, string defaultValue) { return Values.TryGetValue (key, out object v) && v is string s ? s : defaultValue; }

		public static void SetString (string key, string value) { Values [key] = value; }

		public static void DeleteAll () { Values.Clear (); }

		public static void Save ()
		{
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, object> pair in Values) {
				lines.Add ((pair.Value is int ? "int" : "string") + "\t" + pair.Key + "\t" + pair.Value);
			}
			File.WriteAllLines (FileName, lines);
		}

		internal static void Reset () { values = new Dictionary<string, object> (); }
	}

	public static class Resources
	{
		// The prefab or placeholder registered under that path, else null.
		public static Object Load (string path) { return Engine.resources.TryGetValue (path, out Object found) ? found : null; }
	}

	public static class Debug
	{
		// The log goes to standard error; the screen and what the game plays go to standard output.
		public static void Log (object message) { Console.Error.WriteLine (message); }

		public static void DrawRay (Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public enum TextAnchor
	{
		LowerRight = 8
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState ();
	}

	public class GUISkin
	{
		public GUIStyle button = new GUIStyle ();
	}

	public static class GUI
	{
		public static GUISkin skin { get; } = new GUISkin ();

		// True in the frame in which the host's click falls inside the rect (y from the top).
		public static bool Button (Rect position, string text)
		{
			return Engine.inGui && position.Contains (Engine.clickX, Engine.clickY);
		}

		public static void Label (Rect position, string text, GUIStyle style) { }

		public static void Label (Rect position, string text) { }
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Coroutine
	{
	}
}
