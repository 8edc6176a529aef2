// Stand-in for the Unity engine: the API that the scripts call, and the least that lets the
// example play the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	// Not Unity's: what the example drives, as the engine's player loop would.
	public static class Engine {
		public static string[] scenes;
		public static Action<string> build;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static bool building;

		// One line for each thing a player would see or hear, none while a scene is built.
		internal static void Say(string line) {
			if (!building)
				Console.WriteLine(line);
		}

		internal static void Load(string name) {
			Say("scene " + name + " loads");
			objects.Clear();
			Application.loadedLevelName = name;
			building = true;
			build(name);
			building = false;
			foreach (var o in objects.ToArray())
				o.SendMessage("Awake");
		}

		public static void Frame(float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			var live = objects.Where(o => o.activeInHierarchy).ToArray();
			foreach (var o in live.Where(o => !o.started)) {
				o.started = true;
				o.SendMessage("Start");
			}
			foreach (var o in live)
				o.SendMessage("Update");
			foreach (var b in live.SelectMany(o => o.components.OfType<MonoBehaviour>()))
				foreach (var r in b.routines.ToArray())
					if (!(r.Current is WaitForSeconds w && w.until > Time.time) && !r.MoveNext())
						b.routines.Remove(r);
		}
	}

	public class GameObject {
		public string name, tag = "Untagged";
		public readonly Transform transform;
		bool activeSelf = true;
		internal bool started;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value) {
			if (value != activeSelf)
				Engine.Say(name + (value ? " shown" : " hidden"));
			activeSelf = value;
		}

		// The handler may be private or take no argument, as Unity allows.
		public void SendMessage(string methodName, object value = null) {
			// No error is raised when no component has the method; Unity's default SendMessage
			// logs one.
			foreach (var c in components.ToArray()) {
				var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component {
		readonly List<Transform> children = new List<Transform>();
		internal Transform parent;
		// Only turns about x are kept: no script turns about another axis.
		public float xAngle { get; private set; }

		public void Rotate(float xAngle, float yAngle, float zAngle) => this.xAngle += xAngle;

		public void SetParent(Transform parent) {
			this.parent = parent;
			parent.children.Add(this);
		}

		public Transform GetChild(int index) => children[index];
	}

	public class MonoBehaviour : Component {
		internal readonly List<IEnumerator> routines = new List<IEnumerator>();

		// Runs to the first yield now; the engine resumes it in later frames.
		public void StartCoroutine(string methodName) {
			var routine = (IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
			if (routine.MoveNext())
				routines.Add(routine);
		}

		public static void print(object message) => Debug.Log(message);
	}

	public class WaitForSeconds {
		internal readonly float until;

		public WaitForSeconds(float seconds) {
			until = Time.time + seconds;
		}
	}

	public static class Time {
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		internal static float time;
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in this dictionary for the process, unlike Unity's PlayerPrefs, which
		/// saves them to disk.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var value) ? value : defaultValue;

		public static void SetInt(string key, int value) => ints[key] = value;

		public static void DeleteAll() => ints.Clear();
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel => Array.IndexOf(Engine.scenes, loadedLevelName);

		public static void LoadLevel(string name) => Engine.Load(name);

		public static void LoadLevel(int index) => Engine.Load(Engine.scenes[index]);

		/// <summary>
		/// Only prints the address; Unity hands it to the system to open.
		/// </summary>
		public static void OpenURL(string url) => Engine.Say("opens " + url);
	}

	public class AudioSource : Component {
		/// <summary>
		/// Stays true until Stop, as there is no clip to end; in Unity it turns false once a clip
		/// finishes.
		/// </summary>
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
			Engine.Say(gameObject.name + " plays");
		}

		public void Stop() {
			if (isPlaying)
				Engine.Say(gameObject.name + " stops");
			isPlaying = false;
		}
	}

	public class Animation : Component {
		public void Play() => Engine.Say(gameObject.name + " animation plays");
	}

	public class Collider : Component { }

	public class Collider2D : Component { }

	public class WheelCollider : Collider {
		/// <summary>
		/// A settable field, so the example can set it; Unity's rpm is read-only and comes from the
		/// physics simulation.
		/// </summary>
		public float rpm;
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}

	public class Image : Component { }

	public class Button : Component {
		public bool interactable = true;
	}
}
