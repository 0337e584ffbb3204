/*
 * Runs the take-apart and reassemble view of a body model. Set creates a NorrotoUnit for each body
 * child that has NorrotoData and links their child and parent lists; Show moves the workshop
 * camera onto a pivot and starts the timer; Hide restores it. Each frame Update handles zoom,
 * drag-to-rotate, and tap-to-select by raycast, and recentres the body on the selected unit.
 * Detaching continues until no unit is attached, which starts the attaching phase; once every unit
 * is attached again the end panel appears and the timer stops.
 */
using UnityEngine;
using System.Collections.Generic;

public class NorrotoGame : MonoBehaviour
{
	public static NorrotoUnit mSelected = null;
	public static List<NorrotoUnit> mUnits = new List<NorrotoUnit>();

	[System.NonSerialized]
	public float mTime;
	[System.NonSerialized]
	public bool mAttaching;
	
	/// <summary>
	/// Cleared when reassembly completes, which freezes mTime.
	/// </summary>
	bool mTiming;
	Transform mCameraPivot;
	Vector3 mCameraBackPos = Vector3.zero;
	Quaternion mCameraBackRot = Quaternion.identity;
	bool mTouch;
	/// <summary>
	/// Pointer travel in pixels since the press; a release below mRotatingSelect counts as a tap,
	/// not a drag.
	/// </summary>
	float mRotating;
	float mRotatingSelect = 10f;
	Vector3 mPosition = Vector3.zero;
	float mSpeedRotation = 8f;
	/// <summary>
	/// Camera distance along mZoomDirection, kept between the min and max below.
	/// </summary>
	float mCameraDistance = 2f;
	float mCameraDistanceMin = 0.5f;
	float mCameraDistanceMax = 3f;
	Vector3 mZoomDirection = Vector2.zero;
	GameObject mBody;
	RaycastHit mHit;
	/// <summary>
	/// Lerp factor for centring on the selected unit; reset to 0 on selection and grows until it
	/// reaches 1.
	/// </summary>
	float mSelectedCenterTime;
	
	void Awake()
	{
		Player.mNorrotoGame = this;
		mCameraPivot = transform.Find("CameraPivot");
		mBody = transform.Find("Body").gameObject;
		gameObject.SetActive(false);
	}

	public void Set()
	{
		mUnits.Clear();
		foreach (Transform t in mBody.transform)
		{
			// Only children whose name has matching NorrotoData become units.
			NorrotoData data = NorrotoData.Get(t.name);
			if (data != null)
			{
				if (t.GetComponent<NorrotoUnit>() == null)
				{
					t.gameObject.AddComponent<NorrotoUnit>();
					NorrotoUnit unit = t.GetComponent<NorrotoUnit>();
					mUnits.Add(unit);
					unit.Set(data);
				}
				else return;
			}
		}
		// set child
		foreach(NorrotoUnit mu in mUnits)
		{
			// Child names from each unit's data are resolved to units; any null entry is logged in
			// the parents pass below, which builds the reverse links.
			NorrotoUnit original = mu.GetNorrotoUnit(mu.mData.mName);
			if (original.mData.mChild != null && original.mData.mChild.Length > 0)
			{
				for(int i = 0; i < original.mData.mChild.Length; i ++)
					mu.mChild.Add(mu.GetNorrotoUnit(original.mData.mChild[i]));
			}
		}
		// set parents
		foreach(NorrotoUnit mu in mUnits)
		{
			foreach(NorrotoUnit m in mu.mChild)
			{
				if(m!=null)
					m.mParents.Add(mu);
				else
					Debug.Log("Child is null in unit: "+mu.name);
			}
		}
    }

