/*
 * Stand-in for Unity's GameObject (not Unity itself): name, active state, tag, layer, transform and components.
 * AddComponent first adds each missing [RequireComponent] type, then runs Awake at once on an active object and OnEnable;
 * an inactive object wakes its components when it is activated, as in Unity.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad, asset;
		readonly Transform _transform;

		public int layer { get; set; }
		public string tag { get; set; } = "Untagged";
		public bool activeSelf { get; internal set; } = true;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			_transform = new Transform();
			Attach(_transform);
			Engine.objects.Add(this);
		}

		public Transform transform { get { return _transform; } }
		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (_transform.parent == null || _transform.parent.gameObject.activeInHierarchy); }
		}

		internal void Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(c => need.m_Type0.IsInstanceOfType(c) && !c.destroyed))
					AddComponent(need.m_Type0);
			Component added = (Component)Activator.CreateInstance(type);
			Attach(added);
			if (activeInHierarchy && !asset)
				Wake(added);
			return added;
		}

		static void Wake(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || mb.awoken || mb.destroyed)
				return;
			mb.awoken = true;
			mb.Message("Awake");
			if (mb.enabled && mb.gameObject.activeInHierarchy)
				mb.Message("OnEnable");
		}

		// Wakes, or sends OnEnable to, every script of this tree that has become active.
		internal void Activate()
		{
			if (!activeInHierarchy || asset)
				return;
			foreach (Component c in components.ToList())
				if (c is MonoBehaviour mb && mb.awoken && mb.enabled)
					mb.Message("OnEnable");
				else
					Wake(c);
			foreach (Transform child in _transform.children.ToList())
				child.gameObject.Activate();
		}

		internal void Deactivate()
		{
			foreach (Component c in components.ToList())
				if (c is MonoBehaviour mb && mb.awoken && mb.enabled)
					mb.Message("OnDisable");
			foreach (Transform child in _transform.children.ToList())
				if (child.gameObject.activeSelf)
					child.gameObject.Deactivate();
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;
			bool wasActive = activeInHierarchy;
			activeSelf = value;
			if (value)
				Activate();
			else if (wasActive)
				Deactivate();
		}

		public void SetActiveRecursively(bool state)
		{
			foreach (Transform child in _transform.children.ToList())
				child.gameObject.SetActiveRecursively(state);
			SetActive(state);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T found && !c.destroyed)
					return found;
			return default(T);
		}

		public T GetComponentInChildren<T>()
		{
			T[] all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			var found = new List<T>();
			Collect(found);
			return found.ToArray();
		}

		void Collect<T>(List<T> found)
		{
			if (!activeInHierarchy)
				return;
			foreach (Component c in components)
				if (c is T t && !c.destroyed)
					found.Add(t);
			foreach (Transform child in _transform.children)
				child.gameObject.Collect(found);
		}

		// Calls the method on every script of this object: with the value if it takes one, else without it.
		public void SendMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy)
				return;
			bool received = false;
			foreach (Component c in components.ToList())
				if (c is MonoBehaviour mb && (MonoBehaviour.FindMethod(mb.GetType(), methodName, 1) != null || mb.Has(methodName)))
				{
					received = true;
					mb.Message(methodName, value);
				}
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// Compares the whole name only; Unity also reads a name that contains '/' as a path down
		/// the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.SceneObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		/// <summary>
		/// An undefined tag gives null here, the same as a tag no active object carries, whereas
		/// Unity throws for a tag that is not defined in its tag list.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.SceneObjects().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}
	}
}
