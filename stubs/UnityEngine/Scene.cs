// Part of the engine stand-in: camera, picking, renderers, materials, textures, fonts and audio (nothing is drawn or played).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}

		public override string ToString() { return "Origin: " + origin + ", Dir: " + direction; }
	}

	// Pinhole camera: vertical field of view, pixel coordinates with the origin at the bottom left.
	public class Camera : Behaviour
	{
		static readonly List<Camera> sCameras = new List<Camera>();

		public float fieldOfView { get; } = 60f;

		internal static void Register(Camera cam) { sCameras.Add(cam); }

		// The first camera made whose object is active in the scene.
		public static Camera main
		{
			get
			{
				sCameras.RemoveAll(c => c.IsDead());
				foreach (Camera c in sCameras)
				{
					if (c.gameObject.activeInHierarchy && c.gameObject.inScene) return c;
				}
				return null;
			}
		}

		float TanHalf { get { return (float)Math.Tan(fieldOfView * Math.PI / 360.0); } }
		static float Aspect { get { return Screen.height > 0 ? (float)Screen.width / Screen.height : 1f; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			float nx = position.x / Math.Max(1, Screen.width) * 2f - 1f;
			float ny = position.y / Math.Max(1, Screen.height) * 2f - 1f;
			Vector3 local = new Vector3(nx * TanHalf * Aspect, ny * TanHalf, 1f);
			return new Ray(transform.position, transform.rotation * local);
		}

		// x, y in pixels; z is the distance in front of the camera.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float z = Math.Abs(local.z) < 1e-6f ? 1e-6f : local.z;
			float nx = local.x / (z * TanHalf * Aspect);
			float ny = local.y / (z * TanHalf);
			return new Vector3((nx + 1f) * 0.5f * Screen.width, (ny + 1f) * 0.5f * Screen.height, local.z);
		}
	}

	public struct RaycastHit
	{
		Collider mCollider;

		internal RaycastHit(Collider collider)
		{
			mCollider = collider;
		}

		public Collider collider { get { return mCollider; } }
	}

	public static class Physics
	{
		// The collider under the pointer; the host sets it. There is no geometry.
		public static Collider pointed;

		// Hits `pointed` while it is enabled and its object is active; a miss clears the hit.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			Collider c = pointed;
			if (c != null && c.enabled && c.gameObject.activeInHierarchy && c.gameObject.inScene)
			{
				hitInfo = new RaycastHit(c);
				return true;
			}
			hitInfo = default(RaycastHit);
			return false;
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MeshCollider : Collider
	{
	}

	public class Renderer : Component
	{
		Material mMaterial;
		bool mOwnsMaterial;

		public bool enabled { get; set; } = true;

		// The first get makes this renderer's own copy, as Unity does.
		public Material material
		{
			get
			{
				if (!mOwnsMaterial)
				{
					mMaterial = mMaterial == null ? new Material() : new Material(mMaterial);
					mOwnsMaterial = true;
				}
				return mMaterial;
			}
			set
			{
				mMaterial = value;
				mOwnsMaterial = false;
			}
		}

		internal override Component CloneComponent()
		{
			Renderer r = (Renderer)base.CloneComponent();
			r.mOwnsMaterial = false;
			return r;
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Material : Object
	{
		public Material()
		{
		}

		public Material(Material source)
		{
			if (source == null) return;
			name = source.name;
			color = source.color;
			mainTexture = source.mainTexture;
		}

		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Font : Object
	{
	}

	public class AudioClip : Object
	{
	}

	// Plays nothing; isPlaying stays false.
	public class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1f;
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public bool playOnAwake { get; set; } = true;
		public bool isPlaying { get { return false; } }

		public void Play()
		{
		}
	}
}
