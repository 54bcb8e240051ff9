// The start: plays level 1-1 in the stand-in engine on lines typed at the console.
// Each line names the keys to hold, left, right, jump and fire, joined by +, then optionally the seconds
// to hold them (one frame when left out); "wait 2" holds nothing for 2 s. After each line it prints the
// time, the player's position, the HUD and the scenes requested. A reload of scene 41 rebuilds the level;
// another scene, or the end of input, ends the run. PlayerPrefs are kept in PlayerPrefs.txt here.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program {
	static readonly string[] keys = { "left", "right", "jump", "fire" };

	public static void Main () {
		Engine.Reset("PlayerPrefs.txt");
		Play(Console.In, Console.Out);
	}

	public static void Play (TextReader input, TextWriter output) {
		LevelScene.Register();
		Engine.LoadScene(LevelScene.Index);
		int seen = 0;
		string line;
		while ((line = input.ReadLine()) != null) {
			string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			string[] held = words[0] == "wait" ? new string[0] : words[0].Split('+');
			float seconds = 0;
			string unknown = held.FirstOrDefault(k => !keys.Contains(k));
			if (unknown == null && words.Length > 1 && !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) unknown = words[1];
			if (unknown != null || words.Length > 2) {
				output.WriteLine("unknown: " + (unknown ?? words[2]) + " (keys: left, right, jump, fire joined by +, then seconds; or wait SECONDS)");
				continue;
			}
			foreach (string k in held) Engine.Press(k);
			if (words.Length > 1) Engine.Run(seconds); else Engine.Frame();
			foreach (string k in held) Engine.Release(k);
			Report(output);
			for (; seen < Engine.SceneRequests.Count; seen++) {
				int scene = Engine.SceneRequests[seen];
				output.WriteLine("scene " + scene + " requested" + (scene == LevelScene.Index ? ": level rebuilt" : ""));
				if (scene != LevelScene.Index) return;
			}
		}
	}

	static void Report (TextWriter output) {
		GameObject player = GameObject.Find("Player");
		if (player == null) return;
		Func<string, string> text = name => GameObject.Find(name).guiText.text.Trim();
		Texture heart = GameObject.Find("hp").guiTexture.texture;
		output.WriteLine(string.Format(CultureInfo.InvariantCulture, "t {0:0.00}  player {1}  lives {2}  candies {3}  time {4}  hearts {5}",
			Time.time, (Vector2)player.transform.position, text("life"), text("bala"), text("tempo"), heart == null ? "-" : heart.name));
	}
}
