// A stand-in for the Unity engine, not the engine: a plain object model with no rendering, sound or
// window, only the members that the game's scripts call, plus Engine.Frame and Engine.Clear for the host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum KeyCode { None, Escape }
	public enum SystemLanguage { English, French, Italian, Polish, German, Japanese, Chinese, Spanish, Russian }
	public class HideInInspector : Attribute { }

	public class Object
	{
		public string name;
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null); }
		/// <summary>
		/// Gives all components, inactive ones too, and never GameObjects; Unity's
		/// FindObjectsOfType skips inactive objects.
		/// </summary>
		public static Object[] FindObjectsOfType(Type type) { return Engine.components.Where(type.IsInstanceOfType).ToArray(); }
	}

	public class GameObject : Object
	{
		public bool active = true;
		public Transform transform;
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			// Awake is not called here but by the next Engine.Frame; Unity calls it inside
			// AddComponent on an active object.
			Engine.components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponentInChildren(Type type)
		{
			// Includes inactive children, whereas Unity's GetComponentInChildren by default
			// returns only active ones.
			return GetComponent(type) ?? transform.children.Select(c => c.gameObject.GetComponentInChildren(type)).FirstOrDefault(c => c != null);
		}

		public void SendMessage(string method, SendMessageOptions options = 0) { SendMessage(method, null, options); }
		public void SendMessage(string method, object value, SendMessageOptions options = 0)
		{
			// Options are ignored and a missing method is skipped silently; Unity, with the
			// default RequireReceiver, logs an error when no component has the method.
			foreach(Component c in components.ToArray()) Engine.Call(c, method, value);
		}
		public void BroadcastMessage(string method, SendMessageOptions options = 0) { BroadcastMessage(method, null, options); }
		public void BroadcastMessage(string method, object value, SendMessageOptions options = 0)
		{
			SendMessage(method, value);
			foreach(Transform child in transform.children.ToArray()) child.gameObject.BroadcastMessage(method, value);
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach(Transform child in transform.children) child.gameObject.SetActiveRecursively(state);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponentInChildren(Type type) { return gameObject.GetComponentInChildren(type); }
		public void SendMessage(string method, SendMessageOptions options = 0) { gameObject.SendMessage(method, options); }
		public void BroadcastMessage(string method, SendMessageOptions options = 0) { gameObject.BroadcastMessage(method, options); }
		public void BroadcastMessage(string method, object value, SendMessageOptions options = 0) { gameObject.BroadcastMessage(method, value, options); }
	}

	public class MonoBehaviour : Component
	{
		internal bool awake, started;
		public void Invoke(string method, float delay) { Engine.invokes.Add(Tuple.Create(this, method, Time.time + delay)); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if(parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				// The local position is kept as it is; Unity's parent setter keeps the world
				// position and changes the local one.
				if(value != null) value.children.Add(this);
			}
		}

		public Vector3 position
		{
			// Only offsets are added, and parents' rotation and scale are ignored, unlike Unity.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
	}

	public struct Color
	{
		public float r, g, b, a;
	}

	public class Material : Object
	{
		Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public Color GetColor(string property) { Color color; colors.TryGetValue(property, out color); return color; }
		public void SetColor(string property, Color color) { colors[property] = color; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	// Draws nothing: there is no renderer behind this stand-in.
	public class Camera : Component
	{
		public void Render() { }
	}

	public class Animation : Component
	{
		public string clip;
		public void Play(string animation) { clip = animation; }
		public void Stop() { clip = null; }
	}

	public class AudioSource : Component
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	// Kept in a text file in the working folder, a key and its value a line, so a second start finds them.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();

		public static string GetString(string key, string defaultValue = "") { string value; return prefs.TryGetValue(key, out value) ? value : defaultValue; }
		public static int GetInt(string key, int defaultValue = 0) { return int.Parse(GetString(key, defaultValue.ToString())); }
		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }
		public static void SetString(string key, string value) { prefs[key] = value; Write(); }
		public static void DeleteAll() { prefs.Clear(); Write(); }
		static void Write() { File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + p.Value)); }
	}

	public static class Application
	{
		public static bool isPlaying = true;
		public static bool quit;
		// The stand-in's browser: it prints the address.
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
		public static void Quit() { quit = true; }
	}

	public static class Input
	{
		// Set by the host for one frame.
		public static KeyCode keyUp;
		public static bool GetKeyUp(KeyCode key) { return keyUp == key; }
	}

	public static class Debug
	{
		public static void Log(object message, Object context = null) { Console.WriteLine(message); }
	}

	public static class Time
	{
		public static float time, deltaTime;
	}

	// The host's side of the engine: it plays a frame, or clears the scene as loading another does.
	public static class Engine
	{
		internal static List<Component> components = new List<Component>();
		internal static List<Tuple<MonoBehaviour, string, float>> invokes = new List<Tuple<MonoBehaviour, string, float>>();

		public static void Frame(float deltaTime)
		{
			MonoBehaviour[] behaviours = components.OfType<MonoBehaviour>().ToArray();
			foreach(MonoBehaviour b in behaviours.Where(b => !b.awake)) { b.awake = true; Call(b, "Awake", null); }
			foreach(MonoBehaviour b in behaviours.Where(b => !b.started)) { b.started = true; Call(b, "Start", null); }
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			// Update is called on inactive objects too, unlike Unity, which skips objects turned
			// off by SetActiveRecursively.
			foreach(MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray()) Call(b, "Update", null);
			foreach(var invoke in invokes.Where(i => i.Item3 <= Time.time).ToArray())
			{
				invokes.Remove(invoke);
				Call(invoke.Item1, invoke.Item2, null);
			}
			Input.keyUp = KeyCode.None;
		}

		public static void Clear()
		{
			components.Clear();
			invokes.Clear();
		}

		// Finds the method by name, private ones too, and passes the value only to a method that takes one.
		internal static void Call(Component target, string method, object value)
		{
			MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(info != null) info.Invoke(target, info.GetParameters().Length == 1 ? new[] { value } : null);
		}
	}
}
