// Stand-in for the Unity engine: Transform and RectTransform, the hierarchy and the placement of
// every object. A RectTransform's anchors and pivot sit at the middle of its parent and itself, so
// its anchored position is its local x and y.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal List<Transform> mChildren = new List<Transform>();
		Transform mParent;

		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return mParent; }
		}

		public Transform root
		{
			get { return mParent == null ? this : mParent.root; }
		}

		public int childCount { get { return mChildren.Count; } }

		public Vector3 position
		{
			get { return mParent == null ? localPosition : mParent.TransformPoint(localPosition); }
			set { localPosition = mParent == null ? value : mParent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return mParent == null ? localRotation : mParent.rotation * localRotation; }
			set { localRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
		}

		internal Vector3 lossyScale
		{
			get { return mParent == null ? localScale : Vector3.Scale(mParent.lossyScale, localScale); }
		}

		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void SetParent(Transform parent)
		{
			SetParent(parent, true);
		}

		/// <summary>
		/// With worldPositionStays the object keeps its place, turn and size in the world;
		/// otherwise it keeps its local values.
		/// </summary>
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			Vector3 worldPosition = position;
			Quaternion worldRotation = rotation;
			Vector3 worldScale = lossyScale;
			bool wasActive = gameObject.activeInHierarchy;
			if (mParent != null)
				mParent.mChildren.Remove(this);
			else
				PlayerLoop.mRoots.Remove(gameObject);
			mParent = parent;
			if (parent != null)
				parent.mChildren.Add(this);
			else
				PlayerLoop.mRoots.Add(gameObject);
			if (worldPositionStays)
			{
				position = worldPosition;
				rotation = worldRotation;
				Vector3 parentScale = parent == null ? Vector3.one : parent.lossyScale;
				localScale = new Vector3(worldScale.x / parentScale.x, worldScale.y / parentScale.y, worldScale.z / parentScale.z);
			}
			bool isActive = gameObject.activeInHierarchy;
			if (!wasActive && isActive)
				PlayerLoop.Wake(gameObject);
			else if (wasActive && !isActive)
				PlayerLoop.Deactivated(gameObject);
		}

		/// <summary>
		/// A child, active or not, by name or by a path of names separated by '/'.
		/// </summary>
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string step in name.Split('/'))
			{
				t = t.mChildren.Find(c => c.gameObject.name == step);
				if (t == null)
					return null;
			}
			return t;
		}

		public Transform FindChild(string name)
		{
			return Find(name);
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 p = localPosition + localRotation * Vector3.Scale(localScale, point);
			return mParent == null ? p : mParent.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 p = mParent == null ? point : mParent.InverseTransformPoint(point);
			p = Quaternion.Inverse(localRotation) * (p - localPosition);
			return new Vector3(p.x / localScale.x, p.y / localScale.y, p.z / localScale.z);
		}

		public Vector3 InverseTransformDirection(Vector3 direction)
		{
			return Quaternion.Inverse(rotation) * direction;
		}

		/// <summary>
		/// Turns around an axis of the object's own space.
		/// </summary>
		public void Rotate(Vector3 axis, float angle)
		{
			localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
		}

		public void Rotate(Vector3 eulers)
		{
			localRotation = localRotation * Quaternion.Euler(eulers);
		}

		/// <summary>
		/// Turns around a world axis through a world point, moving and turning the object.
		/// </summary>
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		/// <summary>
		/// Moves along the object's own axes.
		/// </summary>
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - position;
			if (direction.magnitude > 1e-5f)
				rotation = Quaternion.LookRotation(direction, Vector3.up);
		}

		public IEnumerator GetEnumerator()
		{
			return mChildren.ToArray().GetEnumerator();
		}

		internal virtual void CopyTo(Transform copy)
		{
			copy.localPosition = localPosition;
			copy.localRotation = localRotation;
			copy.localScale = localScale;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta = new Vector2(100f, 100f);

		public Vector2 anchoredPosition
		{
			get { return new Vector2(localPosition.x, localPosition.y); }
			set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}

		public Rect rect
		{
			get { return new Rect(-sizeDelta.x * 0.5f, -sizeDelta.y * 0.5f, sizeDelta.x, sizeDelta.y); }
		}

		internal override void CopyTo(Transform copy)
		{
			base.CopyTo(copy);
			((RectTransform)copy).sizeDelta = sizeDelta;
		}
	}
}
