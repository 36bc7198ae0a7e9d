// A plain stand-in for the Unity engine, with only the members src/ calls; it prints what a player sees.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			// Unity clones every component of the original, but this copy gets only a new
			// Transform, the name and the active flag.
			return new GameObject (original.name) { activeSelf = original.activeSelf, transform = { position = position, rotation = rotation } };
		}
	}

	public class GameObject : Object {
		/// <summary>
		/// Here activeSelf is a writable field; in Unity it is read-only and changes only through
		/// SetActive.
		/// </summary>
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new ();

		public GameObject (string name) { this.name = name; transform = AddComponent<Transform> (); PlayerLoop.objects.Add (this); }

		public void SetActive (bool value) { activeSelf = value; Console.WriteLine (name + (value ? " shown" : " hidden")); }

		public T AddComponent<T> () where T : Component, new ()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			(component as MonoBehaviour)?.Call ("Awake");
			return component;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class MonoBehaviour : Component {
		bool started;
		Dictionary<string, float> invokes = new ();

		public void Invoke (string methodName, float time) { invokes[methodName] = Time.time + time; }
		public static void print (object message) { Console.WriteLine (message); }

		internal void Frame ()
		{
			if (!started)
				Call ("Start");
			started = true;
			foreach (string method in invokes.Where (i => i.Value <= Time.time).Select (i => i.Key).ToArray ()) {
				invokes.Remove (method);
				Call (method);
			}
			Call ("Update");
		}

		// The engine calls these by name, private or not.
		internal void Call (string method) { GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null); }
	}

	// The live objects of the current scene, and one frame of the engine's loop.
	public static class PlayerLoop {
		public static List<GameObject> objects = new ();

		public static void Frame (float step)
		{
			Time.time += step;
			foreach (var behaviour in objects.ToArray ().Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ()))
				behaviour.Frame ();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			Vector3 e = rotation.eulerAngles;
			rotation.eulerAngles = new Vector3 (e.x + xAngle, e.y + yAngle, e.z + zAngle);
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion { public Vector3 eulerAngles; }

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color Lerp (Color a, Color b, float t)
		{
			t = Math.Clamp (t, 0, 1);
			return new Color (a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}
	}

	public static class Mathf {
		public static float PingPong (float t, float length) { return length - Math.Abs (t - MathF.Floor (t / (2 * length)) * 2 * length - length); }
	}

	public static class Time { public static float time; }

	public static class PlayerPrefs {
		static Dictionary<string, int> values = new ();
		public static int GetInt (string key, int defaultValue = 0) { return values.GetValueOrDefault (key, defaultValue); }
		public static void SetInt (string key, int value) { values[key] = value; }
		/// <summary>
		/// Save writes nothing here, so values last only for the process, whereas Unity persists
		/// them.
		/// </summary>
		public static void Save () { }
	}

	public static class Application {
		public static int loadedLevel;
		/// <summary>
		/// LoadLevel only records the index and prints; Unity would replace the scene, but here
		/// Program.Build does that on its next frame loop.
		/// </summary>
		public static void LoadLevel (int index) { loadedLevel = index; Console.WriteLine ("scene " + index + " loads"); }
		public static void OpenURL (string url) { Console.WriteLine ("opened " + url); }
		public static void Quit () { Console.WriteLine ("quit"); }
	}

	public static class Debug { public static void Log (object message) { Console.WriteLine (message); } }
	public class AudioClip : Object { }
	public class AudioSource : Component { public void PlayOneShot (AudioClip clip) { } }
	public class Camera : Component { }
	public struct RaycastHit { }
	public class Material { public Color color; }
}

namespace UnityEngine.UI {
	public class Image : Component { public Material material = new (); }
}
