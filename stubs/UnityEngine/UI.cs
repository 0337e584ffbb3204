// Stand-in for the Unity engine: UI components, their events, and the event system that tells
// whether a touch is over the UI (as the host says, since nothing is drawn).
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	/// <summary>
	/// An event with the calls a scene wires to it: a target, a method by name and an optional
	/// fixed argument. A copy of a prefab points its calls at the copied targets.
	/// </summary>
	public abstract class UnityEventBase
	{
		List<(Object target, string method, object argument)> mCalls = new List<(Object, string, object)>();

		/// <summary>
		/// The host's part, as the scene's wiring.
		/// </summary>
		public void AddPersistentListener(Object target, string methodName, object argument = null)
		{
			mCalls.Add((target, methodName, argument));
		}

		/// <summary>
		/// A method that takes one parameter gets the fixed argument, or else the event's value.
		/// </summary>
		protected void Send(object value)
		{
			foreach ((Object target, string method, object argument) in mCalls.ToArray())
			{
				if (!target)
					continue;
				MethodInfo info = PlayerLoop.Method(target.GetType(), method);
				object[] args = info.GetParameters().Length == 0 ? null : new object[] { argument ?? value };
				try
				{
					info.Invoke(target, args);
				}
				catch (TargetInvocationException e)
				{
					Debug.LogError(e.InnerException.ToString());
				}
			}
		}

		internal UnityEventBase CopyWith(Dictionary<Object, Object> map)
		{
			UnityEventBase copy = (UnityEventBase)MemberwiseClone();
			copy.mCalls = mCalls.ConvertAll(c => (c.target != null && map.TryGetValue(c.target, out Object t) ? t : c.target, c.method, c.argument));
			return copy;
		}
	}

	public class UnityEvent : UnityEventBase
	{
		public void Invoke()
		{
			Send(null);
		}
	}

	public class UnityEvent<T0> : UnityEventBase
	{
		public void Invoke(T0 arg0)
		{
			Send(arg0);
		}
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;

		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}

	public class Text : Graphic
	{
		public string text = string.Empty;
	}

	public class Image : Graphic
	{
		public Sprite sprite;

		/// <summary>
		/// The size of the sprite in pixels.
		/// </summary>
		public void SetNativeSize()
		{
			if (sprite != null)
				rectTransform.sizeDelta = sprite.rect.size;
		}
	}

	public class Selectable : Behaviour
	{
		public bool interactable = true;
		public Graphic targetGraphic;

		public Image image
		{
			get { return targetGraphic as Image; }
		}

		/// <summary>
		/// The graphic of the same object is the target, as the editor sets it up.
		/// </summary>
		internal override void OnAdded()
		{
			targetGraphic = GetComponent<Graphic>();
		}
	}

	public class Button : Selectable
	{
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent : UnityEvent
		{
		}
	}

	public class InputField : Selectable
	{
		string mText = string.Empty;

		public OnChangeEvent onValueChanged = new OnChangeEvent();

		/// <summary>
		/// A change of the text sends onValueChanged.
		/// </summary>
		public string text
		{
			get { return mText; }
			set
			{
				value = value ?? string.Empty;
				if (value == mText)
					return;
				mText = value;
				onValueChanged.Invoke(value);
			}
		}

		public class OnChangeEvent : UnityEvent<string>
		{
		}
	}

	public class Slider : Selectable
	{
		float mValue;

		public SliderEvent onValueChanged = new SliderEvent();

		/// <summary>
		/// Kept within 0..1; a change sends onValueChanged.
		/// </summary>
		public float value
		{
			get { return mValue; }
			set
			{
				value = Mathf.Clamp01(value);
				if (value == mValue)
					return;
				mValue = value;
				onValueChanged.Invoke(value);
			}
		}

		public class SliderEvent : UnityEvent<float>
		{
		}
	}

	public class ScrollRect : Behaviour
	{
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour
	{
		HashSet<int> mOverUI = new HashSet<int>();

		public static EventSystem current { get; private set; }

		/// <summary>
		/// The host's part: whether that pointer (a finger id) is over a UI object now.
		/// </summary>
		public void SetPointerOverGameObject(int pointerId, bool over)
		{
			if (over)
				mOverUI.Add(pointerId);
			else
				mOverUI.Remove(pointerId);
		}

		public bool IsPointerOverGameObject()
		{
			return IsPointerOverGameObject(-1);
		}

		public bool IsPointerOverGameObject(int pointerId)
		{
			return mOverUI.Contains(pointerId);
		}

		internal override void OnAdded()
		{
			current = this;
		}
	}

	public class EventTrigger : Behaviour
	{
	}
}
