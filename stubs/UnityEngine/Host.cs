// Stand-in for the engine's player loop: the hooks by which a host (the example, a test) lays out
// and plays a level. One Frame runs Awake and Start for new behaviours, then FixedUpdate, Update,
// LateUpdate, the coroutines, OnGUI and the frame's destroys over the active objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		public static List<GameObject> scene = new List<GameObject>();
		internal static List<Object> destroying = new List<Object>();
		internal static List<Coroutine> routines = new List<Coroutine>();

		// A fresh level: no objects, no stored settings, no input, time at 0.
		public static void Reset()
		{
			scene.Clear();
			destroying.Clear();
			routines.Clear();
			PlayerPrefs.DeleteAll();
			Input.held.Clear();
			Input.down.Clear();
			Input.axes.Clear();
			Input.acceleration = Vector3.zero;
			GUI.labels.Clear();
			GUI.clicked = null;
			Time.time = 0;
			Application.levelsLoaded = 0;
		}

		// An object kept out of the level, to be instantiated.
		public static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject(name);
			scene.Remove(prefab);
			return prefab;
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
				Frame();
		}

		// Runs frames until the given game time has passed.
		public static void Seconds(float seconds)
		{
			Frames((int)Math.Ceiling(seconds / Time.deltaTime - 0.001f));
		}

		// Clicks the GUI button with that label in the next frame.
		public static void Click(string label)
		{
			GUI.clicked = label;
			Frame();
		}

		public static void Frame()
		{
			Time.time += Time.deltaTime;
			List<MonoBehaviour> behaviours = Live();
			foreach (MonoBehaviour b in behaviours)
				if (!b.awoken)
				{
					b.awoken = true;
					Call(b, "Awake");
				}
			foreach (MonoBehaviour b in Live())
				if (b.enabled && !b.started)
				{
					b.started = true;
					IEnumerator routine = Call(b, "Start") as IEnumerator;
					if (routine != null)
						b.StartCoroutine(routine);
				}
			foreach (string step in new[] { "FixedUpdate", "Update", "LateUpdate" })
				foreach (MonoBehaviour b in Live())
					if (b.enabled && b.started)
						Call(b, step);
			foreach (Coroutine routine in routines.ToArray())
				if (!routine.done && routine.owner && routine.owner.gameObject.activeSelf && Time.time >= routine.resumeAt - 0.0001f)
					routine.Step();
			routines.RemoveAll(r => r.done || !r.owner);
			GUI.labels.Clear();
			foreach (MonoBehaviour b in Live())
				if (b.enabled && b.started)
					Call(b, "OnGUI");
			GUI.clicked = null;
			Input.down.Clear();
			foreach (Object obj in destroying.ToArray())
				Remove(obj);
			destroying.Clear();
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject o in scene.ToArray())
				if (o && o.activeSelf)
					foreach (Component part in o.components.ToArray())
						if (part is MonoBehaviour && part)
							live.Add((MonoBehaviour)part);
			return live;
		}

		static object Call(MonoBehaviour b, string name)
		{
			if (!b || !b.gameObject.activeSelf)
				return null;
			MethodInfo method = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return method == null ? null : Invoke(b, method, null);
		}

		internal static object Invoke(Component part, MethodInfo method, object[] arguments)
		{
			try
			{
				return method.Invoke(part, arguments);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		static void Remove(Object obj)
		{
			GameObject o = obj as GameObject;
			if (o)
			{
				foreach (Component part in o.components)
					part.destroyed = true;
				scene.Remove(o);
			}
			else if (obj is Component)
				((Component)obj).gameObject.components.Remove((Component)obj);
			obj.destroyed = true;
		}
	}
}
