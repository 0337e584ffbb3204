/*
 * Drives the workshop camera and the wall screen. Each frame the screen texture advances roughly
 * once per second. Without a press, the camera slowly orbits the pivot. During a drag that began
 * off the UI, horizontal movement orbits the camera and vertical movement shifts the pivot's
 * height, which is kept between 0.5 and 1.5. A release after little movement counts as a tap. If
 * its ray hits an object whose root is tagged Car, the start order panel opens with a random
 * destroyed service. mCanUse gates all input.
 */
using UnityEngine;
using UnityEngine.UI;

public class Workshop : MonoBehaviour
{
    public static Matrix4x4 mBaseCameraMatrix = Matrix4x4.identity;
	[System.NonSerialized]
	public GameObject mCamera;
	[System.NonSerialized]
	public GameObject mCameraPivot;
	[System.NonSerialized]
	public bool mCanUse = true;
    [System.NonSerialized]
    public Transform mToolsMarker;
    [System.NonSerialized]
    public Transform mVulcanizationMarker;

	/// <summary>
	/// Touch state is static, so every Workshop instance shares it and it keeps its values across
	/// scene loads.
	/// </summary>
	private static bool mTouch = false;
	private static float mRotating = 0f;
	private static float mRotatingSelect = 10f;
    private static Vector3 mPosition = Vector3.zero;
	private static float mSpeed = 10f;
    private static float mSpeedRotationX = 5f;
    private static float mSpeedRotationY = 0.25f;
    private static float mMoveUpMax = 1.5f;
    private static float mMoveDownMin = 0.5f;

	private Renderer mScreen;
    private RaycastHit mHit = new RaycastHit();

	private float mTime = 0f;
	private int mCount = 0;
    private float mFrequency = 1f;

	private void Awake()
	{
		Player.mWorkshop = this;
		
        mCamera = GameObject.Find("/Camera");
        mCameraPivot = GameObject.Find("/CameraPivot");
        Camera.main.transform.LookAt(mCameraPivot.transform.position);
        mScreen = GameObject.Find("W1_ScianaB1_Panel").GetComponent<Renderer>();
	}

    private void Update()
    {
        UpdateScreen();
        if (mTouch && mCanUse)
        {
            Vector3 position = GameInput.GetPosition();
            // Adds the absolute movement on both axes: drags of (4,3) and then (2,0) total 9,
            // still under the threshold of 10 for a tap.
            mRotating += Mathf.Abs(position.x - mPosition.x) + Mathf.Abs(position.y - mPosition.y);
            mCamera.transform.RotateAround(mCameraPivot.transform.position, Vector3.up, (position.x - mPosition.x) * Time.deltaTime * mSpeedRotationX);
            // Moving toward a smaller y shifts the pivot along its local down axis, and a larger y
            // shifts it up.
            mCameraPivot.transform.Translate(Vector3.down * (mPosition.y - position.y) * Time.deltaTime * mSpeedRotationY);
            if (mCameraPivot.transform.position.y < mMoveDownMin || mCameraPivot.transform.position.y > mMoveUpMax)
            {
                mCameraPivot.transform.position = new Vector3(mCameraPivot.transform.position.x, Mathf.Clamp(mCameraPivot.transform.position.y, mMoveDownMin, mMoveUpMax), mCameraPivot.transform.position.z);
            }
            mCamera.transform.LookAt(mCameraPivot.transform.position);
            mPosition = position;
        }
        else
        {
            mCamera.transform.RotateAround(mCameraPivot.transform.position, Vector3.down, Time.deltaTime * mSpeed);
        }

        // A drag starts only when none is active and the press is not over UI. The start position
        // is stored so the next frame's delta begins from it.
        if(!mTouch && GameInput.GetDown() && !GameInput.GetOverUI() && mCanUse)
        {
            mTouch = true;
            mRotating = 0f;
            mPosition = GameInput.GetPosition();
        }
        else if (mTouch && GameInput.GetUp() && mCanUse)
        {
            mTouch = false;
            // Only near-still presses count as taps, and the ray uses mPosition, the last position
            // seen during the drag.
            if (mRotating < mRotatingSelect)
            {
                if(Physics.Raycast(Camera.main.ScreenPointToRay(mPosition), out mHit))
                {
                    if (mHit.collider != null && mHit.transform.root.CompareTag("Car"))
                    {
                        ServiceData service = (Tutorial.mActive) ? Player.mNorrotoGame.GetRandomDestroyedTutorial() : Player.mNorrotoGame.GetRandomDestroyed();
                        Interface.mPanelStartOrder.Set(service);
                        Interface.mPanelStartOrder.Show();
                        
                        if (Tutorial.mActive)
                        {
                            Tutorial.SetNext("SelectCar");
                        }
                    }
                }
            }
        }
    }

	private void UpdateScreen()
	{
		mTime += Time.deltaTime;
		if (mTime > mFrequency)
		{
			// The index wraps before use, so with three textures the order runs 0, 1, 2, 0,
			// changing each time more than a second has passed.
			if (mCount >= Content.mWorkshopScreen.Length)
			{
				mCount = 0;
			}
			mScreen.material.mainTexture = Content.mWorkshopScreen[mCount];
			mTime = 0.0f;
			mCount += 1;
		}
	}
}
