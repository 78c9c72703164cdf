// Part of the engine stand-in: GameObject, a named holder of components in the scene.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> mComponents = new List<Component>();
		internal bool mActive = true;
		// True for a root that is not in the scene (a prefab from Resources).
		internal bool mPrefab;
		readonly Transform mTransform;

		// A new object is a root of the scene.
		public GameObject(string name)
		{
			this.name = name;
			mTransform = new Transform();
			Attach(mTransform);
			EngineHost.RegisterObject(this);
		}

		// Makes an object outside the scene (a prefab).
		internal static GameObject CreatePrefab(string name)
		{
			GameObject go = new GameObject(name);
			go.mPrefab = true;
			return go;
		}

		public Transform transform { get { return mTransform; } }
		public Renderer renderer { get { return GetComponent(typeof(Renderer)) as Renderer; } }

		public bool activeInHierarchy
		{
			get
			{
				Transform parent = mTransform.parent;
				return mActive && (parent == null || parent.gameObject.activeInHierarchy);
			}
		}

		// True while the object's root is a live scene object (not a prefab, not destroyed).
		internal bool inScene
		{
			get
			{
				if (mDestroyed) return false;
				Transform t = mTransform;
				while (t.parent != null) t = t.parent;
				return !t.gameObject.mPrefab && !t.gameObject.mDestroyed;
			}
		}

		public void SetActive(bool value)
		{
			mActive = value;
			if (value) EngineHost.AwakePending(this);
		}

		public Component AddComponent(Type componentType)
		{
			if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
				throw new ArgumentException("AddComponent: not a component type: " + componentType);
			if (componentType == typeof(Transform)) return mTransform;
			Component c = (Component)Activator.CreateInstance(componentType, true);
			Attach(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
			{
				EngineHost.RegisterBehaviour(mb);
				EngineHost.TryAwake(mb);
			}
			return c;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in mComponents)
			{
				if (type.IsInstanceOfType(c) && !c.mDestroyed) return c;
			}
			return null;
		}

		internal void Attach(Component c)
		{
			c.mGameObject = this;
			mComponents.Add(c);
			Camera cam = c as Camera;
			if (cam != null) Camera.Register(cam);
		}

		// Finds an active object: "/Name" = a root, "a/b/c" = a path, "Name" = any depth.
		public static GameObject Find(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			bool rootOnly = name.StartsWith("/");
			string[] parts = name.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 0) return null;
			foreach (GameObject root in EngineHost.Roots())
			{
				if (!root.activeInHierarchy) continue;
				GameObject found = rootOnly ? MatchPath(root, parts) : FindDeep(root, parts);
				if (found != null) return found;
			}
			return null;
		}

		// Path whose first part may be at any depth under (or at) go.
		static GameObject FindDeep(GameObject go, string[] parts)
		{
			GameObject found = MatchPath(go, parts);
			if (found != null) return found;
			foreach (Transform child in go.transform.ChildList())
			{
				if (!child.gameObject.mActive) continue;
				found = FindDeep(child.gameObject, parts);
				if (found != null) return found;
			}
			return null;
		}

		// go itself is parts[0], its active child parts[1], and so on.
		static GameObject MatchPath(GameObject go, string[] parts)
		{
			if (go.name != parts[0]) return null;
			GameObject current = go;
			for (int i = 1; i < parts.Length; i++)
			{
				GameObject next = null;
				foreach (Transform child in current.transform.ChildList())
				{
					if (child.gameObject.mActive && child.name == parts[i]) { next = child.gameObject; break; }
				}
				if (next == null) return null;
				current = next;
			}
			return current;
		}

		// Deep copy for Instantiate: a new scene root named "<name>(Clone)".
		internal static GameObject CopyHierarchy(GameObject original)
		{
			GameObject copy = CopyNode(original, null);
			copy.name = original.name + "(Clone)";
			Transform t = original.transform;
			copy.transform.localPosition = t.position;
			copy.transform.localRotation = t.rotation;
			EngineHost.AwakePending(copy);
			return copy;
		}

		static GameObject CopyNode(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name);
			copy.mActive = original.mActive;
			copy.transform.CopyLocalPose(original.transform);
			if (parent != null) copy.transform.AttachTo(parent);
			foreach (Component c in original.mComponents)
			{
				if (c is Transform || c.mDestroyed) continue;
				Component cc = c.CloneComponent();
				copy.Attach(cc);
				MonoBehaviour mb = cc as MonoBehaviour;
				if (mb != null) EngineHost.RegisterBehaviour(mb);
			}
			foreach (Transform child in original.transform.ChildList())
			{
				if (!child.gameObject.mDestroyed) CopyNode(child.gameObject, copy.transform);
			}
			return copy;
		}

		// Destroys this object and its children.
		internal void DestroyHierarchy()
		{
			foreach (Transform child in mTransform.ChildList()) child.gameObject.DestroyHierarchy();
			foreach (Component c in mComponents.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null) EngineHost.CallOnDestroy(mb);
			}
			mDestroyed = true;
			foreach (Component c in mComponents) c.mDestroyed = true;
			mTransform.DetachFromParent();
		}
	}
}
