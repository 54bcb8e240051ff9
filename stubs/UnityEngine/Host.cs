// Stand-in for the Unity engine: the host's side, used by the example, the tests and anyone checking a job.
//
//   Engine.Reset(prefsPath)            clears every object, scene, key and time; PlayerPrefs read from prefsPath
//   new GameObject(name)               an object in the scene; Engine.Template(name) a prefab kept out of it
//   go.AddComponent<T>()               scripts and engine parts; set tag, layer, collider size/offset as fields
//   Engine.Remove(obj)                 destroys an object or component at once
//   Engine.RegisterScene(n, builder)   builds scene n when Application.LoadLevel(n) asks; LoadScene(n) now
//   Engine.Frame(), Engine.Run(secs)   run frames of 1/60 s (scaled by Time.timeScale)
//   Engine.Press(key), Release(key)    keys "left", "right" (axis Horizontal), "jump" (Jump), "fire" (Fire1)
//   Engine.Touch(phase, screenPoint)   a touch for the next frame
//   Engine.Click(screenPoint)          OnMouseDown, next frame, to the collider under the point
//   Engine.Logs, Engine.SceneRequests, Engine.GuiCalls, Engine.QuitRequested   what happened
//
// A frame: Start for new scripts, the physics step and its messages, clicks, Update, OnGUI, then the
// destroys that are due and a requested scene load.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public const float FrameTime = 1f / 60;
		public static int ScreenWidth = 800, ScreenHeight = 480;
		public static string PrefsPath = "PlayerPrefs.txt";
		public static readonly List<string> Logs = new List<string>();
		public static readonly List<int> SceneRequests = new List<int>();
		public static IReadOnlyList<string> GuiCalls { get { return guiCalls; } }
		public static bool QuitRequested { get { return quitRequested; } }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<string> guiCalls = new List<string>();
		internal static int? requestedLevel;
		internal static bool quitRequested;
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		static readonly List<Vector2> clicks = new List<Vector2>();
		static double clock;

		public static void Reset (string prefsPath) {
			foreach (GameObject g in objects) g.destroyed = true;
			objects.Clear();
			scenes.Clear();
			destroys.Clear();
			clicks.Clear();
			guiCalls.Clear();
			Logs.Clear();
			SceneRequests.Clear();
			Input.held.Clear();
			Input.down.Clear();
			Input.touches.Clear();
			Physics2D.Reset();
			requestedLevel = null;
			quitRequested = false;
			clock = 0;
			Time.time = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Application.loadedLevel = 0;
			PrefsPath = prefsPath;
			PlayerPrefs.Load();
		}

		public static GameObject Template (string name) { return new GameObject(name, true); }

		public static void RegisterScene (int index, Action builder) { scenes[index] = builder; }

		// troca a cena agora: destroi os objetos e constroi a cena n, se houver
		public static void LoadScene (int index) {
			foreach (GameObject g in objects) g.destroyed = true;
			objects.Clear();
			destroys.Clear();
			Physics2D.Clear();
			Application.loadedLevel = index;
			Action build;
			if (scenes.TryGetValue(index, out build)) build();
		}

		public static void Press (string key) {
			if (Input.held.Add(key)) Input.down.Add(key);
		}
		public static void Release (string key) { Input.held.Remove(key); }
		public static void Touch (TouchPhase phase, Vector2 screenPoint) {
			Input.touches.Add(new Touch { phase = phase, position = screenPoint });
		}
		public static void Click (Vector2 screenPoint) { clicks.Add(screenPoint); }

		public static void Run (float seconds) {
			int frames = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < frames && !quitRequested; i++) Frame();
		}

		public static void Frame () {
			Time.deltaTime = FrameTime * Time.timeScale;
			clock += Time.deltaTime;
			Time.time = (float)clock;
			guiCalls.Clear();
			List<MonoBehaviour> fresh;
			while ((fresh = Behaviours().Where(b => !b.started).ToList()).Count > 0) {
				foreach (MonoBehaviour b in fresh) {
					b.started = true;
					Call(b, "Start", null);
				}
			}
			Physics2D.Step(Time.deltaTime);
			foreach (Vector2 p in clicks) {
				Camera cam = Camera.main;
				Collider2D c = cam == null ? null : Physics2D.ColliderAt(cam.ScreenToWorldPoint(p));
				if (c != null) Broadcast(c.gameObject, "OnMouseDown", null);
			}
			clicks.Clear();
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started).ToList()) {
				if (!b.destroyed && !b.gameObject.destroyed) Call(b, "Update", null);
			}
			foreach (MonoBehaviour b in Behaviours().ToList()) {
				if (!b.destroyed && !b.gameObject.destroyed) Call(b, "OnGUI", null);
			}
			foreach (var d in destroys.Where(d => d.Value <= clock + 1e-6).ToList()) {
				destroys.Remove(d);
				Remove(d.Key);
			}
			Input.down.Clear();
			Input.touches.Clear();
			if (requestedLevel.HasValue) {
				int n = requestedLevel.Value;
				requestedLevel = null;
				SceneRequests.Add(n);
				Log("LoadLevel " + n);
				LoadScene(n);
			}
		}

		internal static IEnumerable<GameObject> Live () { return objects.Where(g => !g.destroyed); }
		static IEnumerable<MonoBehaviour> Behaviours () { return Live().ToList().SelectMany(g => g.components.OfType<MonoBehaviour>().ToList()); }

		public static void Log (string line) {
			Logs.Add(line);
			Console.Error.WriteLine(line);
		}

		// a mensagem para cada script do objeto; true se algum a recebeu
		internal static bool Broadcast (GameObject g, string methodName, object arg) {
			bool received = false;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList()) received |= Call(b, methodName, arg);
			return received;
		}

		// chama o metodo pelo nome, de qualquer visibilidade, como a Unity faz com as mensagens
		internal static bool Call (MonoBehaviour b, string methodName, object arg) {
			MethodInfo m = null;
			for (Type t = b.GetType(); t != null && m == null; t = t.BaseType) {
				var candidates = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == methodName && x.GetParameters().Length <= 1).ToList();
				m = candidates.FirstOrDefault(x => x.GetParameters().Length == 1 && arg != null && x.GetParameters()[0].ParameterType.IsInstanceOfType(arg))
					?? candidates.FirstOrDefault(x => x.GetParameters().Length == 0);
			}
			if (m == null) return false;
			try {
				m.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null);
			} catch (TargetInvocationException e) {
				Log("Exception: " + e.InnerException);
			}
			return true;
		}

		internal static void Destroy (Object obj, float t) {
			if (obj != null) destroys.Add(new KeyValuePair<Object, double>(obj, clock + Math.Max(t, 0)));
		}

		// lado do host: destroi ja, como DestroyImmediate
		public static void Remove (Object obj) {
			if (obj.destroyed) return;
			obj.destroyed = true;
			GameObject g = obj as GameObject;
			if (g != null) {
				objects.Remove(g);
				foreach (Transform child in g.transform.children.ToList()) Remove(child.gameObject);
				foreach (Component c in g.components) c.destroyed = true;
			} else if (obj is Component) {
				((Component)obj).gameObject.components.Remove((Component)obj);
			}
		}

		// copia o prefab com os componentes, os valores dos campos e os filhos; referencias internas apontam para a copia
		internal static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = Clone(source, map);
			foreach (Component c in map.Values.OfType<Component>()) {
				foreach (FieldInfo f in CopiedFields(c.GetType())) {
					Object v = f.GetValue(c) as Object;
					Object mapped;
					if (v != null && map.TryGetValue(v, out mapped)) f.SetValue(c, mapped);
				}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return map[original];
		}

		static GameObject Clone (GameObject source, Dictionary<Object, Object> map) {
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.position = source.transform.position;
			copy.transform.rotation = source.transform.rotation;
			foreach (Component c in source.components) {
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.Attach(copy);
				foreach (FieldInfo f in CopiedFields(c.GetType())) {
					object v = f.GetValue(c);
					Material m = v as Material;
					f.SetValue(n, m == null ? v : new Material { color = m.color });
				}
				map[c] = n;
			}
			foreach (Transform child in source.transform.children) {
				GameObject childCopy = Clone(child.gameObject, map);
				childCopy.transform.parent = copy.transform;
			}
			return copy;
		}

		// os campos dos scripts e das partes do motor, menos os da base (Object, Component, MonoBehaviour)
		static IEnumerable<FieldInfo> CopiedFields (Type type) {
			for (Type t = type; t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (!f.IsInitOnly) yield return f;
				}
			}
		}
	}
}
