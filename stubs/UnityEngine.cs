// Stand-in for the Unity engine: not Unity's code. Only the members that the game's scripts call,
// in Unity's conventions (left-handed axes; Euler angles turn about z, then x, then y).
// Nothing is drawn or played: a renderer keeps its material, a sound source the last clip played,
// and no body is moved by physics. Engine.cs holds the host's part: frames, messages, scenes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public enum Space { World, Self }

	public enum KeyCode { A, D, H, M, S, W, UpArrow, DownArrow, RightArrow, LeftArrow, LeftBracket, RightBracket }

	public struct Vector3 {

		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);

		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : zero;

		public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion {

		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion AngleAxis(float angle, Vector3 axis) {
			Vector3 a = axis.normalized * MathF.Sin(angle * Mathf.Deg2Rad / 2);
			return new Quaternion(a.x, a.y, a.z, MathF.Cos(angle * Mathf.Deg2Rad / 2));
		}

		public static Quaternion Euler(Vector3 euler) {
			return AngleAxis(euler.y, Vector3.up) * AngleAxis(euler.x, Vector3.right) * AngleAxis(euler.z, Vector3.forward);
		}

		public static Quaternion LookRotation(Vector3 forward) {
			Vector3 f = forward.normalized;
			if (f.magnitude == 0) {
				return identity;
			}
			return Euler(new Vector3(-MathF.Asin(f.y) * Mathf.Rad2Deg, MathF.Atan2(f.x, f.z) * Mathf.Rad2Deg, 0));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) {
			t = Math.Clamp(t, 0, 1);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0) {
				b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
				dot = -dot;
			}
			float angle = MathF.Acos(Math.Min(dot, 1));
			if (angle < 1e-4f) {
				return b;
			}
			float ka = MathF.Sin((1 - t) * angle) / MathF.Sin(angle), kb = MathF.Sin(t * angle) / MathF.Sin(angle);
			return new Quaternion(ka * a.x + kb * b.x, ka * a.y + kb * b.y, ka * a.z + kb * b.z, ka * a.w + kb * b.w);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2}, {w:F2})";
	}

	public static class Mathf {

		public const float Deg2Rad = MathF.PI / 180, Rad2Deg = 180 / MathF.PI;

		public static float Floor(float f) => MathF.Floor(f);
	}

	public static class Random {

		static System.Random random = new System.Random();

		public static float value => (float)random.NextDouble();

		public static float Range(float min, float max) => min + value * (max - min);
	}

	public static class Time {

		public static int frameCount;

		/// <summary>
		/// Fixed here, so each frame adds 0.02 s to time (frame 100 is 2.0 s). In Unity it is the
		/// measured length of the last frame.
		/// </summary>
		public static float deltaTime => 0.02f;
		public static float time => frameCount * deltaTime;
	}

	public static class Input {

		public static HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
		public static bool mouseDown;

		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;

		/// <summary>
		/// Gives -1, 0 or 1 as soon as a key is held. Unity's keyboard axes ramp toward these
		/// values over several frames.
		/// </summary>
		public static float GetAxis(string axisName) {
			if (axisName == "Horizontal") {
				return Axis(KeyCode.D, KeyCode.RightArrow) - Axis(KeyCode.A, KeyCode.LeftArrow);
			}
			return axisName == "Vertical" ? Axis(KeyCode.W, KeyCode.UpArrow) - Axis(KeyCode.S, KeyCode.DownArrow) : 0;
		}

		static float Axis(KeyCode a, KeyCode b) => GetKey(a) || GetKey(b) ? 1 : 0;
	}

	public static class Debug {

		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Physics {

		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	public static class PlayerPrefs {

		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values() {
			if (values == null) {
				values = new Dictionary<string, int>();
				if (System.IO.File.Exists(file)) {
					foreach (string line in System.IO.File.ReadAllLines(file)) {
						string[] pair = line.Split('=');
						values[pair[0]] = int.Parse(pair[1]);
					}
				}
			}
			return values;
		}

		public static int GetInt(string key, int defaultValue) => Values().TryGetValue(key, out int value) ? value : defaultValue;
		public static void SetInt(string key, int value) => Values()[key] = value;
		public static void Save() => System.IO.File.WriteAllLines(file, Values().Select(p => p.Key + "=" + p.Value));
	}

	public class WaitForSeconds {

		public float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Object {

		public string name;

		public override string ToString() => name;
	}

	public class Component : Object {

		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(string type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component {

		public bool enabled { get; set; } = true;
	}

	public class GameObject : Object {

		public string tag = "Untagged";
		public List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		/// <summary>
		/// Only sets the flag. Unity would also call OnDisable or OnEnable on the object's scripts.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;
		/// <summary>
		/// A tag that is not defined just gives false here, unlike Unity, which throws.
		/// </summary>
		public bool CompareTag(string tag) => this.tag == tag;
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName, object value = null) {
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) {
				Engine.Call(behaviour, methodName, value);
			}
		}
	}

	public class Transform : Component {

		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward => rotation * Vector3.forward;

		public Vector3 eulerAngles {
			get {
				Quaternion q = rotation;
				return new Vector3(
					Degrees(MathF.Asin(Math.Clamp(2 * (q.w * q.x - q.y * q.z), -1, 1))),
					Degrees(MathF.Atan2(2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y))),
					Degrees(MathF.Atan2(2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z))));
			}
		}

		static float Degrees(float radians) => (radians * Mathf.Rad2Deg + 360) % 360;

		public void Translate(Vector3 translation) => position += rotation * translation;
		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self) {
			rotation = relativeTo == Space.Self ? rotation * Quaternion.Euler(eulers) : Quaternion.Euler(eulers) * rotation;
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);
		public void LookAt(Transform target) => LookAt(target.position);
	}

	public class MonoBehaviour : Behaviour {

		public bool started;

		public static void print(object message) => Debug.Log(message);

		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.Schedule(new Engine.Pending { behaviour = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}
	}

	public class Rigidbody : Component {

		public Vector3 velocity;

		/// <summary>
		/// Velocity changes at once, as if the mass were 1. Unity applies the force at the next
		/// physics step and divides by the mass.
		/// </summary>
		public void AddRelativeForce(Vector3 force) => velocity += transform.rotation * force * Time.deltaTime;
	}

	public class Collider : Component {

		public bool isTrigger;
	}

	public class BoxCollider : Collider { }

	public class Collision {

		public GameObject gameObject;
	}

	public class Material : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {

		public float volume = 1;
		public AudioClip lastPlayed;
		public float lastVolume;

		public void PlayOneShot(AudioClip clip, float volumeScale) {
			lastPlayed = clip;
			lastVolume = volumeScale;
		}
	}

	public class Renderer : Component {

		public bool enabled = true;
		public Material sharedMaterial;
	}

	public class Halo : Behaviour { }

	public class Animation : Behaviour {

		public string playing;

		public void Play(string animation) => playing = animation;
	}

	public class GUIText : Behaviour {

		public string text = "";
	}
}

namespace UnityEngine.UI {

	public class Text : Component {

		public string text = "";
	}
}

namespace UnityEngine.SceneManagement {

	public enum LoadSceneMode { Single, Additive }

	public static class SceneManager {

		/// <summary>
		/// Only records the name and returns nothing. Unity returns an AsyncOperation and loads the
		/// scene.
		/// </summary>
		public static void LoadSceneAsync(string sceneName, LoadSceneMode mode) => Engine.loading = sceneName;
	}
}
