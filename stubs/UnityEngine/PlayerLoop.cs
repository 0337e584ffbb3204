// Stand-in for the Unity engine: the player loop that the host drives one frame at a time, with
// Unity's order of Awake, Start, Update, coroutines, animation events, the end of the frame,
// destruction and scene loading, and the scene manager.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal static List<GameObject> mRoots = new List<GameObject>();
		internal static List<MonoBehaviour> mBehaviours = new List<MonoBehaviour>();
		internal static List<Coroutine> mCoroutines = new List<Coroutine>();
		internal static List<Animator> mAnimators = new List<Animator>();
		internal static List<GameObject> mDestroyQueue = new List<GameObject>();
		/// <summary>
		/// Above zero while a scene or a copy is being built: nothing wakes until it is whole.
		/// </summary>
		internal static int mLoading;
		internal static int mFrame;
		internal static double mTime;
		static Dictionary<(Type, string), MethodInfo> mMethods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>
		/// Set by Application.Quit; the host then ends its loop.
		/// </summary>
		public static bool quitRequested { get; internal set; }

		/// <summary>
		/// The root objects of the loaded scenes, in the order they were made.
		/// </summary>
		public static GameObject[] GetRootGameObjects()
		{
			return mRoots.FindAll(go => !go.mDestroyed).ToArray();
		}

		/// <summary>
		/// Runs one frame of Time.deltaTime: Start for behaviours that have not started, Update,
		/// the coroutines that are due, animators, WaitForEndOfFrame, then destruction and a
		/// requested scene load.
		/// </summary>
		public static void RunFrame()
		{
			for (int pass = 0; pass < 10; pass++)
			{
				bool started = false;
				foreach (MonoBehaviour mb in mBehaviours.ToArray())
				{
					if (mb.mAwoken && !mb.mStarted && !mb.mDestroyed && mb.isActiveAndEnabled)
					{
						mb.mStarted = true;
						started = true;
						Call(mb, "Start");
					}
				}
				if (!started)
					break;
			}
			foreach (MonoBehaviour mb in mBehaviours.ToArray())
			{
				if (mb.mStarted && !mb.mDestroyed && mb.isActiveAndEnabled)
					Call(mb, "Update");
			}
			ResumeCoroutines(false);
			foreach (Animator animator in mAnimators.ToArray())
				animator.Tick(Time.deltaTime);
			ResumeCoroutines(true);
			foreach (GameObject go in mDestroyQueue.ToArray())
				Remove(go);
			mDestroyQueue.Clear();
			mBehaviours.RemoveAll(mb => mb.mDestroyed);
			mAnimators.RemoveAll(a => a.mDestroyed);
			SceneManagement.SceneManager.LoadPending();
			mFrame++;
			mTime += Time.deltaTime;
		}

		/// <summary>
		/// Sends a message, such as OnApplicationPause or OnApplicationQuit, to every awake
		/// behaviour of an active object.
		/// </summary>
		public static void SendToAll(string message, params object[] args)
		{
			foreach (MonoBehaviour mb in mBehaviours.ToArray())
			{
				if (mb.mAwoken && !mb.mDestroyed && mb.gameObject.activeInHierarchy)
					Call(mb, message, args);
			}
		}

		static void ResumeCoroutines(bool endOfFrame)
		{
			foreach (Coroutine coroutine in mCoroutines.ToArray())
			{
				if (!coroutine.mDone && coroutine.Due(endOfFrame))
					coroutine.Step();
			}
			mCoroutines.RemoveAll(c => c.mDone);
		}

		internal static IEnumerable<GameObject> AllObjects()
		{
			foreach (GameObject root in GetRootGameObjects())
			{
				foreach (GameObject go in Tree(root))
					yield return go;
			}
		}

		internal static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.mChildren.ToArray())
			{
				foreach (GameObject descendant in Tree(child.gameObject))
					yield return descendant;
			}
		}

		/// <summary>
		/// Wakes the behaviours of an object that is now active, children before their parents,
		/// each only if its object is still active when its turn comes.
		/// </summary>
		internal static void Wake(GameObject go)
		{
			if (mLoading > 0 || go.isAsset || !go.activeInHierarchy)
				return;
			foreach (Transform child in go.transform.mChildren.ToArray())
				Wake(child.gameObject);
			foreach (Component component in go.mComponents.ToArray())
			{
				if (component is MonoBehaviour mb && !mb.mAwoken && go.activeInHierarchy)
					Awake(mb);
			}
		}

		internal static void Awake(MonoBehaviour mb)
		{
			mb.mAwoken = true;
			Call(mb, "Awake");
		}

		internal static void Deactivated(GameObject go)
		{
			foreach (GameObject descendant in Tree(go))
			{
				foreach (Component component in descendant.mComponents)
					component.OnDeactivated();
			}
		}

		static void Remove(GameObject go)
		{
			if (go.mDestroyed)
				return;
			if (go.transform.parent != null)
				go.transform.parent.mChildren.Remove(go.transform);
			mRoots.Remove(go);
			foreach (GameObject descendant in Tree(go))
			{
				foreach (Component component in descendant.mComponents)
				{
					component.OnDeactivated();
					component.mDestroyed = true;
				}
				descendant.mDestroyed = true;
			}
		}

		/// <summary>
		/// Ends the loaded scenes, but for objects kept by DontDestroyOnLoad.
		/// </summary>
		internal static void RemoveScene(List<GameObject> roots)
		{
			foreach (GameObject go in roots)
			{
				if (!go.mDontDestroy)
					Remove(go);
			}
		}

		/// <summary>
		/// Calls a method by name, public or not, declared on the behaviour's class or a base
		/// class; an exception is logged, as Unity does, and the frame goes on.
		/// </summary>
		internal static void Call(MonoBehaviour mb, string name, params object[] args)
		{
			MethodInfo method = Method(mb.GetType(), name);
			if (method == null)
				return;
			ParameterInfo[] parameters = method.GetParameters();
			object[] values = parameters.Length == 0 ? null : args;
			if (values != null && values.Length != parameters.Length)
				return;
			try
			{
				method.Invoke(mb, values);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException.ToString());
			}
		}

		internal static MethodInfo Method(Type type, string name)
		{
			if (mMethods.TryGetValue((type, name), out MethodInfo found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly), m => m.Name == name);
			mMethods[(type, name)] = found;
			return found;
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float mSeconds;

		public WaitForSeconds(float seconds)
		{
			mSeconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	/// <summary>
	/// A running routine: yield null waits for the next frame, WaitForSeconds for that much game
	/// time, WaitForEndOfFrame for the end of this frame, and a WWW until its request has ended.
	/// </summary>
	public sealed class Coroutine : YieldInstruction
	{
		MonoBehaviour mOwner;
		IEnumerator mRoutine;
		object mWait;
		int mFrame;
		double mResumeTime;
		internal bool mDone;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			mOwner = owner;
			mRoutine = routine;
		}

		internal bool Due(bool endOfFrame)
		{
			if (mWait is WaitForEndOfFrame)
				return endOfFrame;
			if (endOfFrame)
				return false;
			if (mWait is WaitForSeconds)
				return PlayerLoop.mTime >= mResumeTime;
			if (mWait is WWW www)
			{
				// Frames here run faster than real time, so the frame waits for the request.
				www.Wait();
				return true;
			}
			return PlayerLoop.mFrame > mFrame;
		}

		internal void Step()
		{
			bool more;
			try
			{
				more = mRoutine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogError(e.ToString());
				more = false;
			}
			if (!more || mDone)
			{
				mDone = true;
				mOwner.mCoroutines.Remove(this);
				return;
			}
			mWait = mRoutine.Current;
			mFrame = PlayerLoop.mFrame;
			if (mWait is WaitForSeconds seconds)
				mResumeTime = PlayerLoop.mTime + seconds.mSeconds - 1e-6;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		static Dictionary<string, Action> mScenes = new Dictionary<string, Action>();
		static string mPending;

		/// <summary>
		/// The host's part: the code that builds a scene's objects, by the scene's name.
		/// </summary>
		public static void RegisterScene(string sceneName, Action build)
		{
			mScenes[sceneName] = build;
		}

		/// <summary>
		/// The scene replaces the loaded ones at the end of the frame.
		/// </summary>
		public static void LoadScene(string sceneName)
		{
			if (!mScenes.ContainsKey(sceneName))
				throw new ArgumentException("Scene '" + sceneName + "' is not registered");
			mPending = sceneName;
		}

		/// <summary>
		/// The new scene is built before the old one ends, then its behaviours wake.
		/// </summary>
		internal static void LoadPending()
		{
			if (mPending == null)
				return;
			string sceneName = mPending;
			mPending = null;
			List<GameObject> old = new List<GameObject>(PlayerLoop.mRoots);
			PlayerLoop.mLoading++;
			mScenes[sceneName]();
			PlayerLoop.mLoading--;
			PlayerLoop.RemoveScene(old);
			foreach (GameObject root in PlayerLoop.GetRootGameObjects())
				PlayerLoop.Wake(root);
		}
	}
}
