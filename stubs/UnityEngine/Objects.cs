// Stand-in for the Unity engine: objects, components and transforms, kept by the Engine (Host.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// This stub has no overloaded ==, so a destroyed object still compares unequal to null, unlike
	/// Unity, where a destroyed object equals null.
	/// </summary>
	public class Object {
		public string name { get; set; }
		internal bool destroyed;

		public static void Destroy (Object obj) { Engine.Destroy(obj, 0); }
		public static void Destroy (Object obj, float t) { Engine.Destroy(obj, t); }
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			return Engine.Instantiate(original, position, rotation);
		}
		public static Object[] FindObjectsOfType (Type type) {
			if (type == typeof(GameObject)) return Engine.Live().ToArray();
			return Engine.Live().SelectMany(g => g.components).Where(c => type.IsInstanceOfType(c)).ToArray();
		}
		/// <summary>
		/// This stub gives only the name, while Unity's Object.ToString also appends the type in
		/// brackets.
		/// </summary>
		public override string ToString () { return name; }
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public int layer;
		internal readonly List<Component> components = new List<Component>();
		internal bool isTemplate;
		public readonly Transform transform;

		// um objeto novo entra na cena, como na Unity; Engine.Template cria um prefab
		public GameObject (string name) : this(name, false) { }
		internal GameObject (string name, bool template) {
			this.name = name;
			isTemplate = template;
			transform = new Transform();
			transform.Attach(this);
			if (!template) Engine.objects.Add(this);
		}

		// lado do host: acrescenta um componente, como AddComponent da Unity
		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.Attach(this);
			return c;
		}

		/// <summary>
		/// Attach never puts the Transform into components, so GetComponent&lt;Transform&gt;()
		/// gives null in this stub, unlike Unity, which returns the transform.
		/// </summary>
		public T GetComponent<T> () where T : Component {
			return (T)components.FirstOrDefault(c => c is T);
		}
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public void SendMessage (string methodName, object value) {
			if (!Engine.Broadcast(this, methodName, value)) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find (string name) {
			return Engine.Live().FirstOrDefault(g => g.name == name);
		}
		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.Live().FirstOrDefault(g => g.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }

		internal virtual void Attach (GameObject owner) {
			gameObject = owner;
			name = owner.name;
			if (!(this is Transform)) owner.components.Add(this);
		}
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Renderer renderer { get { return gameObject.renderer; } }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}

	// posicao e rotacao locais ao pai; escala nao e usada pelos scripts
	public class Transform : Component {
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}
		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}
		public Vector3 eulerAngles { set { rotation = Quaternion.Euler(value); } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		// mantem a posicao no mundo; dai em diante o filho anda com o pai
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		// em espaco local, como Space.Self
		public void Translate (Vector3 translation) { position = position + rotation * translation; }
		public void Rotate (Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }
	}
}
