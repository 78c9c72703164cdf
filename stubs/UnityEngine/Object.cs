// Part of the engine stand-in: the base object, components and behaviours.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// Base of every engine object. A destroyed object compares equal to null.
	public class Object
	{
		string mName = string.Empty;
		internal bool mDestroyed;

		public virtual string name
		{
			get { return mName; }
			set { mName = value; }
		}

		// True once destroyed (components also die with their GameObject).
		internal virtual bool IsDead()
		{
			return mDestroyed;
		}

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.IsDead();
		}

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}

		// Copies an object; a GameObject (or a component's GameObject) is copied with its whole hierarchy.
		public static Object Instantiate(Object original)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject go = original as GameObject;
			if (go != null) return GameObject.CopyHierarchy(go);
			Component c = original as Component;
			if (c != null)
			{
				GameObject copy = GameObject.CopyHierarchy(c.gameObject);
				int index = c.gameObject.mComponents.IndexOf(c);
				return copy.mComponents[index];
			}
			Object o = (Object)original.MemberwiseClone();
			o.name = original.name + "(Clone)";
			return o;
		}

		// Old name of Destroy. Destroys at once (Unity waits for the end of the frame).
		public static void DestroyObject(Object obj)
		{
			if (IsNull(obj)) return;
			GameObject go = obj as GameObject;
			if (go != null) { go.DestroyHierarchy(); return; }
			Component c = obj as Component;
			if (c != null) { c.DestroyComponent(); return; }
			obj.mDestroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			// There is only one scene: nothing to do.
		}
	}

	// Something attached to a GameObject.
	public class Component : Object
	{
		internal GameObject mGameObject;

		public GameObject gameObject { get { return mGameObject; } }
		public Transform transform { get { return mGameObject == null ? null : mGameObject.transform; } }

		// Old Unity 4 shortcuts: the first component of that type on the object.
		public Renderer renderer { get { return GetComponent(typeof(Renderer)) as Renderer; } }
		public Collider collider { get { return GetComponent(typeof(Collider)) as Collider; } }
		public AudioSource audio { get { return GetComponent(typeof(AudioSource)) as AudioSource; } }

		// A component's name is its GameObject's name.
		public override string name
		{
			get { return mGameObject == null ? base.name : mGameObject.name; }
			set { if (mGameObject == null) base.name = value; else mGameObject.name = value; }
		}

		internal override bool IsDead()
		{
			return mDestroyed || ReferenceEquals(mGameObject, null) || mGameObject.mDestroyed;
		}

		public Component GetComponent(Type type)
		{
			return mGameObject == null ? null : mGameObject.GetComponent(type);
		}

		// Shallow copy used by Instantiate; the caller attaches it to the new GameObject.
		internal virtual Component CloneComponent()
		{
			Component c = (Component)MemberwiseClone();
			c.mGameObject = null;
			c.mDestroyed = false;
			return c;
		}

		internal void DestroyComponent()
		{
			if (this is Transform) return; // Unity refuses to remove a Transform
			MonoBehaviour mb = this as MonoBehaviour;
			if (mb != null) EngineHost.CallOnDestroy(mb);
			mDestroyed = true;
			if (mGameObject != null) mGameObject.mComponents.Remove(this);
		}
	}

	// A component that can be switched on and off.
	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	// Base of the game's scripts. The engine calls their private lifecycle methods by reflection.
	public class MonoBehaviour : Behaviour
	{
		internal bool mAwoken;
		internal bool mStarted;

		internal override Component CloneComponent()
		{
			MonoBehaviour mb = (MonoBehaviour)base.CloneComponent();
			mb.mAwoken = false;
			mb.mStarted = false;
			return mb;
		}
	}

	// Marks a field as hidden in the editor; no effect here.
	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}
}
