// Stand-in for Unity's 2D physics, as Unity documents it and no more than the scripts in src/ need:
// gravity and forces on Rigidbody2D, falling bodies stopping on solid box colliders, the contact and
// trigger messages, and Linecast.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float gravityScale = 1;
		public float mass = 1;
		internal Vector2 force;

		/// <summary>Unity's default force mode: applied at the next 0.02 s step.</summary>
		public void AddForce (Vector2 force) {
			this.force = new Vector2(this.force.x + force.x, this.force.y + force.y);
		}
	}

	public class Collider2D : Behaviour {
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		internal Vector2 center { get { return new Vector2(transform.position.x + offset.x, transform.position.y + offset.y); } }
		internal Vector2 min { get { return new Vector2(center.x - size.x / 2, center.y - size.y / 2); } }
		internal Vector2 max { get { return new Vector2(center.x + size.x / 2, center.y + size.y / 2); } }
	}

	public class Collision2D {
		/// <summary>The other object of the contact.</summary>
		public GameObject gameObject;
	}

	public struct RaycastHit2D {
		public Collider2D collider;

		public static implicit operator bool (RaycastHit2D hit) { return hit.collider != null; }
	}

	public static class Physics2D {
		const float Touch = 0.001f;
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

		static List<BoxCollider2D> Colliders () {
			return Host.Objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<BoxCollider2D>()).Where(c => c.enabled).ToList();
		}

		static Rigidbody2D Body (Component component) {
			Rigidbody2D body = null;
			for (Transform t = component.transform; body == null && t != null; t = t.parent)
				body = t.GetComponent<Rigidbody2D>();
			return body;
		}

		/// <summary>Hits an enabled collider of an active object whose layer is in the mask.</summary>
		public static RaycastHit2D Linecast (Vector2 start, Vector2 end, int layerMask) {
			// This returns the first crossed collider in Host.Objects order, not the one nearest
			// start as Unity's Linecast does.
			foreach (BoxCollider2D c in Colliders()) {
				float enter = 0, leave = 1;
				if ((layerMask & (1 << c.gameObject.layer)) != 0
					&& Clip(start.x, end.x - start.x, c.min.x, c.max.x, ref enter, ref leave)
					&& Clip(start.y, end.y - start.y, c.min.y, c.max.y, ref enter, ref leave))
					return new RaycastHit2D { collider = c };
			}
			return new RaycastHit2D();
		}

		static bool Clip (float from, float along, float low, float high, ref float enter, ref float leave) {
			if (along == 0)
				return from >= low && from <= high;
			float a = (low - from) / along, b = (high - from) / along;
			enter = Math.Max(enter, Math.Min(a, b));
			leave = Math.Min(leave, Math.Max(a, b));
			return enter <= leave;
		}

		/// <summary>One 0.02 s step: bodies move and fall, land on solid tops, then the contacts send their messages.</summary>
		internal static void Step (float dt) {
			List<BoxCollider2D> colliders = Colliders();
			Rigidbody2D[] bodies = colliders.Select(Body).ToArray();
			foreach (Rigidbody2D body in bodies.Where(b => b != null).Distinct().ToArray()) {
				body.velocity = new Vector2(body.velocity.x + body.force.x / body.mass * dt, body.velocity.y + (body.force.y / body.mass - 9.81f * body.gravityScale) * dt);
				body.force = new Vector2(0, 0);
				body.transform.position += new Vector3(body.velocity.x * dt, body.velocity.y * dt, 0);
				BoxCollider2D own = body.GetComponent<BoxCollider2D>();
				// Only a body that is not rising is pushed up onto a solid top that its centre is
				// above; unlike in Unity, sides and undersides never stop it.
				if (own == null || !own.enabled || own.isTrigger || body.velocity.y > 0)
					continue;
				for (int i = 0; i < colliders.Count; i++) {
					BoxCollider2D other = colliders[i];
					if (!other.isTrigger && bodies[i] != body && own.min.x < other.max.x && own.max.x > other.min.x
						&& own.min.y < other.max.y && own.center.y >= other.max.y) {
						body.transform.position += new Vector3(0, other.max.y - own.min.y, 0);
						body.velocity = new Vector2(body.velocity.x, 0);
					}
				}
			}
			HashSet<(BoxCollider2D, BoxCollider2D)> now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			List<(BoxCollider2D, BoxCollider2D, bool)> contacts = new List<(BoxCollider2D, BoxCollider2D, bool)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					BoxCollider2D a = colliders[i], b = colliders[j];
					if (bodies[i] == bodies[j] || a.min.x > b.max.x + Touch || b.min.x > a.max.x + Touch || a.min.y > b.max.y + Touch || b.min.y > a.max.y + Touch)
						continue;
					now.Add((a, b));
					contacts.Add((a, b, !touching.Contains((a, b))));
				}
			touching = now;
			foreach ((BoxCollider2D a, BoxCollider2D b, bool first) in contacts) {
				// Triggers get only OnTriggerEnter2D here, and no pair gets an exit message; Unity
				// also sends OnTriggerStay2D, OnTriggerExit2D and OnCollisionExit2D.
				if (a.isTrigger || b.isTrigger) {
					if (first) {
						a.gameObject.SendMessage("OnTriggerEnter2D", b);
						b.gameObject.SendMessage("OnTriggerEnter2D", a);
					}
				} else {
					string message = first ? "OnCollisionEnter2D" : "OnCollisionStay2D";
					a.gameObject.SendMessage(message, new Collision2D { gameObject = b.gameObject });
					b.gameObject.SendMessage(message, new Collision2D { gameObject = a.gameObject });
				}
			}
		}
	}
}
