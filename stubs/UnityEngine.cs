// Stand-in for the Unity engine: not the engine, only the members that the game and its host example
// call. Engine is the player loop, which the host drives a frame at a time with Engine.Step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float deltaTime = 1 / 30f;
		static float time;
		static int frame;
		// The level that Application.LoadLevelAsync asked for, -1 while none.
		public static int level = -1;
		public static List<GameObject> objects = new List<GameObject> ();
		internal static KeyCode pressed = KeyCode.None;
		internal static KeyCode keyUp = KeyCode.None;
		static bool waited;
		static List<Routine> routines = new List<Routine> ();

		class Routine
		{
			public IEnumerator body;
			public int nextFrame;
			public float wake;
		}

		public static bool busy {
			get { return routines.Count > 0; }
		}

		// A new scene: the objects, routines and clock of the last one are gone.
		public static void Reset ()
		{
			objects.Clear ();
			routines.Clear ();
			time = 0;
			frame = 0;
			level = -1;
			pressed = KeyCode.None;
			waited = false;
		}

		public static void Press (KeyCode key)
		{
			pressed = key;
		}

		// Runs one frame and tells whether a routine began to wait some seconds since the last frame, so
		// that the host can show the screen the player looks at meanwhile.
		public static bool Step ()
		{
			frame++;
			keyUp = pressed;
			pressed = KeyCode.None;
			List<MonoBehaviour> live = new List<MonoBehaviour> ();
			foreach (GameObject o in objects.ToArray ())
				if (o.activeInHierarchy)
					live.AddRange (o.GetComponents<MonoBehaviour> ());
			foreach (MonoBehaviour b in live)
				if (!b.started) {
					b.started = true;
					b.gameObject.Call (b, "Start");
				}
			foreach (MonoBehaviour b in live)
				b.gameObject.Call (b, "Update");
			foreach (Routine r in routines.ToArray ())
				if (r.nextFrame <= frame && r.wake <= time + deltaTime / 2)
					Advance (r);
			keyUp = KeyCode.None;
			time += deltaTime;
			bool waits = waited;
			waited = false;
			return waits;
		}

		internal static void Run (IEnumerator body)
		{
			Routine r = new Routine { body = body };
			routines.Add (r);
			Advance (r);
		}

		static void Advance (Routine r)
		{
			if (!r.body.MoveNext ()) {
				routines.Remove (r);
				return;
			}
			r.nextFrame = frame + 1;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			if (wait != null) {
				r.wake = time + wait.seconds;
				waited = true;
			}
		}
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public enum SystemLanguage { English, Russian }

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class Input
	{
		public static bool GetKeyUp (KeyCode key)
		{
			return Engine.keyUp == key;
		}
	}

	public static class Application
	{
		public static SystemLanguage systemLanguage {
			get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ru" ? SystemLanguage.Russian : SystemLanguage.English; }
		}

		public static void LoadLevelAsync (int index)
		{
			Engine.level = index;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL: " + url);
		}
	}

	// Kept in memory for one run: nothing is saved on this machine.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue)
		{
			int value;
			return ints.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}

		public static void DeleteAll ()
		{
			ints.Clear ();
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		// The upper bound is excluded.
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0}, {1})", x, y);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 one {
			get { return new Vector3 (1, 1, 1); }
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp (t, 0, 1);
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class GameObject
	{
		public string name;
		public Transform transform;
		bool active = true;
		List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		// This stand-in has no parents: an object is active by its own flag.
		public bool activeInHierarchy {
			get { return active; }
		}

		public void SetActive (bool value)
		{
			if (active == value)
				return;
			active = value;
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour> ())
				Call (b, value ? "OnEnable" : "OnDisable");
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			if (active && c is MonoBehaviour)
				Call (c, "OnEnable");
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public T[] GetComponents<T> () where T : Component
		{
			List<T> found = new List<T> ();
			foreach (Component c in components)
				if (c is T)
					found.Add ((T)c);
			return found.ToArray ();
		}

		public void SendMessage (string methodName)
		{
			SendMessage (methodName, null);
		}

		public void SendMessage (string methodName, object value)
		{
			bool received = false;
			foreach (Component c in components)
				received |= Call (c, methodName, value);
			if (!received)
				Console.WriteLine ("SendMessage " + methodName + " has no receiver!");
		}

		// Calls the component's method of that name, private ones too, if it has one. As in the engine, an
		// exception that the method throws is logged and the game goes on.
		internal bool Call (Component c, string methodName, object value = null)
		{
			MethodInfo m = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return false;
			try {
				m.Invoke (c, m.GetParameters ().Length == 0 ? null : new object[] { value });
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException.GetType ().Name + ": " + e.InnerException.Message + " (in " + methodName + ")");
			}
			return true;
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}
	}

	public class Transform : Component
	{
		public Vector3 localScale = Vector3.one;
		public Vector3 localPosition;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print (object message)
		{
			Console.WriteLine (message);
		}

		public void StartCoroutine (string methodName, object value)
		{
			MethodInfo m = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Engine.Run ((IEnumerator)m.Invoke (this, new object[] { value }));
		}
	}
}
