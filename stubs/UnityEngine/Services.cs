// Stand-in for the Unity engine: time, application, saved preferences, input and the log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
	/// <summary>
	/// The engine fills this time, level, preference and input state each frame, and the game reads
	/// it; preferences stay in memory until Save writes them out.
	/// </summary>
	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Application {
		public static int targetFrameRate = 60;
		public static int loadedLevel { get; internal set; }
		// a cena e trocada no fim do quadro
		public static void LoadLevel (int index) { Engine.requestedLevel = index; }
		public static void Quit () { Engine.quitRequested = true; }
	}

	// valores em memoria; Save os grava num arquivo de texto simples (Engine.PrefsPath)
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public static int GetInt (string key) { string v; return values.TryGetValue(key, out v) ? (int)float.Parse(v, CultureInfo.InvariantCulture) : 0; }
		public static float GetFloat (string key) { string v; return values.TryGetValue(key, out v) ? float.Parse(v, CultureInfo.InvariantCulture) : 0; }
		public static void SetInt (string key, int value) { values[key] = value.ToString(CultureInfo.InvariantCulture); }
		public static void SetFloat (string key, float value) { values[key] = value.ToString("R", CultureInfo.InvariantCulture); }
		public static bool HasKey (string key) { return values.ContainsKey(key); }
		public static void DeleteKey (string key) { values.Remove(key); }
		public static void Save () {
			File.WriteAllLines(Engine.PrefsPath, values.Select(kv => kv.Key + "=" + kv.Value));
		}
		internal static void Load () {
			values.Clear();
			if (!File.Exists(Engine.PrefsPath)) return;
			foreach (string line in File.ReadAllLines(Engine.PrefsPath)) {
				int i = line.IndexOf('=');
				if (i > 0) values[line.Substring(0, i)] = line.Substring(i + 1);
			}
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	// teclas do host: "left", "right", "jump", "fire"
	public static class Input {
		internal static readonly HashSet<string> held = new HashSet<string>();
		internal static readonly HashSet<string> down = new HashSet<string>();
		internal static readonly List<Touch> touches = new List<Touch>();

		public static float GetAxisRaw (string axisName) {
			if (axisName != "Horizontal") return 0;
			return (held.Contains("right") ? 1 : 0) - (held.Contains("left") ? 1 : 0);
		}
		/// <summary>
		/// Unity smooths keyboard axes; this stub returns the raw value.
		/// </summary>
		public static float GetAxis (string axisName) { return GetAxisRaw(axisName); }
		public static bool GetButtonDown (string buttonName) { return down.Contains(Key(buttonName)); }
		public static bool GetButton (string buttonName) { return held.Contains(Key(buttonName)); }
		static string Key (string buttonName) { return buttonName == "Jump" ? "jump" : buttonName == "Fire1" ? "fire" : buttonName; }

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch (int index) { return touches[index]; }
	}

	// o log vai para a saida de erro
	public static class Debug {
		public static void Log (object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
		internal static void LogError (object message) { Engine.Log("Error: " + message); }
	}
}
