// Stand-in for the Unity 4 engine (namespace UnityEngine), which is not here: only the members the
// game's scripts call, and Engine, the loop that the host and the tests drive one 0.02 s step at a
// time. Nothing is drawn, heard or simulated: what would be seen or heard is printed, and the host
// reports the triggers and collisions that physics would. See ../shared/DESIGN.md, "The engine stand-in".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o)
		{
			if (o == null) return false;
			Component c = o as Component;
			if (c != null) return !c.gameObject.destroyed;
			return !o.destroyed;
		}

		public static void Destroy (Object obj)
		{
			// Only GameObjects can be passed here: any other Object fails the cast, unlike Unity,
			// which destroys components and assets too.
			Engine.toDestroy.Add((GameObject)obj);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Unity copies each component's serialized state and applies the rotation; this stub
			// ignores the rotation and keeps only public fields declared on scripts, so components
			// such as GUIText or Renderer come back blank.
			GameObject prefab = (GameObject)original;
			GameObject copy = new GameObject(prefab.name);
			copy.tag = prefab.tag;
			copy.transform.position = position;
			foreach (Component c in prefab.components)
			{
				if (c is Transform) continue;
				Component clone = (Component)Activator.CreateInstance(c.GetType());
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					if (f.DeclaringType.IsSubclassOf(typeof(MonoBehaviour)))
						f.SetValue(clone, f.GetValue(c));
				}
				copy.Attach(clone);
			}
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "";
		public bool active = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool inScene;

		public GameObject (string name) : this(name, true) { }

		internal GameObject (string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			transform = AddComponent<Transform>();
			if (inScene) Engine.objects.Add(this);
		}

		/// <summary>
		/// Only the flag changes here; Unity also sends OnDisable or OnEnable to the object's
		/// scripts.
		/// </summary>
		public void SetActive (bool value) { active = value; }

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T();
			Attach(c);
			return c;
		}

		internal void Attach (Component c)
		{
			c.gameObject = this;
			components.Add(c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && inScene)
			{
				Engine.behaviours.Add(b);
				Engine.toStart.Add(b);
				// Unity sends Awake before OnEnable; this stub never sends Awake.
				Engine.Send(b, "OnEnable", null);
			}
		}

		public T GetComponent<T> () where T : Component, new()
		{
			foreach (Component c in components)
			{
				if (c is T) return (T)c;
			}
			// A missing component is added here, where Unity's GetComponent returns null.
			return AddComponent<T>();
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		// The object of the scene with this tag, active or not; a blank placeholder where the scene has none.
		public static GameObject FindWithTag (string tag)
		{
			foreach (GameObject go in Engine.objects)
			{
				if (go.tag == tag) return go;
			}
			// Unity returns null here instead, and its search skips inactive objects.
			GameObject placeholder = new GameObject(tag);
			placeholder.tag = tag;
			return placeholder;
		}

		public static GameObject FindGameObjectWithTag (string tag) { return FindWithTag(tag); }

		public static GameObject Find (string name)
		{
			foreach (GameObject go in Engine.objects)
			{
				if (go.name == name) return go;
			}
			// Unity returns null for a name it cannot find; this stub creates an empty object of
			// that name.
			return new GameObject(name);
		}

		internal string label { get { return tag != "" ? tag : name; } }
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }

		public T GetComponent<T> () where T : Component, new() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Resume(new Engine.Routine { owner = this, body = routine });
		}

		public static void print (object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class AnimationState
	{
		internal double at;
		internal bool playing;
		public float length;

		public float time { get { return (float)at; } }
	}

	public class Animation : Component
	{
		public WrapMode wrapMode;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string clip]
		{
			get
			{
				if (!states.ContainsKey(clip)) states[clip] = new AnimationState();
				return states[clip];
			}
		}

		public bool isPlaying
		{
			get
			{
				foreach (AnimationState s in states.Values)
				{
					if (s.playing) return true;
				}
				return false;
			}
		}

		public void Play () { Play(""); }

		public void Play (string clip)
		{
			Stop();
			this[clip].playing = true;
			Engine.Log(("anim " + gameObject.label + " " + clip).Trim());
		}

		public void Stop ()
		{
			foreach (AnimationState s in states.Values)
			{
				s.playing = false;
				s.at = 0;
			}
		}

		internal void Advance (double dt)
		{
			foreach (AnimationState s in states.Values)
			{
				if (!s.playing) continue;
				s.at = Math.Round(s.at + dt, 6);
				if (s.length > 0 && s.at >= s.length && wrapMode != WrapMode.Loop)
				{
					s.playing = false;
					s.at = 0;
				}
			}
		}
	}

	public class AudioSource : Component
	{
		public void Play () { Engine.Log("sound " + gameObject.label); }
	}

	public class GUITexture : Behaviour
	{
		// Each element gets its own 16 x 16 pixel square of the screen, so a touch meets one element only.
		internal Vector2 center = Engine.NextCell();

		public bool HitTest (Vector2 p)
		{
			return enabled && gameObject.active && Mathf.Abs(p.x - center.x) <= 8 && Mathf.Abs(p.y - center.y) <= 8;
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class Material : Object { }

	public class Renderer : Component
	{
		public Material material;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		/// <summary>
		/// The mode is ignored and the force lands in velocity at once, where Unity divides an
		/// impulse by the body's mass.
		/// </summary>
		public void AddForce (Vector3 force, ForceMode mode) { velocity = velocity + force; }
	}

	public class Camera : Component
	{
		public CameraClearFlags clearFlags;
	}

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The required type is dropped, so adding a script here adds nothing with it, where Unity
		/// adds the required component.
		/// </summary>
		public RequireComponent (Type requiredComponent) { }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public override string ToString () { return "(" + x.ToString("F1", CultureInfo.InvariantCulture) + ", " + y.ToString("F1", CultureInfo.InvariantCulture) + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator * (Vector3 v, float d) { return new Vector3(v.x * d, v.y * d, v.z * d); }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	}

	public struct Quaternion
	{
		public static Quaternion identity;

		/// <summary>
		/// Every angle gives the identity rotation here, unlike Unity.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z) { return identity; }
	}

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public float deltaTime;
		public TouchPhase phase;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended }
	public enum KeyCode { None, Escape }
	public enum ForceMode { Impulse }
	public enum WrapMode { Default, Loop }
	public enum CameraClearFlags { Skybox, SolidColor }

	public static class Time
	{
		public static float time { get { return (float)Engine.time; } }
		public static float timeScale = 1;
	}

	public static class Input
	{
		public static Touch[] touches { get { return Engine.touches; } }
		public static int touchCount { get { return Engine.touches.Length; } }

		public static Touch GetTouch (int index) { return Engine.touches[index]; }

		public static bool GetKeyDown (KeyCode key) { return key == Engine.keyDown; }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1280 x 720 here, where Unity reports the actual screen.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Mathf
	{
		public static float Abs (float f) { return Math.Abs(f); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range (int min, int max) { return max <= min ? min : random.Next(min, max); }
		public static float Range (float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Debug
	{
		public static void Log (object message) { Engine.Log(message.ToString()); }
	}

	public static class Application
	{
		public static void LoadLevel (string name) { Engine.nextLevel = name; }

		public static void Quit ()
		{
			Engine.Log("quit");
			Engine.quit = true;
		}

		public static void OpenURL (string url) { Engine.Log("url " + url); }
	}

	public static class Resources
	{
		public static Object Load (string path, Type systemTypeInstance)
		{
			// A fresh blank asset is made for any path, where Unity returns null when no asset is
			// found.
			Object asset = (Object)Activator.CreateInstance(systemTypeInstance);
			asset.name = path;
			return asset;
		}
	}

	// Ints and strings, kept in a text file of key=value lines where one is opened (null: in memory only).
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> prefs = new Dictionary<string, object>();
		static string file;

		public static int GetInt (string key) { return prefs.ContainsKey(key) && prefs[key] is int ? (int)prefs[key] : 0; }
		public static string GetString (string key) { return prefs.ContainsKey(key) && prefs[key] is string ? (string)prefs[key] : ""; }
		public static bool HasKey (string key) { return prefs.ContainsKey(key); }
		public static void SetInt (string key, int value) { Set(key, value); }
		public static void SetString (string key, string value) { Set(key, value); }

		static void Set (string key, object value)
		{
			prefs[key] = value;
			if (file == null) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> pref in prefs) lines.Add(pref.Key + "=" + pref.Value);
			File.WriteAllLines(file, lines);
		}

		internal static void Open (string path)
		{
			file = path;
			prefs.Clear();
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				int eq = line.IndexOf('=');
				if (eq < 0) continue;
				string value = line.Substring(eq + 1);
				int number;
				if (int.TryParse(value, out number)) prefs[line.Substring(0, eq)] = number;
				else prefs[line.Substring(0, eq)] = value;
			}
		}
	}

	// The loop: one Step is 0.02 s of game time (see DESIGN.md for the order of its parts).
	public static class Engine
	{
		public class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
		}

		public static double time;
		public static string level;
		public static bool quit;
		public static Touch[] touches = new Touch[0];
		public static KeyCode keyDown;
		internal static string nextLevel;
		static Action<string> buildLevel;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<MonoBehaviour> toStart = new List<MonoBehaviour>();
		internal static List<GameObject> toDestroy = new List<GameObject>();
		static List<Routine> routines = new List<Routine>();
		static int cells;

		// Afresh: time 0, an empty scene, then the first level, built by buildLevel as every level after it.
		public static void Start (string firstLevel, Action<string> build)
		{
			Clear();
			time = 0;
			Time.timeScale = 1;
			quit = false;
			touches = new Touch[0];
			keyDown = KeyCode.None;
			buildLevel = build;
			Load(firstLevel);
		}

		public static void Step ()
		{
			while (toStart.Count > 0)
			{
				MonoBehaviour b = toStart[0];
				toStart.RemoveAt(0);
				b.started = true;
				Send(b, "Start", null);
			}
			if (Time.timeScale != 0)
			{
				time = Math.Round(time + 0.02 * Time.timeScale, 6);
				foreach (GameObject go in objects.ToArray())
				{
					foreach (Component c in go.components)
					{
						if (c is Animation) ((Animation)c).Advance(0.02 * Time.timeScale);
					}
				}
				Run("FixedUpdate");
			}
			Run("Update");
			foreach (Routine r in routines.ToArray())
			{
				if (routines.Contains(r) && time >= r.resumeAt)
				{
					routines.Remove(r);
					Resume(r);
				}
			}
			foreach (GameObject go in toDestroy.ToArray()) Remove(go);
			toDestroy.Clear();
			if (nextLevel != null) Load(nextLevel);
		}

		public static GameObject Prefab (string tag)
		{
			GameObject prefab = new GameObject(tag, false);
			prefab.tag = tag;
			return prefab;
		}

		public static void Log (string line) { Console.WriteLine(line); }

		internal static Vector2 NextCell ()
		{
			int i = cells++;
			return new Vector2(10 + (i % 60) * 20, 710 - (i / 60) * 20);
		}

		static void Run (string message)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				// A script whose enabled field is false still gets Update and FixedUpdate here;
				// Unity skips disabled scripts.
				if (b.started && b.gameObject.active && !b.gameObject.destroyed) Send(b, message, null);
			}
		}

		// Calls the behaviour's message method, if it has one; an exception is printed, as the engine's console would.
		public static void Send (MonoBehaviour b, string message, object argument)
		{
			MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try
			{
				m.Invoke(b, argument == null ? null : new object[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Log("exception in " + b.GetType().Name + "." + message + ": " + e.InnerException);
			}
		}

		internal static void Resume (Routine r)
		{
			try
			{
				if (!r.body.MoveNext()) return;
			}
			catch (Exception e)
			{
				Log("exception in a coroutine of " + r.owner.GetType().Name + ": " + e);
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.resumeAt = wait == null ? time : Math.Round(time + wait.seconds, 6);
			routines.Add(r);
		}

		static void Load (string name)
		{
			nextLevel = null;
			Clear();
			level = name;
			Log("level " + name);
			buildLevel(name);
		}

		static void Clear ()
		{
			foreach (GameObject go in objects.ToArray()) Remove(go);
			routines.Clear();
			toStart.Clear();
			toDestroy.Clear();
			nextLevel = null;
			cells = 0;
		}

		static void Remove (GameObject go)
		{
			if (go.destroyed) return;
			go.destroyed = true;
			objects.Remove(go);
			foreach (Component c in go.components)
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null) continue;
				behaviours.Remove(b);
				toStart.Remove(b);
				Send(b, "OnDisable", null);
			}
			routines.RemoveAll(r => r.owner.gameObject == go);
		}
	}
}
