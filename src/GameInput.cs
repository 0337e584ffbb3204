/*
 * Merges mouse input and the first touch into one pointer interface, so callers need not know
 * which device is in use. IsTouch picks the source by platform alone: the two editors use the
 * mouse and every other platform reads touches. Zoom writes its result into the static fields
 * mZoom and mZoomPosition, which callers read after it returns true. On the mouse path
 * IsDeltaPosition keeps the last position between calls, so it compares against its own previous
 * call rather than the previous frame.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class GameInput
{
	/// <summary>
	/// Mouse position recorded by the previous IsDeltaPosition call; only that method reads or
	/// writes it.
	/// </summary>
	public static Vector3 mLastPosition = Vector3.zero;
	/// <summary>
	/// Set by Zoom: on touch it is the change in finger spacing in pixels, on mouse the scroll-axis
	/// value.
	/// </summary>
	public static float mZoom = 0f;
	public static Vector3 mZoomPosition = Vector3.zero;

	/// <summary>
	/// Coordinate changes at or below this count as no movement.
	/// </summary>
	static float FLOATZERO = 0.001f;

	public static Vector3 GetPosition()
	{
		if(IsTouch())
			return Input.touchCount > 0 ? (Vector3)Input.GetTouch(0).position : Vector3.zero;
		return Input.mousePosition;
	}

	public static Vector3 GetWorldPosition()
	{
		Vector2 pos = Vector2.zero;

		if(IsTouch())
			pos = Input.touchCount > 0 ? Input.GetTouch(0).position : Vector2.zero;
		else
			pos = Input.mousePosition;
		
		// The camera's world z is passed as the depth value for the conversion.
		return Camera.main.ScreenToWorldPoint(new Vector3 (pos.x, pos.y, Camera.main.transform.position.z));
	}
	
	public static bool IsDown()
	{
		if (IsTouch())
			return (Input.touchCount > 0 && (Input.GetTouch(0).phase == TouchPhase.Stationary ||
			                                 Input.GetTouch(0).phase == TouchPhase.Moved)) ? true : false;
		return Input.GetMouseButton(0);
	}
	
	public static bool GetDown()
	{
		if (IsTouch())
			return (Input.touchCount > 0 && (Input.GetTouch(0).phase == TouchPhase.Began)) ? true : false;
		return Input.GetMouseButtonDown(0);
	}
	
	public static bool GetUp()
	{
		if (IsTouch())
		{
			// Once no touches remain, the pointer counts as released.
			if (Input.touchCount == 0)
				return true;
			Touch t = Input.GetTouch(0);
			return (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) ? true : false;
		}
		return Input.GetMouseButtonUp(0);
	}
	
	public static bool GetOverUI()
	{
		if (IsTouch())
		{
			if (Input.touchCount == 0)
				return false;
			Touch t = Input.GetTouch(0);
			return (t.phase != TouchPhase.Canceled && EventSystem.current.IsPointerOverGameObject(t.fingerId)) ? true : false;
		}
		return EventSystem.current.IsPointerOverGameObject();
	}

	public static bool IsDeltaPosition()
	{
		if (IsTouch())
		{
			Touch t = Input.GetTouch(0);
			return (Mathf.Abs(t.deltaPosition.x) > FLOATZERO || Mathf.Abs(t.deltaPosition.y) > FLOATZERO) ? true : false;
		}
		// Mouse movement is measured against the position stored at the last call, which is then
		// overwritten, so a second call in the same frame returns false.
		bool b = (Mathf.Abs(mLastPosition.x - Input.mousePosition.x) > FLOATZERO || 
		          Mathf.Abs(mLastPosition.y - Input.mousePosition.y) > FLOATZERO) ? true : false;
		mLastPosition = Input.mousePosition;
		return b;
	}

	public static Vector3 GetDragPosition(Transform objToDrag)
	{
		// Only the object's screen depth is kept, so the returned point lies at the object's
		// distance from the camera.
		Vector3 screenSpace = Camera.main.WorldToScreenPoint(objToDrag.position);

		if (IsTouch())
		{
			Touch touch = Input.GetTouch(0);
			Vector3 curScreenPoint = new Vector3(touch.position.x, touch.position.y, screenSpace.z);
			return Camera.main.ScreenToWorldPoint(curScreenPoint);
		}
		return Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z));
	}
	
	public static bool Zoom()
	{
		if (IsTouch())
		{
			if (Input.touchCount == 2)
			{
				Touch t0 = Input.GetTouch(0);
				Touch t1 = Input.GetTouch(1);
				// The distance between the fingers one frame earlier, found by removing each
				// touch's delta. Fingers 100 px apart last frame and 120 px now give mZoom = 20,
				// positive when spreading.
				float prev = (t0.position - t0.deltaPosition - (t1.position - t1.deltaPosition)).magnitude;
				float pres = (t0.position - t1.position).magnitude;
				
				mZoom = -(prev - pres);
				mZoomPosition = Camera.main.ScreenToWorldPoint((t0.position + t1.position) / 2f);

				return true;
			}
		}
		else
		{
			mZoom = Input.GetAxis("ScrollWheel");
			mZoomPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

			if (IsWindowsStore())
				mZoom *= 100f;

			// On mouse a zero scroll reports no zoom; on touch any frame with exactly two fingers
			// returns true.
			if (mZoom != 0f)
				return true;
		}
		return false;
	}
	
	static bool IsTouch()
	{
		if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor)
			return false;
		return true;
	}
	
	static bool IsWindowsStore()
	{
		return false;
	}
}
