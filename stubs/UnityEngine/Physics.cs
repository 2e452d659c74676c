// Stand-in for the Unity 4.6 engine (not the engine): box physics, raycasts, cameras, renderers and the
// navigation agent, with only the members that src/, stubs/ and example/ call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public void AddForce(Vector3 force) { velocity += force / mass * Time.fixedDeltaTime; }
	}

	// A box of the given size, centred on its object.
	public class Collider : Component
	{
		public Vector3 size = Vector3.one;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		internal static HashSet<Tuple<Collider, Collider>> contacts = new HashSet<Tuple<Collider, Collider>>();

		static List<Collider> Colliders()
		{
			List<Collider> all = new List<Collider>();
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy && go.GetComponent<Collider>() != null) all.Add(go.GetComponent<Collider>());
			return all;
		}

		/// <summary>
		/// Bodies move by gravity and velocity alone, so overlapping boxes pass through each other,
		/// and only OnCollisionEnter is sent, unlike Unity, which separates them and also sends
		/// stay and exit messages.
		/// </summary>
		internal static void Step()
		{
			List<Collider> colliders = Colliders();
			foreach (GameObject go in Engine.objects.ToArray())
			{
				Rigidbody body = go.rigidbody;
				if (body == null || !go.activeInHierarchy) continue;
				body.velocity += gravity * Time.fixedDeltaTime;
				go.transform.position += body.velocity * Time.fixedDeltaTime;
				Collider a = go.GetComponent<Collider>();
				if (a == null) continue;
				foreach (Collider b in colliders)
				{
					if (b == a || b.gameObject.destroyed) continue;
					Tuple<Collider, Collider> pair = a.GetHashCode() < b.GetHashCode() ? Tuple.Create(a, b) : Tuple.Create(b, a);
					Vector3 d = a.transform.position - b.transform.position, s = (a.size + b.size) / 2;
					if (!(Mathf.Abs(d.x) < s.x && Mathf.Abs(d.y) < s.y && Mathf.Abs(d.z) < s.z)) contacts.Remove(pair);
					else if (contacts.Add(pair))
					{
						a.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = b.gameObject, collider = b }, SendMessageOptions.DontRequireReceiver);
						b.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = a.gameObject, collider = a }, SendMessageOptions.DontRequireReceiver);
					}
				}
			}
		}

		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray.origin, ray.direction, out hit); }

		// The nearest box whose near face lies ahead of the origin.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
		{
			hit = new RaycastHit();
			Vector3 dir = direction.normalized;
			float nearest = float.MaxValue;
			foreach (Collider c in Colliders())
			{
				// Boxes stay axis-aligned and ignore rotation and scale, unlike Unity's box
				// colliders.
				Vector3 lo = c.transform.position - c.size / 2, hi = c.transform.position + c.size / 2;
				float near = float.MinValue, far = float.MaxValue;
				float[] o = { origin.x, origin.y, origin.z }, d = { dir.x, dir.y, dir.z }, l = { lo.x, lo.y, lo.z }, h = { hi.x, hi.y, hi.z };
				for (int i = 0; i < 3; i++)
				{
					if (Math.Abs(d[i]) < 1e-6f) { if (o[i] < l[i] || o[i] > h[i]) far = -1; continue; }
					float t1 = (l[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near >= 0 && near <= far && near < nearest)
				{
					nearest = near;
					hit.point = origin + dir * near;
					hit.collider = c;
				}
			}
			return hit.collider != null;
		}
	}

	// A perspective camera with a 60 degree vertical field of view over the whole screen.
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
					if (go.camera != null && go.camera.enabled) return go.camera;
				return null;
			}
		}
		public Rect pixelRect { get { return new Rect(0, 0, Screen.width, Screen.height); } }
		static float Focal { get { return Screen.height / 2f / Mathf.Tan(30 * Mathf.Deg2Rad); } }
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(Screen.width / 2f + p.x / p.z * Focal, Screen.height / 2f + p.y / p.z * Focal, p.z);
		}
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position, transform.rotation * new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, Focal));
		}
	}

	public class Renderer : Component
	{
		/// <summary>
		/// True whenever the object is active, unlike Unity, which needs a camera to see the
		/// renderer.
		/// </summary>
		public bool isVisible { get { return gameObject.activeInHierarchy; } }
	}

	// Moves straight toward its destination at its speed unless stopped.
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3 target;
		bool going, stopped;
		public Vector3 destination { get { return target; } set { target = value; going = true; } }
		public void Stop(bool stopUpdates) { stopped = true; }
		public void Resume() { stopped = false; }
		void Update()
		{
			if (!going || stopped) return;
			Vector3 way = target - transform.position;
			float step = speed * Time.deltaTime;
			transform.position = way.magnitude <= step ? target : transform.position + way.normalized * step;
		}
	}
}
