using System;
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

	protected static string SavedPrefs (string path) { return File.Exists(path) ? File.ReadAllText(path) : ""; }
}
