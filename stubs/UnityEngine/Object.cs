// Stand-in for the Unity engine: objects, game objects and components, with Unity's rules for
// activation, lookups, copies of prefabs, destruction at the end of the frame and the "null"
// of a destroyed object.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}

	public class Object
	{
		string mName = string.Empty;
		internal bool mDestroyed;

		public virtual string name
		{
			get { return mName; }
			set { mName = value; }
		}

		/// <summary>
		/// A copy of a game object's whole tree; the copy's behaviours wake at once when it is
		/// active.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			return Copy.Tree((GameObject)original);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Instantiate((Object)original);
		}

		/// <summary>
		/// A game object (with its children) is removed at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
				PlayerLoop.mDestroyQueue.Add(go);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component c ? c.gameObject : (GameObject)target;
			go.transform.root.gameObject.mDontDestroy = true;
		}

		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.mDestroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.mDestroyed;
			bool bNull = ReferenceEquals(b, null) || b.mDestroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return base.Equals(other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> mComponents = new List<Component>();
		internal bool mActiveSelf = true;
		internal bool mDontDestroy;
		internal bool mAsset;
		Transform mTransform;

		public string tag = "Untagged";

		/// <summary>
		/// A new root object of the scene; listing RectTransform among the components gives it a
		/// RectTransform in place of the Transform, as UI objects have.
		/// </summary>
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			bool rect = Array.IndexOf(components, typeof(RectTransform)) >= 0;
			mTransform = rect ? new RectTransform() : new Transform();
			mTransform.gameObject = this;
			mComponents.Add(mTransform);
			PlayerLoop.mRoots.Add(this);
			foreach (Type type in components)
			{
				if (type != typeof(RectTransform))
					AddComponent(type);
			}
		}

		public Transform transform { get { return mTransform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return mActiveSelf; } }

		public bool activeInHierarchy
		{
			get { return mActiveSelf && (mTransform.parent == null || mTransform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Part of an asset (a prefab registered with Resources) rather than of a scene.
		/// </summary>
		internal bool isAsset { get { return mTransform.root.gameObject.mAsset; } }

		/// <summary>
		/// Activation wakes the behaviours that have not woken yet; deactivation stops their
		/// coroutines and resets their animators.
		/// </summary>
		public void SetActive(bool value)
		{
			if (mActiveSelf == value)
				return;
			bool was = activeInHierarchy;
			mActiveSelf = value;
			if (!was && activeInHierarchy)
				PlayerLoop.Wake(this);
			else if (was && !activeInHierarchy)
				PlayerLoop.Deactivated(this);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type, true);
			Attach(component);
			if (component is MonoBehaviour mb && PlayerLoop.mLoading == 0 && activeInHierarchy && !isAsset)
				PlayerLoop.Awake(mb);
			return component;
		}

		internal void Attach(Component component)
		{
			component.gameObject = this;
			mComponents.Add(component);
			component.OnAdded();
			if (component is MonoBehaviour mb)
				PlayerLoop.mBehaviours.Add(mb);
		}

		public T GetComponent<T>()
		{
			object component = GetComponent(typeof(T));
			return component == null ? default(T) : (T)component;
		}

		/// <summary>
		/// The first component of that type or of a type derived from it.
		/// </summary>
		public Component GetComponent(Type type)
		{
			foreach (Component component in mComponents)
			{
				if (type.IsInstanceOfType(component))
					return component;
			}
			return null;
		}

		/// <summary>
		/// This object is always searched; below it, only children that are active themselves.
		/// </summary>
		public T GetComponentInChildren<T>()
		{
			T found = GetComponent<T>();
			if (found != null)
				return found;
			foreach (Transform child in mTransform.mChildren)
			{
				if (child.gameObject.mActiveSelf)
				{
					found = child.gameObject.GetComponentInChildren<T>();
					if (found != null)
						return found;
				}
			}
			return default(T);
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		/// <summary>
		/// Calls the named method, public or not, on every behaviour of this object that has it.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component component in mComponents.ToArray())
			{
				if (component is MonoBehaviour mb)
					PlayerLoop.Call(mb, methodName);
			}
		}

		/// <summary>
		/// An active object by name, or by path when the name holds '/' (a leading '/' starts
		/// at a root).
		/// </summary>
		public static GameObject Find(string name)
		{
			bool fromRoot = name.StartsWith("/");
			string[] steps = name.TrimStart('/').Split('/');
			foreach (GameObject go in PlayerLoop.AllObjects())
			{
				if (go.name != steps[0] || !go.activeInHierarchy || (fromRoot && go.transform.parent != null))
					continue;
				Transform t = go.transform;
				for (int i = 1; i < steps.Length && t != null; i++)
					t = t.Find(steps[i]);
				if (t != null && t.gameObject.activeInHierarchy)
					return t.gameObject;
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in PlayerLoop.AllObjects())
			{
				if (go.tag == tag && go.activeInHierarchy)
					found.Add(go);
			}
			return found.ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public bool CompareTag(string tag) { return gameObject.CompareTag(tag); }

		/// <summary>
		/// Runs when the component joins its game object, as the editor's set-up does.
		/// </summary>
		internal virtual void OnAdded()
		{
		}

		/// <summary>
		/// Runs on a copy made by Instantiate, for state that must not be shared with the original.
		/// </summary>
		internal virtual void OnCopied()
		{
		}

		/// <summary>
		/// Runs when its game object stops being active in the hierarchy.
		/// </summary>
		internal virtual void OnDeactivated()
		{
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;

		public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool mAwoken;
		internal bool mStarted;
		internal List<Coroutine> mCoroutines = new List<Coroutine>();

		/// <summary>
		/// Runs the routine up to its first yield now; it goes on as its yields say.
		/// </summary>
		public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(this, routine);
			mCoroutines.Add(coroutine);
			PlayerLoop.mCoroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine coroutine in mCoroutines)
				coroutine.mDone = true;
			mCoroutines.Clear();
		}

		internal override void OnCopied()
		{
			mAwoken = false;
			mStarted = false;
			mCoroutines = new List<Coroutine>();
		}

		internal override void OnDeactivated()
		{
			StopAllCoroutines();
		}
	}

	/// <summary>
	/// Copies a tree of game objects with its components, as Instantiate does: engine components
	/// are copied whole, behaviours get only their serialized (public, not NonSerialized) fields,
	/// and references into the copied tree point at the copies.
	/// </summary>
	static class Copy
	{
		internal static GameObject Tree(GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<Component> copies = new List<Component>();
			PlayerLoop.mLoading++;
			GameObject root = Objects(original, null, map, copies);
			foreach (Component copy in copies)
				Remap(copy, map);
			PlayerLoop.mLoading--;
			root.name = original.name + "(Clone)";
			if (PlayerLoop.mLoading == 0)
				PlayerLoop.Wake(root);
			return root;
		}

		static GameObject Objects(GameObject original, Transform parent, Dictionary<Object, Object> map, List<Component> copies)
		{
			bool rect = original.transform is RectTransform;
			GameObject go = rect ? new GameObject(original.name, typeof(RectTransform)) : new GameObject(original.name);
			go.tag = original.tag;
			go.mActiveSelf = original.mActiveSelf;
			original.transform.CopyTo(go.transform);
			if (parent != null)
				go.transform.SetParent(parent, false);
			map[original] = go;
			map[original.transform] = go.transform;
			foreach (Component component in original.mComponents)
			{
				if (component is Transform)
					continue;
				Component copy;
				if (component is MonoBehaviour)
				{
					copy = (Component)Activator.CreateInstance(component.GetType(), true);
					foreach (FieldInfo field in Fields(component.GetType()))
					{
						if (field.IsPublic && !field.IsDefined(typeof(NonSerializedAttribute), false) && !field.IsStatic)
							field.SetValue(copy, field.GetValue(component));
					}
				}
				else
					copy = (Component)MemberwiseCopy.Invoke(component, null);
				copy.OnCopied();
				go.Attach(copy);
				map[component] = copy;
				copies.Add(copy);
			}
			foreach (Transform child in original.transform.mChildren)
				Objects(child.gameObject, go.transform, map, copies);
			return go;
		}

		static readonly MethodInfo MemberwiseCopy = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		static void Remap(Component copy, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo field in Fields(copy.GetType()))
			{
				if (field.IsStatic)
					continue;
				object value = field.GetValue(copy);
				if (value is Object o && map.TryGetValue(o, out Object mapped))
					field.SetValue(copy, mapped);
				else if (value is Events.UnityEventBase e)
					field.SetValue(copy, e.CopyWith(map));
			}
		}

		static IEnumerable<FieldInfo> Fields(Type type)
		{
			for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return field;
			}
		}
	}
}
