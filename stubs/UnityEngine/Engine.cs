/*
 * The stand-in engine's own host API (not part of Unity): the world, the frame loop and what a scene file would give.
 *   Engine.Reset()        a fresh empty world and time
 *   Engine.Step(seconds)  one frame: Start, FixedUpdate, Update, Invoke, coroutines, LateUpdate, end of frame
 *                         (WaitForEndOfFrame, Destroy, level loads)
 *   Engine.Run(seconds)   frames of 0.02 s until that much time has passed
 *   Engine.SceneLoaded    called with the scene name when Application.LoadLevel takes effect, so the host can build it
 *   Engine.AddResource    what Resources.Load finds under a path
 *   Engine.Wire           plays a scene's part for one component: every public field of a Component, GameObject or
 *                         Transform type (or an array of them) that is still null gets fresh objects (tweens off)
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation
		{
			internal MonoBehaviour target;
			internal string method;
			internal float due, rate;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		internal static string pendingLevel;

		public static Action<string> SceneLoaded;

		const int WiredArrayLength = 5;
		// Frames of 0.02 s add up to a little less than whole seconds in float: a wait due within this is due.
		const float Tolerance = 0.0001f;

		internal static IEnumerable<GameObject> SceneObjects()
		{
			return objects.Where(g => !g.destroyed && !g.asset).ToList();
		}

		static List<MonoBehaviour> Running()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject go in SceneObjects())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToList())
						if (c is MonoBehaviour mb && mb.enabled && mb.awoken && !mb.destroyed)
							list.Add(mb);
			return list;
		}

		public static void Reset()
		{
			foreach (GameObject go in objects)
				foreach (Component c in go.components)
					c.destroyed = true;
			foreach (GameObject go in objects)
				go.destroyed = true;
			objects.Clear();
			destroyQueue.Clear();
			invokes.Clear();
			coroutines.Clear();
			loads.Clear();
			resources.Clear();
			pendingLevel = null;
			SceneLoaded = null;
			Time.time = Time.deltaTime = Time.unscaledTime = Time.unscaledDeltaTime = 0;
			Time.timeScale = 1;
			Time.frameCount = 0;
			Application.loadedLevelName = "";
			Application.platform = RuntimePlatform.LinuxPlayer;
			Application.internetReachability = NetworkReachability.NotReachable;
			Input.acceleration = Vector3.zero;
			Input.touches = new Touch[0];
			Input.mouseButton = false;
			Input.mouseX = 0;
			Screen.width = 1280;
			Screen.height = 720;
		}

		public static void Step(float seconds)
		{
			Time.frameCount++;
			Time.unscaledDeltaTime = seconds;
			Time.unscaledTime += seconds;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;

			foreach (MonoBehaviour mb in Running())
				if (!mb.started)
				{
					mb.started = true;
					if (mb.Message("Start") is IEnumerator routine)
						mb.StartCoroutine(routine);
				}
			// FixedUpdate runs once per frame here, and not at all when time is stopped; Unity
			// runs it on its own fixed timestep, so it may run zero, one or several times in a
			// frame.
			if (Time.deltaTime > 0)
				Call("FixedUpdate");
			Call("Update");
			RunInvokes();
			RunCoroutines(false);
			Call("LateUpdate");

			RunCoroutines(true);
			RunLoads();
			DestroyQueued();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				LoadNow(level);
			}
		}

		public static void Run(float seconds)
		{
			float end = Time.unscaledTime + seconds;
			while (Time.unscaledTime < end - Tolerance)
				Step(Math.Min(0.02f, end - Time.unscaledTime));
		}

		public static void AddResource(string path, Object asset)
		{
			if (asset is GameObject go)
				MarkAsset(go);
			resources[path] = asset;
		}

		static void MarkAsset(GameObject go)
		{
			go.asset = true;
			foreach (Transform child in go.transform.children)
				MarkAsset(child.gameObject);
		}

		public static void Wire(Component component)
		{
			foreach (FieldInfo f in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.GetValue(component) != null)
					continue;
				Type type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
				if (!Wireable(type))
					continue;
				if (!f.FieldType.IsArray)
				{
					f.SetValue(component, Fresh(type, f.Name));
					continue;
				}
				Array items = Array.CreateInstance(type, WiredArrayLength);
				for (int i = 0; i < items.Length; i++)
					items.SetValue(Fresh(type, f.Name + i), i);
				f.SetValue(component, items);
			}
		}

		static bool Wireable(Type type)
		{
			return type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && type != typeof(Component);
		}

		static Object Fresh(Type type, string name)
		{
			GameObject go = new GameObject(name);
			if (type == typeof(GameObject))
				return go;
			if (type == typeof(Transform))
				return go.transform;
			Component added = go.AddComponent(type);
			// A scene keeps the tweens that scripts play switched off until they are played.
			if (added is UITweener tween)
				tween.enabled = false;
			return added;
		}

		static void Call(string message)
		{
			foreach (MonoBehaviour mb in Running())
				if (mb.started && !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy)
					mb.Message(message);
		}

		static void RunInvokes()
		{
			foreach (Invocation call in invokes.ToList())
			{
				if (call.target.destroyed)
				{
					invokes.Remove(call);
					continue;
				}
				if (call.due > Time.time + Tolerance)
					continue;
				if (call.rate > 0)
					call.due += call.rate;
				else
					invokes.Remove(call);
				call.target.Message(call.method);
			}
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.done || c.owner.destroyed || !c.owner.gameObject.activeInHierarchy)
				{
					coroutines.Remove(c);
					continue;
				}
				if (c.endOfFrame != endOfFrame || !Ready(c))
					continue;
				Advance(c);
				if (c.done)
					coroutines.Remove(c);
			}
		}

		static bool Ready(Coroutine c)
		{
			if (c.endOfFrame)
				return true;
			if (c.waitFor is AsyncOperation op)
				return op.isDone;
			if (c.waitFor is WWW www)
				return www.isDone;
			if (c.waitFor is Coroutine other)
				return other.done;
			return Time.frameCount >= c.readyFrame && Time.time + Tolerance >= c.waitUntil;
		}

		// Runs the coroutine to its next yield and notes what it waits on.
		internal static void Advance(Coroutine c)
		{
			c.waitFor = null;
			c.endOfFrame = false;
			c.waitUntil = 0;
			c.readyFrame = Time.frameCount + 1;
			while (c.stack.Count > 0)
			{
				IEnumerator top = c.stack.Peek();
				if (!top.MoveNext())
				{
					c.stack.Pop();
					continue;
				}
				object yielded = top.Current;
				if (yielded is IEnumerator nested)
				{
					c.stack.Push(nested);
					continue;
				}
				if (yielded is WaitForSeconds wait)
				{
					c.waitUntil = Time.time + wait.seconds;
					c.readyFrame = Time.frameCount;
				}
				else if (yielded is WaitForEndOfFrame)
					c.endOfFrame = true;
				else if (yielded != null)
					c.waitFor = yielded;
				return;
			}
			c.done = true;
		}

		static void RunLoads()
		{
			foreach (AsyncOperation load in loads.ToList())
			{
				// Every load gains 0.1 progress per frame whatever its scene. At 0.9 it waits for
				// allowSceneActivation, as in Unity, so a load needs at least nine frames before
				// the level changes.
				load.progress = Math.Min(0.9f, load.progress + 0.1f);
				if (load.progress >= 0.9f - 0.0001f && load.allowSceneActivation)
				{
					loads.Remove(load);
					load.progress = 1;
					load.isDone = true;
					pendingLevel = load.level;
				}
			}
		}

		static void DestroyQueued()
		{
			while (destroyQueue.Count > 0)
			{
				List<Object> queued = destroyQueue.ToList();
				destroyQueue.Clear();
				foreach (Object o in queued)
					DestroyNow(o);
			}
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed)
				return;
			if (o is GameObject go)
			{
				if (go.activeInHierarchy)
					go.Deactivate();
				foreach (Transform child in go.transform.children.ToList())
					DestroyNow(child.gameObject);
				foreach (Component c in go.components)
					c.destroyed = true;
				if (go.transform.parent != null)
					go.transform.parent.children.Remove(go.transform);
				go.destroyed = true;
				objects.Remove(go);
				return;
			}
			Component component = (Component)o;
			// A destroyed component gets only OnDisable here; Unity also sends it OnDestroy.
			if (component is MonoBehaviour mb && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy)
				mb.Message("OnDisable");
			component.gameObject.components.Remove(component);
			component.destroyed = true;
		}

		static void LoadNow(string level)
		{
			foreach (GameObject go in SceneObjects())
				if (go.transform.parent == null && !go.keepOnLoad)
					DestroyNow(go);
			Application.loadedLevelName = level;
			if (SceneLoaded != null)
				SceneLoaded(level);
		}
	}
}
