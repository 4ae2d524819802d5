// Stand-in for UnityEngine, the engine that the scripts in src/ were written for; Unity can't run here.
// It holds the members that the scripts call, as Unity documents them, and the host's part of the
// engine (Host): scenes built in code by name, loading, and the frame loop that calls the scripts'
// Awake, Start, FixedUpdate and Update. Nothing is drawn and no sound plays.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {
	public enum Space { World, Self }

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
		public static Vector2 right { get { return new Vector2(1, 0); } }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 Lerp (Vector2 a, Vector2 b, float t) {
			t = Math.Clamp(t, 0f, 1f);
			return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}
		public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
		public static Color red { get { return new Color(1, 0, 0, 1); } }
	}

	public class Object {
		public virtual string name { get; set; }

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).kept = true;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;
		public string tag = "Untagged";
		public int layer;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Host.Objects.Add(this);
		}
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}
		/// <summary>An object that first becomes active in the hierarchy gets its Awake now, its Start before its next Update.</summary>
		public void SetActive (bool value) {
			active = value;
			if (!Host.building && activeInHierarchy)
				Host.Awaken(this);
		}
		public void SetActiveRecursively (bool state) {
			SetActive(state);
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.SetActiveRecursively(state);
		}
		/// <summary>Calls the method of that name, public or private, on every MonoBehaviour of an active object.</summary>
		public void SendMessage (string methodName, object value = null) {
			if (!activeInHierarchy)
				return;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
				Host.Call(behaviour, methodName, value);
		}
		public static GameObject Find (string name) {
			return Host.Objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
		}
	}

	/// <summary>Nothing here rotates or scales a position: position is the parent's position plus localPosition.</summary>
	public class Transform : Component {
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}
		/// <summary>As in Unity, a new parent keeps the world position.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = world;
			}
		}
		public Transform FindChild (string name) {
			return children.FirstOrDefault(child => child.gameObject.name == name);
		}
		public void Translate (Vector3 translation) {
			position += translation;
		}
		public void Translate (Vector3 translation, Space relativeTo) {
			Translate(translation);
		}
	}

	/// <summary>The host's part of the engine: the scene builders by name, level loading and the frame step.</summary>
	public static class Host {
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static string Scene;
		public static bool HasQuit;
		internal static string pending;
		internal static bool building;
		static float fixedTime;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>A new launch: no objects, time at 0.</summary>
		public static void Reset () {
			Objects.Clear();
			Scene = pending = null;
			HasQuit = false;
			Time.time = fixedTime = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
		}

		/// <summary>One frame: a pending level load, Start, FixedUpdate and physics per 0.02 s of scaled time, then Update.</summary>
		public static void Frame (float seconds) {
			if (pending != null)
				Load();
			Run(null);
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			for (fixedTime += Time.deltaTime; Time.timeScale > 0 && fixedTime >= 0.02f; fixedTime -= 0.02f) {
				Run("FixedUpdate");
				Physics2D.Step(0.02f);
			}
			Run("Update");
		}

		static void Load () {
			string name = pending;
			Action build = Scenes[name];
			pending = null;
			Objects.RemoveAll(go => !Kept(go));
			building = true;
			build();
			building = false;
			Scene = Scenes.Keys.First(key => Scenes.Comparer.Equals(key, name));
			foreach (GameObject go in Objects.ToArray())
				if (go.transform.parent == null && go.activeSelf)
					Awaken(go);
		}

		static bool Kept (GameObject go) {
			return go.kept || (go.transform.parent != null && Kept(go.transform.parent.gameObject));
		}

		internal static void Awaken (GameObject go) {
			foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().ToArray())
				if (!behaviour.awoken) {
					behaviour.awoken = true;
					Call(behaviour, "Awake", null);
				}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf)
					Awaken(child.gameObject);
		}

		static void Run (string message) {
			foreach (GameObject go in Objects.ToArray())
				foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().ToArray()) {
					if (!behaviour.enabled || !go.activeInHierarchy)
						continue;
					if (!behaviour.started) {
						behaviour.started = true;
						Call(behaviour, "Start", null);
					}
					if (message != null && go.activeInHierarchy)
						Call(behaviour, message, null);
				}
		}

		internal static void Call (object target, string methodName, object value) {
			MethodInfo method;
			if (!methods.TryGetValue((target.GetType(), methodName), out method)) {
				for (Type type = target.GetType(); method == null && type != null; type = type.BaseType)
					method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
				methods[(target.GetType(), methodName)] = method;
			}
			if (method == null)
				return;
			try {
				method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}

	public static class Time {
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Application {
		/// <summary>The scene changes at the start of the next frame; names match without regard to case.</summary>
		public static void LoadLevel (string name) {
			Host.pending = name;
		}
		public static void Quit () {
			PlayerPrefs.Save();
			Host.HasQuit = true;
		}
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
	}

	/// <summary>The values live in one plain text file, read at first use and written on Save().</summary>
	public static class PlayerPrefs {
		static string filePath = "PlayerPrefs.txt";
		static Dictionary<string, object> values;

		/// <summary>Pointing it elsewhere (or at the same file again) reads the file anew at the next use.</summary>
		public static string FilePath {
			get { return filePath; }
			set {
				filePath = value;
				values = null;
			}
		}
		static Dictionary<string, object> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, object>();
					if (File.Exists(filePath))
						foreach (string[] line in File.ReadAllLines(filePath).Select(l => l.Split('\t')))
							values[line[0]] = line[1] == "int" ? int.Parse(line[2], CultureInfo.InvariantCulture) : (object)float.Parse(line[2], CultureInfo.InvariantCulture);
				}
				return values;
			}
		}
		public static int GetInt (string key) {
			object value;
			return Values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}
		public static float GetFloat (string key) {
			object value;
			return Values.TryGetValue(key, out value) && value is float ? (float)value : 0;
		}
		public static void SetInt (string key, int value) { Values[key] = value; }
		public static void SetFloat (string key, float value) { Values[key] = value; }
		public static bool HasKey (string key) { return Values.ContainsKey(key); }
		public static void Save () {
			File.WriteAllLines(filePath, Values.Select(pair => pair.Key + "\t" + (pair.Value is int ? "int" : "float") + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	/// <summary>A named blank placeholder: there is no sound here.</summary>
	public class AudioClip : Object {
		public AudioClip (string name) {
			this.name = name;
		}
	}

	/// <summary>There is no device: it keeps the last clip played, so a run can be followed.</summary>
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public AudioClip lastPlayed;

		public void Play () { lastPlayed = clip; }
		public void PlayOneShot (AudioClip clip, float volumeScale) { lastPlayed = clip; }
	}

	/// <summary>There is no animation: it keeps the last trigger set, so a run can be followed.</summary>
	public class Animator : Behaviour {
		public string lastTrigger;

		public void SetTrigger (string name) { lastTrigger = name; }
	}

	public class Renderer : Behaviour {
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		/// <summary>The upper bound is left out.</summary>
		public static int Range (int min, int max) {
			return max > min ? random.Next(min, max) : min;
		}
	}

	public static class Debug {
		public static void DrawLine (Vector3 start, Vector3 end, Color color, float duration, bool depthTest) {
		}
	}

	public struct LayerMask {
		/// <summary>The layer names by index, as the project's layer settings would hold them; the host registers them.</summary>
		public static readonly string[] names = new string[32];

		public static int NameToLayer (string layerName) {
			return Array.IndexOf(names, layerName);
		}
	}
}
