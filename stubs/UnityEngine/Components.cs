// Stand-in for the Unity engine: camera, animation, sound, rendering and GUI components.
// Nothing is drawn and no sound plays: each keeps what the scripts set, for the host to read.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Camera : Behaviour {
		public float orthographicSize = 5;

		// a camera com a tag MainCamera
		public static Camera main {
			get { return Engine.Live().Where(g => g.tag == "MainCamera").Select(g => g.camera).FirstOrDefault(c => c != null); }
		}

		// camera ortografica: o centro da tela e a posicao da camera, meia altura da tela e orthographicSize
		public Vector3 ScreenToWorldPoint (Vector3 p) {
			float unitsPerPixel = orthographicSize / (Engine.ScreenHeight / 2f);
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Engine.ScreenWidth / 2f) * unitsPerPixel, c.y + (p.y - Engine.ScreenHeight / 2f) * unitsPerPixel, p.z);
		}
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool (string name, bool value) { bools[name] = value; }
		public bool GetBool (string name) { bool v; return bools.TryGetValue(name, out v) && v; }
	}

	public class AudioClip : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Sprite : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		// cada som tocado, em ordem
		public readonly List<string> played = new List<string>();
		public void Play () { Record(clip); }
		public void PlayOneShot (AudioClip c) { Record(c); }
		void Record (AudioClip c) {
			string n = c == null ? "(none)" : c.name;
			played.Add(n);
			Debug.Log(gameObject.name + " plays " + n);
		}
	}

	public class Material {
		public Color color = Color.white;
		public readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public void SetTextureOffset (string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer {
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class GUIElement : Behaviour { }

	public class GUITexture : GUIElement {
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		// lado do host: o retangulo em pixels em volta do ponto da tela (x e y do transform sao fracoes da tela)
		public Rect pixelInset = new Rect(-32, -32, 64, 64);

		public bool HitTest (Vector3 screenPosition, Camera camera) {
			Vector3 p = transform.position;
			Rect r = new Rect(p.x * Engine.ScreenWidth + pixelInset.x, p.y * Engine.ScreenHeight + pixelInset.y, pixelInset.width, pixelInset.height);
			return r.Contains(screenPosition);
		}
	}

	public class GUIText : GUIElement {
		public string text = "";
		public Color color = Color.white;
	}

	// as chamadas de GUI ficam gravadas no quadro (Engine.guiCalls)
	public static class GUI {
		public static void DrawTexture (Rect position, Texture image) { Engine.guiCalls.Add("DrawTexture " + position + " " + (image == null ? "(none)" : image.name)); }
		public static void BeginGroup (Rect position) { Engine.guiCalls.Add("BeginGroup " + position); }
		public static void Box (Rect position, string text) { Engine.guiCalls.Add("Box " + position + " " + text); }
		public static void EndGroup () { Engine.guiCalls.Add("EndGroup"); }
	}
}
