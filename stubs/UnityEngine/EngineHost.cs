// Part of the engine stand-in: the hooks the host drives (frame loop, pause, quit, scene roots).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		// Every GameObject and MonoBehaviour made, in creation order (dead ones are pruned).
		static readonly List<GameObject> sObjects = new List<GameObject>();
		static readonly List<MonoBehaviour> sBehaviours = new List<MonoBehaviour>();
		static List<Action> sLater = new List<Action>();
		static readonly Dictionary<string, MethodInfo> sMethods = new Dictionary<string, MethodInfo>();

		internal static void RegisterObject(GameObject go) { sObjects.Add(go); }
		internal static void RegisterBehaviour(MonoBehaviour mb) { sBehaviours.Add(mb); }

		// The scene's root objects, active or not, in creation order.
		public static List<GameObject> Roots()
		{
			sObjects.RemoveAll(o => o.mDestroyed);
			List<GameObject> roots = new List<GameObject>();
			foreach (GameObject go in sObjects)
			{
				if (go.transform.parent == null && !go.mPrefab) roots.Add(go);
			}
			return roots;
		}

		// Queues an action for the start of the next Frame.
		public static void Later(Action action)
		{
			if (action != null) sLater.Add(action);
		}

		// One frame: time, queued actions, then Start, Update and OnGUI of the live behaviours.
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			GUI.draws = new List<GUIDraw>();

			List<Action> actions = sLater;
			sLater = new List<Action>();
			foreach (Action a in actions) a();

			List<MonoBehaviour> snapshot = LiveBehaviours();
			foreach (MonoBehaviour mb in snapshot)
			{
				if (Runs(mb) && !mb.mStarted)
				{
					mb.mStarted = true;
					Call(mb, "Start");
				}
			}
			foreach (MonoBehaviour mb in snapshot)
			{
				if (Runs(mb) && mb.mStarted) Call(mb, "Update");
			}
			foreach (MonoBehaviour mb in snapshot)
			{
				if (Runs(mb) && mb.mStarted)
				{
					GUI.ResetState();
					Call(mb, "OnGUI");
				}
			}
		}

		// OnApplicationPause(paused) on every live behaviour.
		public static void Pause(bool paused)
		{
			foreach (MonoBehaviour mb in LiveBehaviours())
			{
				if (!mb.IsDead()) Call(mb, "OnApplicationPause", paused);
			}
		}

		// OnApplicationQuit() on every live behaviour.
		public static void Quit()
		{
			foreach (MonoBehaviour mb in LiveBehaviours())
			{
				if (!mb.IsDead()) Call(mb, "OnApplicationQuit");
			}
		}

		// Awakened behaviours whose object is alive in the scene, in creation order.
		static List<MonoBehaviour> LiveBehaviours()
		{
			sBehaviours.RemoveAll(mb => mb.IsDead());
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (MonoBehaviour mb in sBehaviours)
			{
				if (mb.mAwoken && mb.gameObject.inScene) list.Add(mb);
			}
			return list;
		}

		static bool Runs(MonoBehaviour mb)
		{
			return !mb.IsDead() && mb.mAwoken && mb.enabled && mb.gameObject.activeInHierarchy && mb.gameObject.inScene;
		}

		// Awake once, when the object is active in the scene (at once, or when it becomes so).
		internal static void TryAwake(MonoBehaviour mb)
		{
			if (mb.mAwoken || mb.IsDead()) return;
			GameObject go = mb.gameObject;
			if (!go.activeInHierarchy || !go.inScene) return;
			mb.mAwoken = true;
			Call(mb, "Awake");
		}

		// Awakes the waiting behaviours on go and its children.
		internal static void AwakePending(GameObject go)
		{
			if (go.mDestroyed || !go.activeInHierarchy || !go.inScene) return;
			foreach (Component c in go.mComponents.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null) TryAwake(mb);
			}
			foreach (Transform child in go.transform.ChildList()) AwakePending(child.gameObject);
		}

		internal static void CallOnDestroy(MonoBehaviour mb)
		{
			if (mb.mAwoken && !mb.mDestroyed) Call(mb, "OnDestroy");
		}

		// Unity finds lifecycle methods by name, private or public, on the script's own classes.
		// Like Unity, an exception thrown by one is logged and the next script still runs.
		static void Call(MonoBehaviour mb, string method, params object[] args)
		{
			MethodInfo m = Find(mb.GetType(), method, args.Length == 1);
			if (m == null) return;
			try
			{
				m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			catch (Exception e)
			{
				Debug.LogError(e);
			}
		}

		static MethodInfo Find(Type type, string method, bool boolArgument)
		{
			string key = type.AssemblyQualifiedName + ":" + method;
			MethodInfo found;
			if (sMethods.TryGetValue(key, out found)) return found;
			Type[] parameters = boolArgument ? new Type[] { typeof(bool) } : Type.EmptyTypes;
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				found = t.GetMethod(method, flags, null, parameters, null);
				if (found != null) break;
			}
			sMethods[key] = found;
			return found;
		}
	}
}
