// Stand-in for the Unity engine (UnityEngine): its objects, components and coroutines,
// written from what the game's scripts call. The player loop that drives them is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Mirrors Unity's object model over the host's Engine lists, including Unity's rule that a
	/// destroyed object compares equal to null.
	/// </summary>
	public class Object
	{
		string _name;
		internal bool destroyed;

		public virtual string name { get { return _name; } set { _name = value; } }

		public static void Destroy(Object obj) { Engine.Destroy(obj); }

		public static void DontDestroyOnLoad(Object target) { Engine.Keep(target); }

		/// <summary>
		/// Only GameObjects can be copied; Unity also clones a component or asset, which here
		/// throws InvalidCastException.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object { return (T)(Object)Engine.Clone((GameObject)(Object)original); }

		// As in Unity, a destroyed object equals null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed;
			bool bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other) { return other is Object o ? this == o : false; }

		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Gives the bare name; Unity appends the type in parentheses.
		/// </summary>
		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool pendingDestroy;

		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.Register(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy { get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			bool before = activeInHierarchy;
			active = value;
			if (before != activeInHierarchy)
				Engine.ActiveChanged(this, value);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Engine.Awaken();
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return default(T);
		}

		public Component GetComponent(string type) { return components.Find(c => c.GetType().Name == type); }

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component component in components)
				if (component is T t)
					found.Add(t);
			return found.ToArray();
		}

		/// <summary>
		/// Matches the exact name only; Unity also accepts a hierarchy path with slashes.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject o in Engine.Objects)
				if (o.name == name && o.activeInHierarchy)
					return o;
			return null;
		}
	}

	public class Component : Object
	{
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return _parent; }
			set
			{
				_parent?.children.Remove(this);
				_parent = value;
				value?.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }
	}

	public class RectTransform : Component
	{
		public Rect rect;
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(routine);
			coroutines.Add(coroutine);
			coroutine.Step(this);
			return coroutine;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine coroutine in coroutines)
				coroutine.done = true;
			coroutines.Clear();
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class Coroutine
	{
		readonly IEnumerator routine;
		internal double resumeAt;
		internal int steppedFrame;
		internal bool done;

		internal Coroutine(IEnumerator routine) { this.routine = routine; }

		// Runs the routine to its next yield: null waits a frame, WaitForSeconds waits game time.
		internal void Step(MonoBehaviour owner)
		{
			steppedFrame = Engine.frame;
			try
			{
				// Anything yielded other than WaitForSeconds, even another Coroutine, waits one
				// frame; Unity waits for that coroutine to finish.
				if (!routine.MoveNext())
					done = true;
				else
					resumeAt = Engine.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0);
			}
			catch (Exception e)
			{
				done = true;
				Debug.LogException(e);
			}
			if (done)
				owner.coroutines.Remove(this);
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
