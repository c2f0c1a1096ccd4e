// Stand-in for the Unity engine's player loop: the host (example and tests) runs frames, delivers
// contacts and scene loads through it. Messages go to behaviours by name, private ones too, as the engine sends them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class EngineLoop
	{
		// The objects of the loaded scenes, in the order they were made.
		public static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<(MonoBehaviour b, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();

		// Back to a fresh start: no objects, empty prefs, time at 0, scene 0.
		public static void Reset()
		{
			scene.Clear();
			invokes.Clear();
			PlayerPrefs.DeleteAll();
			Time.time = Time.deltaTime = 0;
			Input.held = new string[0];
			Application.next = -1;
			Application.loadedLevel = 0;
			Application.platform = RuntimePlatform.Android;
			Application.lastURL = null;
		}

		// One frame: Start where due, Update, due Invokes, then a scene load asked for during the frame.
		public static void Frame(float deltaTime, params string[] keys)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Input.held = keys;
			foreach (var b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				Send(b, "Start");
			}
			foreach (var b in Behaviours().Where(b => b.started))
				Send(b, "Update");
			foreach (var i in invokes.Where(i => i.at <= Time.time).ToList())
			{
				invokes.Remove(i);
				Send(i.b, i.method);
			}
			if (Application.next >= 0)
			{
				int level = Application.next;
				Application.next = -1;
				foreach (var g in scene.Where(g => !g.keep).ToList())
					Object.Destroy(g);
				Application.loadedLevel = level;
				SceneManager.Loaded(level);
			}
		}

		// A contact between two objects: OnCollisionEnter2D on both.
		public static void Collide(GameObject a, GameObject b) => Contact(a, b, "OnCollisionEnter2D", o => new Collision2D(o));

		// A trigger between two objects: OnTriggerEnter2D on both, with the other's collider.
		public static void Trigger(GameObject a, GameObject b) => Contact(a, b, "OnTriggerEnter2D", Collider);

		// Two objects that met in a trigger part: OnTriggerExit2D on both.
		public static void TriggerExit(GameObject a, GameObject b) => Contact(a, b, "OnTriggerExit2D", Collider);

		static object Collider(GameObject o) => o.GetComponent<Collider2D>() ?? o.AddComponent<Collider2D>();

		static void Contact(GameObject a, GameObject b, string message, Func<GameObject, object> of)
		{
			if (!a.activeSelf || !b.activeSelf)
				return;
			foreach (var c in a.components.OfType<MonoBehaviour>().ToList())
				Send(c, message, of(b));
			foreach (var c in b.components.OfType<MonoBehaviour>().ToList())
				Send(c, message, of(a));
		}

		static List<MonoBehaviour> Behaviours() => scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		internal static void Later(MonoBehaviour b, string method, float delay) => invokes.Add((b, method, Time.time + delay));

		internal static void Send(MonoBehaviour b, string message, params object[] args)
		{
			if (b.gameObject.gone || !b.gameObject.activeSelf)
				return;
			var m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
		}
	}
}
