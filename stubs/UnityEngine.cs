// Stand-in for the Unity engine (UnityEngine): the members that src/ calls, run on plain .NET.
// Not the engine: no rendering, physics or assets. Scenes are lists of objects that the host builds;
// EngineLoop plays the engine's frame loop, contacts and scene loads for the host (example and tests).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		// Takes the object out of the scene; it gets no more messages.
		public static void Destroy(Object obj)
		{
			// Unlike Unity, which can also destroy a single component and destroys at the end of
			// the frame, this stub casts to GameObject, so a component throws here, and it removes
			// the object from the scene at once.
			var g = (GameObject)obj;
			g.gone = true;
			EngineLoop.scene.Remove(g);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).keep = true;
		}

		// Copies the object with its components and their public fields, active as the original.
		public static T Instantiate<T>(T original) where T : Object
		{
			// Unity also clones a component's whole object and returns the clone's matching
			// component, copying serialized private fields too; this stub copies only public
			// fields and takes only a GameObject, so a component original throws.
			var from = original as GameObject;
			var copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
			copy.SetActive(false);
			foreach (var c in from.components)
			{
				var to = c is Transform ? copy.transform : copy.AddComponent(c.GetType());
				foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					f.SetValue(to, f.GetValue(c));
			}
			copy.SetActive(from.activeSelf);
			return copy as T;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keep, gone;
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			EngineLoop.scene.Add(this);
			transform = AddComponent<Transform>();
		}

		public bool activeSelf => active;

		public void SetActive(bool value)
		{
			if (active == value)
				return;
			active = value;
			// Deactivating sends no OnDisable in this stub, while Unity calls OnDisable on each
			// enabled behaviour.
			if (value)
				foreach (var c in components.ToArray())
					Enable(c);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (active)
				Enable(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		// Awake the first time a behaviour's object is active, then OnEnable at each activation.
		static void Enable(Component c)
		{
			if (!(c is MonoBehaviour b))
				return;
			if (!b.awake)
			{
				b.awake = true;
				EngineLoop.Send(b, "Awake");
			}
			EngineLoop.Send(b, "OnEnable");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
	}

	public class MonoBehaviour : Component
	{
		internal bool awake, started;

		public void Invoke(string methodName, float time) => EngineLoop.Later(this, methodName, time);

		public static void print(object message) => Debug.Log(message);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static Vector3 insideUnitSphere
		{
			get
			{
				while (true)
				{
					var v = new Vector3(Next(), Next(), Next());
					if (v.x * v.x + v.y * v.y + v.z * v.z <= 1)
						return v;
				}
			}
		}

		static float Next() => (float)(random.NextDouble() * 2 - 1);
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Input
	{
		internal static string[] held = new string[0];
		public static bool GetKey(string name) => held.Contains(name);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? v : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static bool HasKey(string key) => ints.ContainsKey(key);
		public static void DeleteAll() => ints.Clear();
	}

	public enum RuntimePlatform { Android, IPhonePlayer, OSXPlayer }

	public static class Application
	{
		internal static int next = -1;
		public static int loadedLevel { get; internal set; }
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
		// There is no browser: the last address asked for is kept here.
		public static string lastURL { get; internal set; }

		// Takes effect at the end of the frame (EngineLoop.Frame).
		public static void LoadLevel(int index) => next = index;

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL: " + url);
			lastURL = url;
		}
	}

	public class Animator : Component
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
	}

	public class AudioClip : Object
	{
		public float length { get; }

		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Component
	{
		float until;
		// What was played, so a run can see it.
		public List<AudioClip> played { get; } = new List<AudioClip>();
		public bool isPlaying => Time.time < until;

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
			until = Time.time + clip.length;
		}
	}

	public class Rigidbody2D : Component
	{
		bool sleeping;
		public bool IsSleeping() => sleeping;
		public void WakeUp() => sleeping = false;
		public void Sleep() => sleeping = true;
	}

	public class Collider2D : Component
	{
	}

	public class Collision2D
	{
		public GameObject gameObject { get; }
		internal Collision2D(GameObject other) => gameObject = other;
	}

	public static class Social
	{
		public static ISocialPlatform Active { get; set; }
		public static ILocalUser localUser => Active.localUser;
		public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
	}
}