	public void Show()
	{
		mTime = 0f;
		mAttaching = false;
		mTiming = true;
        Interface.mPanelTop.ShowTimer();
		mBody.transform.localRotation = Quaternion.Euler(Vector3.zero);
		mBody.transform.localPosition = Vector3.zero;
		transform.rotation = Quaternion.Euler(Vector3.zero);
		Player.mWorkshop.gameObject.SetActive(false);
		// The workshop camera pose is saved so Hide can put it back.
		mCameraBackPos = Player.mWorkshop.mCamera.transform.position;
		mCameraBackRot = Player.mWorkshop.mCamera.transform.rotation;
		Player.mWorkshop.mCamera.transform.position = mCameraPivot.position;
		Player.mWorkshop.mCamera.transform.rotation = mCameraPivot.rotation;
		// Computed after the camera moves to the pivot, so it points from the new camera spot to
		// the body.
		mZoomDirection = (mBody.transform.position - Camera.main.transform.position).normalized;
		gameObject.SetActive(true);
		// The tutorial uses its own fixed set of destroyed screws.
		if (!Tutorial.mActive)
			Player.mNorrotoScrew.SetDestroyedScrews();
		else
			Player.mNorrotoScrew.SetDestroyedTutorialScrews();
		Interface.SetTextDown(TranslateState.none, true);
		Interface.mPanelRightSingle.Show();
		Interface.mPanelDetached.Reset();
	}

	public void Hide()
	{
		foreach (NorrotoUnit mu in mUnits)
			mu.Reset();
		Player.mWorkshop.gameObject.SetActive(true);
		Player.mWorkshop.enabled = true;
		Player.mWorkshop.mCamera.transform.position = mCameraBackPos;
		Player.mWorkshop.mCamera.transform.rotation = mCameraBackRot;
		gameObject.SetActive(false);
        Interface.mPanelTop.HideTimer();
		Interface.mPanelLeft.HideSilent();
		Interface.mPanelLeftRepair.HideSilent();
		Interface.mPanelRightSingle.HideSilent();
		Interface.SetTextDown(TranslateState.none, true);
	}
	
	public void UpdateTime()
	{
		// The timer pauses while the tutorial or options panel is open.
		if (!mTiming || Interface.mPanelTutorial.gameObject.activeInHierarchy || Interface.mPanelOptions.gameObject.activeInHierarchy)
			return;
		mTime += Time.deltaTime;
		Interface.mPanelTop.UpdateNorrotoTime();
	}

	void Update()
	{
		// The growing lerp factor slides the body so the selected unit moves toward the centre
		// over about a second; it pauses while that unit is detaching or attaching.
		if (mSelectedCenterTime < 1f && mSelected != null && !mSelected.mDetachingAttaching)
		{
			mSelectedCenterTime += Time.deltaTime;
			mBody.transform.localPosition = Vector3.Lerp(mBody.transform.localPosition,  -mSelected.transform.localPosition, mSelectedCenterTime);
		}
		if (Interface.mActive)
		{
			// A press already in progress is dropped, so it is not resumed as a drag after the UI
			// closes.
			mTouch = false;
			return;
		}
		if (GameInput.Zoom())
		{
			// A 20 px pinch on mobile moves the camera 0.2 closer; on desktop, scroll is scaled by
			// frame time.
			float mIncreaseDistance = Application.isMobilePlatform ? GameInput.mZoom * 0.01f : GameInput.mZoom * Time.deltaTime * 100f;
			mCameraDistance -= mIncreaseDistance;
			mCameraDistance = Mathf.Clamp(mCameraDistance, mCameraDistanceMin, mCameraDistanceMax);
			Camera.main.transform.position = new Vector3(transform.position.x, transform.position.y, 0) - mZoomDirection * mCameraDistance;
			mTouch = false;
		}
		else
		{
			// A press over UI is ignored unless the pointer has already travelled far enough to
			// count as a drag.
			if (GameInput.GetOverUI() && mRotating < mRotatingSelect)
			{
				mTouch = false;
				return;
			}
			if (mTouch)
			{
				Vector3 p = GameInput.GetPosition();
				mRotating += Mathf.Abs(p.x - mPosition.x) + Mathf.Abs(p.y - mPosition.y);
				// Vertical motion rolls the body around the world forward axis, turned into body
				// space because Rotate works in local space; horizontal motion turns the whole
				// object around world up.
				mBody.transform.Rotate(mBody.transform.InverseTransformDirection(Vector3.forward), (p.y - mPosition.y) * Time.deltaTime * mSpeedRotation);
				transform.Rotate(Vector3.up, -(p.x - mPosition.x) * Time.deltaTime * mSpeedRotation);
				mPosition = p;
			}
			if (!mTouch && GameInput.GetDown())
			{
				mTouch = true;
				mRotating = 0f;
				mPosition = GameInput.GetPosition();
			}
			else if (mTouch && GameInput.GetUp())
			{
				mTouch = false;
				// A short release casts from the last tracked position; hitting a unit's collider
				// selects its parent unit, and hitting anything else deselects.
				if (mRotating < mRotatingSelect && Physics.Raycast(Camera.main.ScreenPointToRay(mPosition), out mHit))
				{
					if (mHit.collider != null && mHit.collider.transform.parent.GetComponent<NorrotoUnit>())
					{
						Select(mHit.collider.transform.parent.GetComponent<NorrotoUnit>());
						mSelectedCenterTime = 0;
					}
					else if (mSelected != null)
						Deselect();
				}
			}
		}
	}

