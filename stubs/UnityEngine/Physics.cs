// Stand-in for the Unity engine: plain 2D physics with axis-aligned boxes.
// Bodies fall, are stopped by solid colliders and come to rest on them; contacts and triggers are
// messaged as they start, last and end; line casts and point tests find colliders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	/// <summary>
	/// Each Step moves every live body in turn, resolving it against the collider list taken at the
	/// start of that step. It then rebuilds the touching and overlapping pair sets and compares
	/// them with the sets from the previous step. New pairs get Enter2D, pairs still present get
	/// Stay2D and dropped pairs get Exit2D; this only works if Step runs once per frame.
	/// </summary>
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float mass = 1;
		public float gravityScale = 1;

		internal Vector2 force;

		// modo forca: a forca se soma e o proximo passo a aplica com a massa de entao
		public void AddForce (Vector2 force) {
			this.force = new Vector2(this.force.x + force.x, this.force.y + force.y);
		}
	}

	public class Collider2D : Behaviour {
		public bool isTrigger;
		internal virtual Vector2 Center { get { return transform.position; } }
		internal virtual Vector2 Half { get { return new Vector2(0.5f, 0.5f); } }
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;
		internal override Vector2 Center { get { return transform.position + transform.rotation * (Vector3)offset; } }
		internal override Vector2 Half { get { return new Vector2(size.x / 2, size.y / 2); } }
	}

	public class Collision2D {
		internal Collider2D other;
		public GameObject gameObject { get { return other.gameObject; } }
		public Transform transform { get { return other.transform; } }
	}

	public struct RaycastHit2D {
		internal Collider2D collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public static implicit operator bool (RaycastHit2D hit) { return hit.collider != null; }
	}

	public struct LayerMask {
		static List<string> layers;

		// as camadas do projeto: a lista layers de ProjectSettings/TagManager.asset
		public static int NameToLayer (string layerName) {
			if (layers == null) layers = ReadLayers(Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "TagManager.asset"));
			return layers.IndexOf(layerName);
		}
		static List<string> ReadLayers (string path) {
			List<string> list = new List<string>();
			bool inLayers = false;
			foreach (string line in File.ReadAllLines(path)) {
				string t = line.Trim();
				if (t == "layers:") { inLayers = true; continue; }
				if (!inLayers) continue;
				if (!t.StartsWith("-")) break;
				list.Add(t.Substring(1).Trim());
			}
			return list;
		}
	}

	public static class Physics2D {
		const float Gravity = 9.81f, Eps = 0.0001f, Skin = 0.01f;
		static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();
		static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
		static HashSet<(Collider2D, Collider2D)> triggers = new HashSet<(Collider2D, Collider2D)>();

		public static void IgnoreLayerCollision (int layer1, int layer2, bool ignore) {
			var key = (Math.Min(layer1, layer2), Math.Max(layer1, layer2));
			if (ignore) ignored.Add(key); else ignored.Remove(key);
		}
		static bool Ignored (Collider2D a, Collider2D b) {
			int l1 = a.gameObject.layer, l2 = b.gameObject.layer;
			return ignored.Contains((Math.Min(l1, l2), Math.Max(l1, l2)));
		}

		public static RaycastHit2D Linecast (Vector2 start, Vector2 end, int layerMask) {
			RaycastHit2D hit = new RaycastHit2D();
			float best = float.MaxValue;
			foreach (Collider2D c in Colliders()) {
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				float t = SegmentHit(c, start, end);
				if (t < best) { best = t; hit.collider = c; }
			}
			return hit;
		}

		// com direcao zero, o colisor que contem o ponto
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction) {
			RaycastHit2D hit = new RaycastHit2D();
			hit.collider = ColliderAt(origin);
			return hit;
		}

		// o mais perto da camera (menor z); no empate, o criado por ultimo, que fica por cima
		internal static Collider2D ColliderAt (Vector2 p) {
			return Colliders().Where(c => Math.Abs(p.x - c.Center.x) <= c.Half.x && Math.Abs(p.y - c.Center.y) <= c.Half.y)
				.Reverse().OrderBy(c => c.transform.position.z).FirstOrDefault();
		}

		// Liang-Barsky: fracao do segmento onde ele entra na caixa, ou MaxValue
		static float SegmentHit (Collider2D c, Vector2 a, Vector2 b) {
			Vector2 min = new Vector2(c.Center.x - c.Half.x, c.Center.y - c.Half.y), max = new Vector2(c.Center.x + c.Half.x, c.Center.y + c.Half.y);
			float t0 = 0, t1 = 1;
			float[] d = { b.x - a.x, b.y - a.y }, p0 = { a.x, a.y }, lo = { min.x, min.y }, hi = { max.x, max.y };
			for (int i = 0; i < 2; i++) {
				if (Math.Abs(d[i]) < 1e-9) {
					if (p0[i] < lo[i] || p0[i] > hi[i]) return float.MaxValue;
					continue;
				}
				float ta = (lo[i] - p0[i]) / d[i], tb = (hi[i] - p0[i]) / d[i];
				t0 = Math.Max(t0, Math.Min(ta, tb));
				t1 = Math.Min(t1, Math.Max(ta, tb));
				if (t0 > t1) return float.MaxValue;
			}
			return t0;
		}

		static IEnumerable<Collider2D> Colliders () {
			return Engine.Live().Select(g => g.GetComponent<Collider2D>()).Where(c => c != null);
		}

		// sobreposicao das caixas em x e em y (negativa quando separadas)
		static float OverlapX (Collider2D a, Collider2D b) { return a.Half.x + b.Half.x - Math.Abs(a.Center.x - b.Center.x); }
		static float OverlapY (Collider2D a, Collider2D b) { return a.Half.y + b.Half.y - Math.Abs(a.Center.y - b.Center.y); }

		static bool Solid (Collider2D a, Collider2D b) {
			return a != b && a.gameObject != b.gameObject && !a.isTrigger && !b.isTrigger && !Ignored(a, b);
		}

		internal static void Reset () {
			ignored.Clear();
			Clear();
		}
		internal static void Clear () {
			contacts.Clear();
			triggers.Clear();
		}

		internal static void Step (float dt) {
			if (dt <= 0) return;
			List<Collider2D> colliders = Colliders().ToList();
			foreach (Rigidbody2D body in Engine.Live().Select(g => g.rigidbody2D).Where(r => r != null).ToList()) {
				Move(body, colliders, dt);
			}
			Message(colliders);
		}

		// move o corpo e o empurra para fora dos colisores solidos pelo eixo de menor sobreposicao
		static void Move (Rigidbody2D body, List<Collider2D> colliders, float dt) {
			Transform t = body.transform;
			float m = Math.Max(body.mass, 0.0001f);
			Vector2 v = new Vector2(body.velocity.x + body.force.x / m * dt, body.velocity.y + body.force.y / m * dt);
			body.force = new Vector2(0, 0);
			v.y -= Gravity * body.gravityScale * dt;
			t.position = t.position + new Vector3(v.x * dt, v.y * dt, 0);
			Collider2D own = body.GetComponent<Collider2D>();
			bool resting = false;
			foreach (Collider2D c in own == null || own.isTrigger ? new List<Collider2D>() : colliders) {
				if (!Solid(own, c)) continue;
				// encostado (ate Skin) conta como tocando, para que o contato e o pouso venham juntos
				float ox = OverlapX(own, c), oy = OverlapY(own, c);
				bool xHit = oy > Eps && ox > -Skin, yHit = ox > Eps && oy > -Skin;
				if (!xHit && !yHit) continue;
				if (yHit && (!xHit || oy <= ox)) {
					bool above = own.Center.y > c.Center.y;
					if (oy <= Eps && (above ? v.y > 0 : v.y < 0)) continue;
					t.position = t.position + new Vector3(0, above ? oy : -oy, 0);
					if (above && v.y < 0 || !above && v.y > 0) v.y = 0;
					resting |= above;
				} else {
					bool left = own.Center.x < c.Center.x;
					if (ox <= Eps && (left ? v.x < 0 : v.x > 0)) continue;
					t.position = t.position + new Vector3(left ? -ox : ox, 0, 0);
					if (left && v.x > 0 || !left && v.x < 0) v.x = 0;
				}
			}
			// parado sobre uma superficie, perde o deslizamento
			if (resting) v.x = 0;
			body.velocity = v;
		}

		static void Message (List<Collider2D> colliders) {
			var nowContacts = new HashSet<(Collider2D, Collider2D)>();
			var nowTriggers = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider2D a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject || Ignored(a, b)) continue;
					if (a.rigidbody2D == null && b.rigidbody2D == null) continue;
					float ox = OverlapX(a, b), oy = OverlapY(a, b);
					if (a.isTrigger || b.isTrigger) {
						if (ox > -Eps && oy > -Eps) nowTriggers.Add((a, b));
					} else if (ox > -Skin && oy > -Skin && (ox > Eps || oy > Eps)) {
						nowContacts.Add((a, b));
					}
				}
			}
			Send(contacts, nowContacts, "OnCollision", true);
			Send(triggers, nowTriggers, "OnTrigger", false);
			contacts = nowContacts;
			triggers = nowTriggers;
		}

		static void Send (HashSet<(Collider2D, Collider2D)> before, HashSet<(Collider2D, Collider2D)> now, string prefix, bool collision) {
			foreach (var p in now) Both(p, prefix + (before.Contains(p) ? "Stay2D" : "Enter2D"), collision);
			foreach (var p in before) {
				if (!now.Contains(p) && !p.Item1.gameObject.destroyed && !p.Item2.gameObject.destroyed) Both(p, prefix + "Exit2D", collision);
			}
		}

		static void Both ((Collider2D, Collider2D) p, string message, bool collision) {
			Deliver(p.Item1, p.Item2, message, collision);
			Deliver(p.Item2, p.Item1, message, collision);
		}

		static void Deliver (Collider2D to, Collider2D other, string message, bool collision) {
			if (to.gameObject.destroyed) return;
			object arg = collision ? new Collision2D { other = other } : (object)other;
			Engine.Broadcast(to.gameObject, message, arg);
		}
	}
}
