// Stand-in for the Unity engine: a rotation is a turn about the vertical axis in degrees,
// colliders are spheres, nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public static Vector3 zero => default;
		public static Vector3 up => new(0, 1, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + -1 * b;
		public static Vector3 operator *(float k, Vector3 v) => new(k * v.x, k * v.y, k * v.z);
		internal static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Color { public static Color magenta; }

	public class Object {
		/// <summary>
		/// Unlike Unity, this also returns components on inactive objects, in the order their
		/// objects and components were added.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Object => GameObject.all.SelectMany(g => g.components).OfType<T>().ToArray();
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new();
		internal List<Component> components = new();
		public string name, tag = "Untagged";
		public bool activeSelf = true;
		public GameObject(string name) {
			this.name = name;
			all.Add(this);
			AddComponent<Transform>();
		}
		public Transform transform => (Transform)components[0];
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		/// <summary>
		/// Only flips the flag: Engine.Frame still sends Start and Update to this object's
		/// behaviours, whereas Unity stops updating a deactivated object and calls OnDisable.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) =>
			all.Where(g => (includeInactive || g.activeSelf) && g.transform.Under(transform)).SelectMany(g => g.components.OfType<T>()).ToArray();
		/// <summary>
		/// Gives the first object with the tag, active or not, and null for an unknown tag, while
		/// Unity searches only active objects and throws on a tag that is not defined.
		/// </summary>
		public static GameObject FindWithTag(string tag) => all.Find(g => g.tag == tag);
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T GetComponentInParent<T>() where T : class => GetComponent<T>() ?? transform.parent?.GetComponentInParent<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);
	}

	public class Transform : Component {
		public Transform parent;
		public Vector3 localPosition;
		float turn;
		float ParentTurn => parent?.rotation ?? 0;
		static float Wrap(float angle) => (angle % 360 + 360) % 360;
		static Vector3 Turn(Vector3 v, float angle) {
			float r = angle * MathF.PI / 180, cos = MathF.Round(MathF.Cos(r), 6), sin = MathF.Round(MathF.Sin(r), 6);
			return new(v.x * cos + v.z * sin, v.y, v.z * cos - v.x * sin);
		}
		internal bool Under(Transform t) => this == t || parent != null && parent.Under(t);
		public float rotation { get => ParentTurn + turn; set => turn = value - ParentTurn; }
		public Vector3 position {
			get => parent == null ? localPosition : parent.position + Turn(localPosition, parent.rotation);
			set => localPosition = parent == null ? value : Turn(value - parent.position, -parent.rotation);
		}
		public Vector3 eulerAngles { get => new(0, Wrap(rotation), 0); set => rotation = value.y; }
		public Vector3 localEulerAngles => new(0, Wrap(turn), 0);
		public Vector3 forward => Turn(new(0, 0, 1), rotation);
		public Vector3 right => Turn(new(1, 0, 0), rotation);
		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			position = point + Turn(position - point, angle);
			rotation += angle;
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;
		internal void Send(string message, params object[] args) =>
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
	}

	public class Collider : Component {
		public bool isTrigger;
		public float radius = 0.5f;
	}

	public struct RaycastHit { public Collider collider; }

	public static class Physics {
		internal static HashSet<(Collider, Collider)> touching = new();

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) {
			hit = default;
			foreach (var c in Object.FindObjectsOfType<Collider>()) {
				var m = origin - c.transform.position;
				float b = Vector3.Dot(m, direction), inside = Vector3.Dot(m, m) - c.radius * c.radius, t = -b - MathF.Sqrt(b * b - inside);
				if (inside > 0 && t >= 0 && t <= maxDistance) {
					maxDistance = t;
					hit.collider = c;
				}
			}
			return hit.collider != null;
		}

		/// <summary>
		/// Only OnTriggerEnter is sent, and only to the trigger's own behaviours; Unity also sends
		/// OnTriggerStay and OnTriggerExit.
		/// </summary>
		internal static void Step() {
			var colliders = Object.FindObjectsOfType<Collider>();
			foreach (var t in colliders.Where(c => c.isTrigger))
				foreach (var o in colliders.Where(c => !c.isTrigger)) {
					var m = t.transform.position - o.transform.position;
					if (Vector3.Dot(m, m) >= (t.radius + o.radius) * (t.radius + o.radius))
						touching.Remove((t, o));
					else if (touching.Add((t, o)))
						foreach (var b in t.gameObject.components.OfType<MonoBehaviour>()) b.Send("OnTriggerEnter", o);
				}
		}
	}

	public static class Input {
		public static Dictionary<string, float> axes = new();
		public static HashSet<string> held = new(), last = new();
		public static float GetAxis(string name) => axes.GetValueOrDefault(name);
		public static bool GetButtonDown(string name) => held.Contains(name) && !last.Contains(name);
	}

	public static class Time { public static float timeScale = 1; }

	// The player loop, which the host runs a frame at a time.
	public static class Engine {
		public static void Frame() {
			foreach (var b in Object.FindObjectsOfType<MonoBehaviour>().Where(b => !b.started)) {
				b.started = true;
				b.Send("Start");
			}
			foreach (var b in Object.FindObjectsOfType<MonoBehaviour>()) b.Send("Update");
			if (Time.timeScale != 0) Physics.Step();
			Input.last = Input.held;
		}

		public static void End() {
			foreach (var b in Object.FindObjectsOfType<MonoBehaviour>()) b.Send("OnDestroy");
			GameObject.all.Clear();
			Physics.touching.Clear();
			Input.last = new();
			Time.timeScale = 1;
		}
	}

	public class TextMesh : Component { public string text = ""; }

	public class AudioSource : Component { public void Play() => Console.WriteLine("sound: " + gameObject.name); }

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Random { public static float value => (float)System.Random.Shared.NextDouble(); }
}