	void Select(NorrotoUnit unit)
	{
		if (mSelected != null)
			Deselect();
		mSelected = unit;
		mSelected.Select();
	}

	void Deselect()
	{
		if (mSelected == null)
			return;
		mSelected.Deselect();
	}

	public void Detach()
	{
		if (mSelected == null)
			return;
		mSelected.Detach();
		// Once no unit remains attached, every unit's screw requirement is reloaded from its data
		// and the attaching phase begins.
		if (DetachFinished())
		{
			foreach (NorrotoUnit mu in mUnits)
				mu.mNeedScrew = mu.mData.mScrew;
			mAttaching = true;
			Interface.mPanelDetached.Show();
		}
	}

	public void Attach(NorrotoUnit unit)
	{
		unit.Attach();
		if (AttachFinished())
		{
			Interface.mPanelEnd.Show();
			mTiming = false;
			if (Tutorial.mActive)
				Tutorial.SetNext("Complete");
		}
	}

	/// <summary>
	/// With no units, this and AttachFinished both return true.
	/// </summary>
	bool DetachFinished()
	{
		foreach (NorrotoUnit mu in mUnits)
		{
			if (mu.mAttached)
				return false;
		}
		return true;
	}

	bool AttachFinished()
	{
		foreach(NorrotoUnit mu in mUnits)
		{
			if (!mu.mAttached)
				return false;
		}
		return true;
	}

	/// <summary>
	/// Only the first unit whose name matches the random service is marked; if none match, the data
	/// is still returned with no unit marked.
	/// </summary>
	public ServiceData GetRandomDestroyed()
	{
		ServiceData data = ServiceData.GetRandom();
		foreach(NorrotoUnit unit in mUnits)
		{
			if (unit.mData.mName == data.mName)
			{
				unit.mDestroyed = true;
				break;
			}
		}
		return data;
	}
	
	public ServiceData GetRandomDestroyedTutorial()
	{
		ServiceData data = ServiceData.GetService("CM_K_AmortyzatorPrzodA");
		foreach(NorrotoUnit unit in mUnits)
		{
			if (unit.mData.mName == data.mName)
			{
				unit.mDestroyed = true;
				break;
			}
		}
		return data;
	}
	
	public bool CheckNewScore()
	{
		// Lower time is better and a score of 0 means none recorded: a stored 95.2 is replaced by
		// 80.5.
		if (Player.mScore == 0 || Player.mNorrotoGame.mTime < Player.mScore)
		{
			Player.mScore = Player.mNorrotoGame.mTime;
			return true;
		}
		return false;
	}
}
