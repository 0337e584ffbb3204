// Stand-in for the Unity engine: cameras, physics, renderers and materials, assets, animation
// and audio. Nothing is drawn or heard; each keeps the state the scripts set and read, and the
// camera and physics compute real projections and ray hits.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Looks along its forward axis; screen points are pixels from the bottom left, with the
	/// depth along that axis.
	/// </summary>
	public class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5f;
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;

		/// <summary>
		/// The first enabled camera of an active object tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in PlayerLoop.AllObjects())
				{
					Camera camera = go.GetComponent<Camera>();
					if (camera != null && go.CompareTag("MainCamera") && camera.isActiveAndEnabled)
						return camera;
				}
				return null;
			}
		}

		/// <summary>
		/// Half the view's height and width at depth 1 (perspective) or at any depth (orthographic).
		/// </summary>
		Vector2 HalfView(float depth)
		{
			float aspect = (float)Screen.width / Screen.height;
			float half = orthographic ? orthographicSize : System.MathF.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * depth;
			return new Vector2(half * aspect, half);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			Vector2 half = HalfView(local.z);
			return new Vector3((local.x / half.x + 1f) * 0.5f * Screen.width, (local.y / half.y + 1f) * 0.5f * Screen.height, local.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector2 half = HalfView(position.z);
			Vector3 local = new Vector3((position.x / Screen.width * 2f - 1f) * half.x, (position.y / Screen.height * 2f - 1f) * half.y, position.z);
			return transform.position + transform.rotation * local;
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 near = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			Vector3 direction = orthographic ? transform.forward : near - transform.position;
			return new Ray(near, direction);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;

		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

		/// <summary>
		/// Distance along the ray to where it enters the collider, or -1.
		/// </summary>
		internal virtual float Hit(Ray ray)
		{
			return -1f;
		}
	}

	/// <summary>
	/// A box in the object's own space, turned and scaled with it.
	/// </summary>
	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		public override Bounds bounds { get { return Bounds.World(transform, new Bounds(center, size)); } }

		internal override float Hit(Ray ray)
		{
			Vector3 o = transform.InverseTransformPoint(ray.origin);
			Vector3 d = transform.InverseTransformPoint(ray.origin + ray.direction) - o;
			Bounds box = new Bounds(center, size);
			float near = float.MinValue;
			float far = float.MaxValue;
			float[] origin = { o.x, o.y, o.z };
			float[] direction = { d.x, d.y, d.z };
			float[] lo = { box.min.x, box.min.y, box.min.z };
			float[] hi = { box.max.x, box.max.y, box.max.z };
			for (int i = 0; i < 3; i++)
			{
				if (System.MathF.Abs(direction[i]) < 1e-9f)
				{
					if (origin[i] < lo[i] || origin[i] > hi[i])
						return -1f;
					continue;
				}
				float t1 = (lo[i] - origin[i]) / direction[i];
				float t2 = (hi[i] - origin[i]) / direction[i];
				near = System.MathF.Max(near, System.MathF.Min(t1, t2));
				far = System.MathF.Min(far, System.MathF.Max(t1, t2));
			}
			return near <= far && near >= 0f ? near : -1f;
		}
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest enabled collider of an active object along the ray.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject go in PlayerLoop.AllObjects())
			{
				if (!go.activeInHierarchy)
					continue;
				foreach (Component component in go.mComponents)
				{
					if (component is Collider collider && collider.enabled)
					{
						float distance = collider.Hit(ray);
						if (distance >= 0f && distance < nearest)
						{
							nearest = distance;
							hitInfo.collider = collider;
						}
					}
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class Shader : Object
	{
		static Dictionary<string, Shader> mShaders = new Dictionary<string, Shader>();

		public static Shader Find(string name)
		{
			if (!mShaders.TryGetValue(name, out Shader shader))
			{
				shader = new Shader { name = name };
				mShaders[name] = shader;
			}
			return shader;
		}
	}

	public class Texture : Object
	{
	}

	public class Cubemap : Texture
	{
	}

	public class Sprite : Object
	{
		public Rect rect = new Rect(0f, 0f, 64f, 64f);
	}

	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
		Dictionary<string, Color> mColors = new Dictionary<string, Color>();
		Dictionary<string, float> mFloats = new Dictionary<string, float>();
		Dictionary<string, Texture> mTextures = new Dictionary<string, Texture>();

		public Shader shader;

		public Material(Shader shader)
		{
			this.shader = shader;
		}

		public Material(Material source)
		{
			name = source.name;
			shader = source.shader;
			mColors = new Dictionary<string, Color>(source.mColors);
			mFloats = new Dictionary<string, float>(source.mFloats);
			mTextures = new Dictionary<string, Texture>(source.mTextures);
		}

		/// <summary>
		/// The _Color property, white until set.
		/// </summary>
		public Color color
		{
			get { return mColors.TryGetValue("_Color", out Color c) ? c : Color.white; }
			set { mColors["_Color"] = value; }
		}

		public Texture mainTexture
		{
			get { return mTextures.TryGetValue("_MainTex", out Texture t) ? t : null; }
			set { mTextures["_MainTex"] = value; }
		}

		public void SetColor(string name, Color value) { mColors[name] = value; }
		public void SetFloat(string name, float value) { mFloats[name] = value; }
		public void SetTexture(string name, Texture value) { mTextures[name] = value; }
	}

	/// <summary>
	/// Its materials are shared until read through material or materials, which, as in Unity, give
	/// this renderer its own copies.
	/// </summary>
	public class Renderer : Component
	{
		Material[] mMaterials = new Material[1];
		HashSet<Material> mOwned = new HashSet<Material>();

		/// <summary>
		/// The box of the mesh in the object's own space.
		/// </summary>
		public Bounds localBounds = new Bounds(Vector3.zero, Vector3.one);

		public Bounds bounds { get { return Bounds.World(transform, localBounds); } }

		public Material sharedMaterial
		{
			get { return mMaterials[0]; }
			set { mMaterials[0] = value; }
		}

		public Material[] sharedMaterials
		{
			get { return (Material[])mMaterials.Clone(); }
		}

		public Material material
		{
			get { return Own(0); }
			set { mMaterials[0] = value; }
		}

		public Material[] materials
		{
			get
			{
				for (int i = 0; i < mMaterials.Length; i++)
					Own(i);
				return (Material[])mMaterials.Clone();
			}
		}

		Material Own(int index)
		{
			Material m = mMaterials[index];
			if (m != null && !mOwned.Contains(m))
			{
				m = new Material(m) { name = m.name + " (Instance)" };
				mOwned.Add(m);
				mMaterials[index] = m;
			}
			return m;
		}

		internal override void OnCopied()
		{
			mMaterials = (Material[])mMaterials.Clone();
			mOwned = new HashSet<Material>();
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
	}

	public class ParticleSystem : Component
	{
		/// <summary>
		/// Nothing is emitted here, so there is nothing to end.
		/// </summary>
		public void Stop()
		{
		}
	}

	public class CanvasGroup : Component
	{
	}

	public class Canvas : Behaviour
	{
		/// <summary>
		/// Layout here is what the scene sets, so there is nothing to bring up to date.
		/// </summary>
		public static void ForceUpdateCanvases()
		{
		}
	}

	/// <summary>
	/// States entered by Play or by a bool parameter; a state may send a message to its object
	/// when its clip ends, as an animation event does, unless another state was entered first.
	/// It runs only while its object is active and starts over when the object is made inactive.
	/// </summary>
	public class Animator : Behaviour
	{
		Dictionary<string, KeyValuePair<float, string>> mClips = new Dictionary<string, KeyValuePair<float, string>>();
		Dictionary<string, string> mBoolStates = new Dictionary<string, string>();
		string mState;
		float mStateTime;

		/// <summary>
		/// The host's part, as the animator controller of the scene: a state's clip length and
		/// the message its end sends (or null).
		/// </summary>
		public void AddState(string state, float length, string endMessage)
		{
			mClips[state] = new KeyValuePair<float, string>(length, endMessage);
		}

		/// <summary>
		/// The host's part: the state entered when the bool parameter takes the value.
		/// </summary>
		public void AddBoolState(string parameter, bool value, string state)
		{
			mBoolStates[parameter + "=" + value] = state;
		}

		public bool isInitialized { get { return isActiveAndEnabled; } }

		public void SetBool(string name, bool value)
		{
			if (isActiveAndEnabled && mBoolStates.TryGetValue(name + "=" + value, out string state) && state != mState)
				Enter(state);
		}

		public void Play(string stateName)
		{
			if (isActiveAndEnabled)
				Enter(stateName);
		}

		void Enter(string state)
		{
			mState = state;
			mStateTime = 0f;
		}

		internal void Tick(float deltaTime)
		{
			if (mState == null || !isActiveAndEnabled || !mClips.TryGetValue(mState, out KeyValuePair<float, string> clip))
				return;
			mStateTime += deltaTime;
			if (mStateTime >= clip.Key)
			{
				mState = null;
				if (clip.Value != null)
					gameObject.SendMessage(clip.Value);
			}
		}

		internal override void OnAdded()
		{
			PlayerLoop.mAnimators.Add(this);
		}

		internal override void OnCopied()
		{
			mState = null;
		}

		internal override void OnDeactivated()
		{
			mState = null;
		}
	}

	/// <summary>
	/// Keeps what it is told to play; no sound is made.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public AudioClip clip;
		public bool loop;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
		}
	}
}
