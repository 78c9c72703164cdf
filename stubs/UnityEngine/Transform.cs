// Part of the engine stand-in: Transform, the position/rotation and the parent-child hierarchy (no scale).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		Transform mParent;
		readonly List<Transform> mChildren = new List<Transform>();
		Vector3 mLocalPosition = Vector3.zero;
		Quaternion mLocalRotation = Quaternion.identity;

		internal Transform()
		{
		}

		// ---- hierarchy ----

		// Setting the parent keeps the world position and rotation.
		public Transform parent
		{
			get { return mParent; }
			set { SetParent(value); }
		}

		void SetParent(Transform newParent)
		{
			if (ReferenceEquals(newParent, mParent)) return;
			for (Transform t = newParent; t != null; t = t.mParent)
			{
				if (ReferenceEquals(t, this)) throw new System.InvalidOperationException("A transform cannot be its own ancestor.");
			}
			Vector3 pos = position;
			Quaternion rot = rotation;
			bool prefab = OutsideScene();
			DetachFromParent();
			// A detached object stays in the world it came from (scene or prefab).
			gameObject.mPrefab = newParent == null && prefab;
			if (newParent != null) AttachTo(newParent);
			position = pos;
			rotation = rot;
			EngineHost.AwakePending(gameObject);
		}

		bool OutsideScene()
		{
			Transform t = this;
			while (t.mParent != null) t = t.mParent;
			return t.gameObject.mPrefab;
		}

		internal void AttachTo(Transform newParent)
		{
			mParent = newParent;
			newParent.mChildren.Add(this);
		}

		internal void DetachFromParent()
		{
			if (mParent != null) mParent.mChildren.Remove(this);
			mParent = null;
		}

		internal List<Transform> ChildList()
		{
			return new List<Transform>(mChildren);
		}

		internal void CopyLocalPose(Transform other)
		{
			mLocalPosition = other.mLocalPosition;
			mLocalRotation = other.mLocalRotation;
		}

		public int childCount { get { return mChildren.Count; } }

		public Transform GetChild(int index)
		{
			return mChildren[index];
		}

		// Direct child by name (active or not).
		public Transform Find(string childName)
		{
			// Only a direct child whose name equals the whole string matches here. Unity's
			// Transform.Find also accepts a path such as "a/b" and walks down it, while this stub
			// compares "a/b" as one name.
			foreach (Transform child in mChildren)
			{
				if (child.name == childName) return child;
			}
			return null;
		}

		// Enumerates the direct children (over a copy, so the loop may re-parent them).
		public IEnumerator GetEnumerator()
		{
			return ChildList().GetEnumerator();
		}

		// ---- pose ----

		public Vector3 localPosition
		{
			get { return mLocalPosition; }
			set { mLocalPosition = value; }
		}

		public Quaternion localRotation
		{
			get { return mLocalRotation; }
			set { mLocalRotation = value; }
		}

		public Vector3 position
		{
			// World position here is the parent's position plus the parent's rotation times the
			// local position, with no scale, whereas Unity also applies the parent's scale.
			get { return mParent == null ? mLocalPosition : mParent.position + mParent.rotation * mLocalPosition; }
			set { mLocalPosition = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * (value - mParent.position); }
		}

		public Quaternion rotation
		{
			get { return mParent == null ? mLocalRotation : mParent.rotation * mLocalRotation; }
			set { mLocalRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
		}

		// Degrees, each in 0..360.
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		public Vector3 localEulerAngles
		{
			get { return mLocalRotation.eulerAngles; }
			set { mLocalRotation = Quaternion.Euler(value); }
		}

		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		// ---- movement ----

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt(Vector3 worldPosition)
		{
			LookAt(worldPosition, Vector3.up);
		}

		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 dir = worldPosition - position;
			if (dir.magnitude < 1e-6f) return;
			rotation = Quaternion.LookRotation(dir, worldUp);
		}

		// Moves along the object's own axes.
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z));
		}

		// Turns about an axis of the object's own frame.
		public void Rotate(Vector3 axis, float angle)
		{
			mLocalRotation = mLocalRotation * Quaternion.AngleAxis(angle, axis);
		}
	}
}
