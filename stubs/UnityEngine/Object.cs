/*
 * Stand-in for Unity's engine (not Unity itself): UnityEngine.Object, Component, Behaviour and MonoBehaviour, with
 * Unity's null rule (a destroyed object compares equal to null), Destroy at the end of the frame, Instantiate,
 * FindObjectOfType, Invoke and StartCoroutine. The frame loop that drives them is in Engine.cs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		internal bool destroyed;

		public virtual string name
		{
			get { return _name; }
			set { _name = value; }
		}

		internal static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public static implicit operator bool(Object exists)
		{
			return !IsNull(exists);
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = IsNull(x), yNull = IsNull(y);
			if (xNull || yNull)
				return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && destroyed;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return IsNull(this) ? "null" : name + " (" + GetType().Name + ")";
		}

		public static void Destroy(Object obj)
		{
			if (!IsNull(obj))
				Engine.destroyQueue.Add(obj);
		}

		public static void DestroyObject(Object obj)
		{
			Destroy(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null)
				go.transform.root.gameObject.keepOnLoad = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Engine.SceneObjects())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType(c) && !c.destroyed)
							return c;
			return null;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return FindObjectOfType(typeof(T)) as T;
		}

		public static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = Cloner.Clone(source);
			if (original is GameObject)
				return copy;
			return copy.components[source.components.IndexOf((Component)original)];
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			Transform t = copy is GameObject g ? g.transform : ((Component)copy).transform;
			// The position and rotation are set only after Cloner.Clone has already run Awake and
			// OnEnable on the copy, so those see the source's transform; Unity places the clone
			// before they run.
			t.position = position;
			t.rotation = rotation;
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public override string name
		{
			get { return owner.name; }
			set { owner.name = value; }
		}

		public Transform transform { get { return owner.transform; } }
		public GameObject gameObject { get { return owner; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }

		/// <summary>
		/// The active state is not checked here, so a component on an inactive GameObject can be
		/// returned; Unity's GetComponentInParent skips inactive GameObjects by default.
		/// </summary>
		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T found = t.gameObject.GetComponent<T>();
				if (found != null)
					return found;
			}
			return default(T);
		}

		public void SendMessage(string methodName, object value = null)
		{
			owner.SendMessage(methodName, value);
		}
	}

	public class Behaviour : Component
	{
		internal bool _enabled = true;

		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value)
					return;
				_enabled = value;
				if (this is MonoBehaviour mb && owner.activeInHierarchy && mb.awoken)
					mb.Message(value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		// Calls a message method this script declares (any access), as Unity calls Awake, Start, Update and the others.
		internal object Message(string method, params object[] args)
		{
			MethodInfo m = FindMethod(GetType(), method, args.Length);
			if (m == null && args.Length > 0)
				m = FindMethod(GetType(), method, 0);
			if (m == null)
				return null;
			return m.Invoke(this, m.GetParameters().Length == 0 ? null : args);
		}

		internal bool Has(string method)
		{
			return FindMethod(GetType(), method, 0) != null;
		}

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal static MethodInfo FindMethod(Type type, string method, int count)
		{
			string key = type.FullName + ":" + method + ":" + count;
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
				return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == method && m.GetParameters().Length == count)
						found = m;
			methods[key] = found;
			return found;
		}

		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			if (!Has(methodName))
			{
				Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
				return;
			}
			Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(call => ReferenceEquals(call.target, this) && call.method == methodName);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this };
			c.stack.Push(routine);
			Engine.Advance(c);
			if (!c.done)
				Engine.coroutines.Add(c);
			return c;
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	// Instantiate's copy of a GameObject tree: components with their public fields, as Unity serializes them;
	// references into the tree point at the copies.
	static class Cloner
	{
		internal static GameObject Clone(GameObject source)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Key is Component c && !(c is Transform))
					CopyFields(c, (Component)pair.Value, map);
			if (copy.activeSelf)
				copy.Activate();
			return copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name);
			go.tag = source.tag;
			go.layer = source.layer;
			go.activeSelf = source.activeSelf;
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.CopyLocal(source.transform);
			if (parent != null)
				go.transform.parent = parent;
			foreach (Component c in source.components)
				if (!(c is Transform) && !c.destroyed)
				{
					Component clone = (Component)Activator.CreateInstance(c.GetType());
					if (c is Behaviour b)
						((Behaviour)clone)._enabled = b._enabled;
					go.Attach(clone);
					map[c] = clone;
				}
			foreach (Transform child in source.transform.children.ToList())
				CopyTree(child.gameObject, go.transform, map);
			return go;
		}

		/// <summary>
		/// Only public fields are copied, whatever their type; Unity's clone also copies private
		/// fields marked SerializeField and leaves fields it cannot serialize at their defaults.
		/// </summary>
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.IsPublic)
						f.SetValue(to, Remap(f.GetValue(from), map));
		}

		/// <summary>
		/// Arrays of value types and any lists come back as the same instance, so the clone and the
		/// source share them; Unity's clone gets its own copies.
		/// </summary>
		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o && map.TryGetValue(o, out Object copy))
				return copy;
			if (value is Array array && !array.GetType().GetElementType().IsValueType)
			{
				Array result = (Array)array.Clone();
				for (int i = 0; i < result.Length; i++)
					result.SetValue(Remap(result.GetValue(i), map), i);
				return result;
			}
			return value;
		}
	}
}
