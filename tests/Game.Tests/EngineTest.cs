using System;
using System.Linq;
using System.IO;
using UnityEngine;
using Xunit;

// o estado do motor e global: um teste por vez
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// cada teste comeca de um motor limpo, com o seu proprio arquivo de PlayerPrefs
public abstract class EngineTest : IDisposable {
	protected readonly string prefsPath = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

	protected EngineTest () { Engine.Reset(prefsPath); }

	public void Dispose () { File.Delete(prefsPath); }

	// uma caixa da cena, como as do exemplo, com corpo se body
	protected static GameObject Box (string name, string tag, float x, float y, float w = 1, float h = 1, bool body = false, bool trigger = false) {
		GameObject g = LevelScene.Box(name, tag, x, y, w, h, trigger);
		if (body) g.AddComponent<Rigidbody2D>();
		return g;
	}

	// um script com Animator e AudioSource, como os inimigos e itens do jogo
	protected static T Script<T> (GameObject g) where T : MonoBehaviour, new() {
		g.AddComponent<Animator>();
		g.AddComponent<AudioSource>();
		return g.AddComponent<T>();
	}

	// a fase 1-1 do exemplo; o jogador, com o controlador T no lugar do PlayerController
	protected static GameObject Level () {
		LevelScene.Register();
		Engine.LoadScene(LevelScene.Index);
		return GameObject.Find("Player");
	}
	protected static T Level<T> () where T : MonoBehaviour, new() {
		GameObject player = Level();
		PlayerController pc = player.GetComponent<PlayerController>();
		Engine.Remove(pc);
		T controller = player.AddComponent<T>();
		foreach (var f in typeof(PlayerController).GetFields()) {
			var g = typeof(T).GetField(f.Name);
			if (g != null) g.SetValue(controller, f.GetValue(pc));
		}
		return controller;
	}

	// a tecla apertada por um quadro
	protected static void Tap (string key) {
		Engine.Press(key);
		Engine.Frame();
		Engine.Release(key);
	}

	protected static MonoBehaviour Add (GameObject g, Type script) {
		return (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(g, null);
	}

	protected static int Count (string name) { return UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Count(g => g.name == name); }

	protected static string Hud (string name) { return GameObject.Find(name).guiText.text; }
	protected static string Heart () { return GameObject.Find("hp").guiTexture.texture.name; }

	protected static string SavedPrefs (string path) { return File.Exists(path) ? File.ReadAllText(path) : ""; }
}
