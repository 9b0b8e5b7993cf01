// Stand-in for the engine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour):
// not the engine, only what the game's scripts call, run by Host's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// The engine's null rules: a destroyed object equals null and converts to false.
		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (!a || !b)
				return !a && !b;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object && this == (Object)other;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		// A clone of the GameObject (or of a component's GameObject) with copies of its components;
		// returns the same kind it was given.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			if (!original)
				throw new ArgumentException("The Object you want to instantiate is null.");
			Component part = original as Component;
			GameObject copy = (part ? part.gameObject : (GameObject)original).Clone();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return part ? copy.GetComponent(part.GetType()) : copy;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (obj)
				Host.destroying.Add(obj);
		}

		public static void DestroyObject(Object obj)
		{
			Destroy(obj);
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		private bool activeState = true;

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			Host.scene.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public bool activeSelf { get { return activeState; } }

		public bool active { get { return activeState; } }

		/// <summary>
		/// Only the flag changes here. No OnEnable or OnDisable is sent, as Unity would send, and
		/// child objects keep running.
		/// </summary>
		public void SetActive(bool value)
		{
			activeState = value;
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		/// <summary>
		/// Matches the plain name only, whereas Unity also treats a name with '/' as a path through
		/// the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Host.scene.Find(o => o && o.activeState && o.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Host.scene.Find(o => o && o.activeState && o.tag == tag);
		}

		public Component GetComponent(Type type)
		{
			return components.Find(c => c && type.IsInstanceOfType(c));
		}

		public Component GetComponent(string type)
		{
			return components.Find(c => c && c.GetType().Name == type);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			// Unity runs Awake at once when AddComponent is called on an active object, but here
			// Awake waits for the next Host.Frame.
			Component part = (Component)Activator.CreateInstance(type);
			part.gameObject = this;
			components.Add(part);
			return part;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		// Calls the method of that name on each component that has one.
		public void SendMessage(string methodName, object value = null)
		{
			// A message that no component takes is silently dropped here, where Unity by default
			// logs an error.
			foreach (Component part in components.ToArray())
			{
				if (!part)
					continue;
				foreach (MethodInfo method in part.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					int count = method.GetParameters().Length;
					if (method.Name == methodName && (count == 0 || (count == 1 && value != null && method.GetParameters()[0].ParameterType.IsInstanceOfType(value))))
					{
						Host.Invoke(part, method, count == 0 ? null : new object[] { value });
						break;
					}
				}
			}
		}

		/// <summary>
		/// Copies only this object's own components, whereas Unity's Instantiate also clones the
		/// child objects.
		/// </summary>
		internal GameObject Clone()
		{
			GameObject copy = new GameObject(name + "(Clone)");
			copy.tag = tag;
			copy.activeState = activeState;
			copy.components.Clear();
			foreach (Component part in components)
				copy.components.Add(part.CopyTo(copy));
			return copy;
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName, object value = null)
		{
			gameObject.SendMessage(methodName, value);
		}

		internal virtual Component CopyTo(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}

		public AudioSource audio { get { return gameObject.audio; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine running = new Coroutine(this, routine);
			Host.routines.Add(running);
			running.Step();
			return running;
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		internal override Component CopyTo(GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CopyTo(owner);
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal void Step()
		{
			done = !routine.MoveNext();
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			// Only WaitForSeconds delays here, and any other yielded value, a nested Coroutine
			// included, resumes the next frame. Unity waits for a yielded Coroutine to finish.
			resumeAt = Time.time + (wait != null ? wait.seconds : 0);
		}
	}
}
