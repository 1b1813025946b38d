// A plain stand-in for the Unity engine, which these machines lack: only the members that the
// game's scripts call, and what the host's part (the start, the tests) needs to drive them. It
// renders nothing and plays nothing: sounds, links, scenes asked for and a quit are recorded for a
// caller to read.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static void Destroy(Object obj) { Engine.objects.Remove(obj as GameObject); }
		public static void DontDestroyOnLoad(Object obj) { ((GameObject)obj).kept = true; }
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal bool kept;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public void SetActive(bool value) { activeSelf = value; }
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(System.Type type)
		{
			var component = (Component)System.Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public static GameObject Find(string name) { return Engine.objects.Find(g => g.name == name); }

		/// <summary>Calls the named method, public or not, on each component that has it, as the engine does.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var component in components.ToArray())
				Call(component, methodName, value == null ? null : new[] { value });
		}
		static void Call(Component component, string methodName, object[] args)
		{
			component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, args);
		}
		internal void StartOnce()
		{
			foreach (var component in components.Where(c => !c.started).ToArray())
			{
				component.started = true;
				Call(component, "Start", null);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
	}

	public class MonoBehaviour : Component
	{
		/// <summary>Runs the routine to its first yield; Engine.Step moves it on from there.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				Engine.routines.Add(routine);
		}
	}

	public class Transform : Component { public Vector3 position; }
	public class Collider : Component { public bool enabled = true; }
	public class AudioSource : Component { public int played; public void Play() { played++; } }
	public class Rigidbody : Component { public Vector3 force; public void AddForce(Vector3 f) { force = force + f; } }
	public class Renderer : Component { public bool enabled = true; }
	public class ParticleSystem : Component { public bool enableEmission; }
	public class GUIText : Component { public string text; public int fontSize; public Material material = new Material(); }
	public class Material { public Color color = Color.white; }

	public record struct Color(float r, float g, float b, float a)
	{
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 operator *(Vector3 v, float d) { return new Vector3(v.x * d, v.y * d, v.z * d); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	}

	/// <summary>Waits in scaled time: with Time.timeScale 0 it never ends.</summary>
	public class WaitForSeconds
	{
		internal float left;
		public WaitForSeconds(float seconds) { left = seconds; }
	}

	public static class Time { public static float timeScale = 1; }
	public static class Screen { public static int width = 1920; }

	public static class Application
	{
		public static int loadedLevel;
		public static string openedURL;
		public static object levelAsked;
		public static bool quit;
		public static void OpenURL(string url) { openedURL = url; }
		public static void LoadLevel(string name) { levelAsked = name; }
		public static void LoadLevel(int index) { levelAsked = index; }
		public static void Quit() { quit = true; }
	}

	/// <summary>Ints and floats kept in a small file in the working folder: read at the first call, written at each set.</summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static readonly Dictionary<string, string> values = Read();
		static Dictionary<string, string> Read()
		{
			return System.IO.File.Exists(file)
				? System.IO.File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => p[1])
				: new Dictionary<string, string>();
		}
		static void Write(string key, string value)
		{
			values[key] = value;
			System.IO.File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out var v) ? int.Parse(v) : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0)
		{
			return values.TryGetValue(key, out var v) ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : defaultValue;
		}
		public static void SetInt(string key, int value) { Write(key, value.ToString()); }
		public static void SetFloat(string key, float value) { Write(key, value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
		public static void DeleteAll()
		{
			values.Clear();
			System.IO.File.Delete(file);
		}
	}

	/// <summary>The host's part of the engine: the scene's objects and the frame step.</summary>
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<IEnumerator> routines = new List<IEnumerator>();

		/// <summary>Unloads the scene, but for the objects kept by DontDestroyOnLoad, and marks the new one loaded.</summary>
		public static void Load(int level)
		{
			objects.RemoveAll(g => !g.kept);
			routines.Clear();
			Application.loadedLevel = level;
			Application.levelAsked = null;
		}

		/// <summary>The physics' part: the other collider enters the thing's trigger only while that is on.</summary>
		public static void Touch(GameObject thing, Collider other)
		{
			if (thing.GetComponent<Collider>() is { enabled: true })
				thing.SendMessage("OnTriggerEnter", other);
		}

		/// <summary>One frame: Start once, then Update, to active objects; then coroutines move on by seconds of scaled time.</summary>
		public static void Step(float seconds = 0.02f)
		{
			var running = routines.ToArray();
			foreach (var g in objects.ToArray())
				if (g.activeSelf && objects.Contains(g))
					g.StartOnce();
			foreach (var g in objects.ToArray())
				if (g.activeSelf && objects.Contains(g))
					g.SendMessage("Update");
			foreach (var routine in running)
			{
				if (routine.Current is WaitForSeconds wait && (wait.left -= seconds * Time.timeScale) > 0)
					continue;
				if (!routine.MoveNext())
					routines.Remove(routine);
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
}
