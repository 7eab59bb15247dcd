// The host's input: one typed command a line, as a player's touches, keys and clicks reach the game.
using System;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

namespace Example
{
	public static class Commands
	{
		public static void Run (string line)
		{
			string[] words = line.Trim ().Split (' ', 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words [0].StartsWith ("#")) {
				return;
			}
			Console.WriteLine ("> " + line.Trim ());
			string rest = words.Length > 1 ? line.Trim ().Substring (words [0].Length).Trim () : string.Empty;
			switch (words [0]) {
			case "wait":
				EngineHost.Run (Number (words [1]));
				break;
			case "send":
				Find (words [1]).SendMessage (words [2].Split (' ') [0], words [2].Contains (' ') ? Argument (words [2].Substring (words [2].IndexOf (' ') + 1)) : null);
				EngineHost.Frame ();
				break;
			case "swipe":
				Swipe (words [1]);
				break;
			case "key":
				KeyCode key = (KeyCode)Enum.Parse (typeof (KeyCode), words [1]);
				EngineHost.SetKey (key, true);
				EngineHost.Run (words.Length > 2 ? Number (words [2]) : 0);
				EngineHost.SetKey (key, false);
				break;
			case "click":
				EngineHost.Click (Number (words [1]), Number (words [2]));
				break;
			case "touch":
				EngineHost.Touch (Find (words [1]), Find (words [2]));
				EngineHost.Frame ();
				break;
			case "type":
				Find (words [1]).GetComponent<UILabel> ().text = words.Length > 2 ? words [2] : string.Empty;
				break;
			case "set":
				Set (words [1], words [2]);
				break;
			case "call":
				Call (words [1], words.Length > 2 ? words [2].Split (' ') : new string[0]);
				break;
			case "show":
				Console.Write (Show ());
				break;
			case "quit":
				Application.Quit ();
				break;
			default:
				Console.WriteLine ("unknown command: " + words [0]);
				break;
			}
		}

		static float Number (string text) { return float.Parse (text, CultureInfo.InvariantCulture); }

		// The first active object of that name, else the first whose name starts with it.
		static GameObject Find (string name)
		{
			GameObject found = EngineHost.objects.Find (go => go.activeInHierarchy && go.name == name)
				?? EngineHost.objects.Find (go => go.activeInHierarchy && go.name.StartsWith (name));
			if (found == null) {
				throw new ArgumentException ("no active object named " + name);
			}
			return found;
		}

		// A GameObject of that name, else a number, else text.
		static object Argument (string text)
		{
			GameObject go = EngineHost.objects.Find (o => o.activeInHierarchy && o.name == text);
			if (go != null) {
				return go;
			}
			if (int.TryParse (text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int whole)) {
				return whole;
			}
			if (float.TryParse (text, NumberStyles.Float, CultureInfo.InvariantCulture, out float number)) {
				return number;
			}
			return text;
		}

		// Press and release on the HUD, 100 pixels apart.
		static void Swipe (string direction)
		{
			GameObject hud = Find ("HudManager");
			EngineHost.SetMouse (640, 360);
			hud.SendMessage ("OnPress");
			float dx = direction == "right" ? 100 : direction == "left" ? -100 : 0;
			float dy = direction == "up" ? 100 : direction == "down" ? -100 : 0;
			EngineHost.SetMouse (640 + dx, 360 + dy);
			hud.SendMessage ("OnRelease");
			EngineHost.Frame ();
		}

		static Type GameType (string name)
		{
			Type type = typeof (ControllerScript).Assembly.GetType (name);
			if (type == null) {
				throw new ArgumentException ("no class " + name);
			}
			return type;
		}

		static object Value (string text, Type type)
		{
			return type.IsEnum ? Enum.Parse (type, text) : Convert.ChangeType (text, type, CultureInfo.InvariantCulture);
		}

		static void Set (string target, string value)
		{
			int dot = target.LastIndexOf ('.');
			FieldInfo field = GameType (target.Substring (0, dot)).GetField (target.Substring (dot + 1), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
			field.SetValue (null, Value (value, field.FieldType));
		}

		static void Call (string target, string[] args)
		{
			int dot = target.LastIndexOf ('.');
			string name = target.Substring (dot + 1);
			MethodInfo method = Array.Find (GameType (target.Substring (0, dot)).GetMethods (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static),
				m => m.Name == name && m.GetParameters ().Length == args.Length);
			ParameterInfo[] ps = method.GetParameters ();
			object[] values = new object[args.Length];
			for (int i = 0; i < args.Length; i++) {
				values [i] = Value (args [i], ps [i].ParameterType);
			}
			object result = method.Invoke (null, values);
			if (method.ReturnType != typeof (void)) {
				Console.WriteLine (result is string[] list ? string.Join (", ", list) : result);
			}
			EngineHost.Frame ();
		}

		// The screen as text: active objects, what their widgets show, positions and timeScale.
		public static string Show ()
		{
			StringBuilder text = new StringBuilder ();
			text.AppendLine (string.Format (CultureInfo.InvariantCulture, "time {0:F2} s, timeScale {1}", Time.time, Time.timeScale));
			foreach (GameObject go in EngineHost.objects) {
				if (go.transform.parent == null) {
					Describe (go, 0, text);
				}
			}
			return text.ToString ();
		}

		static void Describe (GameObject go, int depth, StringBuilder text)
		{
			if (!go.activeInHierarchy) {
				return;
			}
			text.Append (new string (' ', depth * 2)).Append (go.name);
			if (go.transform.position.magnitude > 0) {
				text.Append (" at ").Append (go.transform.position);
			}
			UILabel label = go.GetComponent<UILabel> ();
			UISprite sprite = go.GetComponent<UISprite> ();
			UIToggle toggle = go.GetComponent<UIToggle> ();
			UISlider slider = go.GetComponent<UISlider> ();
			if (label != null) {
				text.Append (" label \"").Append (label.text).Append ('"');
			}
			if (sprite != null && sprite.enabled) {
				text.Append (" sprite ").Append (sprite.spriteName);
			}
			if (toggle != null) {
				text.Append (" toggle ").Append (toggle.value ? "on" : "off");
			}
			if (slider != null) {
				text.Append (" slider ").Append (slider.value.ToString ("F2", CultureInfo.InvariantCulture));
			}
			text.AppendLine ();
			foreach (Transform child in go.transform) {
				Describe (child.gameObject, depth + 1, text);
			}
		}
	}
}
