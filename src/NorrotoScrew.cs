/*
 * Runs a top-down close-up in which the screws of one part are worked through before that part is
 * detached or attached. Awake registers the component in Player.mNorrotoScrew, collects the unit
 * objects under "Units" and every Screw directly under them, then hides everything. Show activates
 * the unit matching the part, queues its screws and points the camera down. SetNextScrew then
 * takes screws one at a time into mScrew, and when the queue is empty it calls Done, which
 * restores the camera and hands control back to Player.mNorrotoGame. Meanwhile Update makes the
 * camera and spray follow mScrew and handles dragging the spray.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NorrotoScrew : MonoBehaviour
{
    /// <summary>
    /// Screws still to handle in the current Show. SetNextScrew takes them from the front.
    /// </summary>
    [NonSerialized] public List<Screw> mScrews = new List<Screw>();
    /// <summary>
    /// While this is false, Update returns at once, which freezes the camera, the spray and input.
    /// </summary>
    [NonSerialized] public bool mCanUse = true;
    [NonSerialized] public bool mSprayDrag;

    private List<Screw> mDestroyedScrews = new List<Screw>();
    private List<GameObject> mUnits = new List<GameObject>();
    private Transform mUnitTransform;
    private Transform mUnit;
    private Transform mSpray;
    private Screw mScrew;
    private float mAddPosition;
    private NorrotoUnit mNorrotoUnit;
    private bool mScrewing = true;
    private MeshRenderer mTip;
    private ParticleSystem mParticle;
    /// <summary>
    /// Camera pose saved by Show and put back by Done.
    /// </summary>
    private Vector3 mCameraPosition = Vector3.zero;
    private Quaternion mCameraRotation = Quaternion.identity;
    private RaycastHit mHit;

    void Awake()
    {
        Player.mNorrotoScrew = this;

        mUnitTransform = this.transform.Find("Units");
        mSpray = this.transform.Find("Spray");

        mTip = mSpray.Find("Rurka").GetComponent<MeshRenderer>();
        mParticle = mSpray.Find("Smoke").GetComponent<ParticleSystem>();
        mParticle.Stop();

        foreach (Transform unit in mUnitTransform)
        {
            mUnits.Add(unit.gameObject);
            foreach (Transform item in unit.transform)
            {
                Screw s = item.GetComponent<Screw>();
                if (s != null)
                {
                    mDestroyedScrews.Add(s);
                }
            }
            unit.gameObject.SetActive(false);
        }
        // Deactivating the object stops Update until Show turns it back on.
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Clears every destroyed flag, then draws random indices (the upper bound is exclusive) until
    /// four distinct screws are flagged. Picks that land on an already flagged screw don't count,
    /// so the list needs at least four screws for the loop to end.
    /// </summary>
    public void SetDestroyedScrews()
    {
        foreach (Screw screw in mDestroyedScrews)
        {
            screw.mDestroyed = false;
        }
        int i = 0;
        while (i < 4)
        {
            Screw screw = mDestroyedScrews[UnityEngine.Random.Range(0, mDestroyedScrews.Count)];
            if (!screw.mDestroyed)
            {
                screw.mDestroyed = true;
                screw.Set(true);
                i++;
            }
        }
    }

    /// <summary>
    /// Flags the screws at positions 1 and 4 in Awake order. It neither clears other flags nor
    /// calls Set.
    /// </summary>
    public void SetDestroyedTutorialScrews()
    {
        mDestroyedScrews[1].mDestroyed = true;
        mDestroyedScrews[4].mDestroyed = true;
    }

    public void Show(NorrotoUnit unit, bool screwing)
    {
        mNorrotoUnit = unit;
        mScrewing = screwing;

        Player.mNorrotoGame.gameObject.SetActive(false);
        Level.SetCamera(true,0.1f);

        // Only the unit whose GameObject name equals the part's data name is shown, and mUnit
        // becomes its transform.
        foreach (GameObject item in mUnits)
        {
            if (item.name == unit.mData.mName)
            {
                item.SetActive(true);
                mUnit = item.transform;
            }
            else
            {
                item.SetActive(false);
            }
        }
        mScrews.Clear();
        foreach (Transform item in mUnit)
        {
            Screw s = item.GetComponent<Screw>();
            if (s == null)
            {
                continue;
            }
            // Each screw starts in the chosen mode but locked. SetNextScrew unlocks only the
            // current one.
            s.Set(screwing);
            s.SetCanUse(false);
            mScrews.Add(s);
        }

        mParticle.gameObject.SetActive(false);
        this.gameObject.SetActive(true);
        // This must run before the next lines, because they read mScrew to place the spray and the
        // camera.
        SetNextScrew();

        mSpray.transform.position = mScrew.transform.position + new Vector3(0.15f, 0.05f, 0);

        mCameraPosition = Camera.main.transform.position;
        Camera.main.transform.position = new Vector3(mScrew.transform.position.x + mAddPosition, 1, mScrew.transform.position.z);
        mCameraRotation = Camera.main.transform.rotation;
        Camera.main.transform.rotation = Quaternion.Euler(90, 0, 0);

        Interface.mPanelLeft.HideSilent();
        Interface.mPanelLeftRepair.Show();
        Interface.SetTextDown(TranslateState.none, true);

        if (Tutorial.mActive) Tutorial.SetNext("GameStart");
    }

    public void SetNextScrew()
    {
        if (mScrews.Count == 0)
        {
            Done();
            return;
        }

        mScrew = mScrews[0];
        mScrews.RemoveAt(0);
        mScrew.Set(mScrewing);
        mScrew.SetCanUse(true);
        mSpray.gameObject.SetActive(mScrew.mDestroyed);
        if(Tutorial.mActive==true && mScrew.mDestroyed==true)Tutorial.SetNext("RedScrew");
    }

    void Update()
    {
        if (mCanUse == false)
        {
            return;
        }
        if (mScrew != null)
        {
            // Lerp with factor deltaTime times 10 closes a share of the gap each frame, about a
            // sixth at 60 frames per second. This gives an eased follow while keeping the camera
            // height.
            Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(mScrew.transform.position.x + mAddPosition, Camera.main.transform.position.y, mScrew.transform.position.z), Time.deltaTime * 10);
            if (mSprayDrag == false)
            {
                mSpray.transform.position = Vector3.Lerp(mSpray.transform.position, mScrew.transform.position + new Vector3(0.09f, 0.05f, 0), Time.deltaTime * 10);
            }
        }

        if(GameInput.GetDown())
        {
            Physics.Raycast(Camera.main.ScreenPointToRay(GameInput.GetPosition()),out mHit);
            // A miss leaves no collider on mHit. A drag starts only when the hit collider is a
            // direct child of the spray.
            if (mHit.collider != null && mHit.collider.transform.parent == mSpray)
            {
                mSprayDrag = true;
            }
        }
        else if (mSprayDrag == true && GameInput.IsDown() == true)
        {
            if (GameInput.IsDeltaPosition() == true)
            {
                // Only x and z follow the pointer. The height comes from the spray's local y.
                mSpray.position = new Vector3(GameInput.GetDragPosition(mSpray).x, mSpray.localPosition.y, GameInput.GetDragPosition(mSpray).z);
            }
            // This runs on every held frame, so holding still over a screw keeps cleaning it.
            Clean();
        }
        else if (GameInput.GetUp())
        {
            mSprayDrag = false;
            mParticle.gameObject.SetActive(false);
            Audio.Stop();
        }
    }

    void Clean()
    {
        Bounds b = mScrew.mCollider.bounds;
        // Tests the lowest corner of the tip's bounds, shifted 0.02 along -x, against the screw
        // collider's bounds. Inside means cleaning, with smoke and sound, and outside stops both.
        if (b.Contains(mTip.bounds.min + new Vector3(-0.02f, 0, 0)) == true)
        {
            mScrew.Clean();
            mParticle.gameObject.SetActive(true);
            Audio.Play(SoundType.Spray);
        }
        else
        {
            mParticle.gameObject.SetActive(false);
            Audio.Stop();
        }
    }

    public void Done()
    {
        this.gameObject.SetActive(false);
        Player.mNorrotoGame.gameObject.SetActive(true);
        // mScrewing true means the screws were removed, so the game detaches. Otherwise it
        // attaches the remembered part.
        if (mScrewing == true)
        {
            Player.mNorrotoGame.Detach();
        }
        else
        {
            Player.mNorrotoGame.Attach(mNorrotoUnit);
        }
        Camera.main.transform.position = mCameraPosition;
        Camera.main.transform.rotation = mCameraRotation;
        Level.SetCamera(false,0);

        Interface.mPanelLeftRepair.HideSilent();
        mNorrotoUnit = null;

        if (Tutorial.mActive) Tutorial.SetNext("EndUnscrew");
    }

    /// <summary>
    /// Closes the view like Done, but it skips Detach or Attach, the camera pose restore and the
    /// tutorial step.
    /// </summary>
    public void Hide()
    {
        this.gameObject.SetActive(false);
        Player.mNorrotoGame.gameObject.SetActive(true);
        Level.SetCamera(false,0);

        Interface.mPanelLeftRepair.HideSilent();
        mNorrotoUnit = null;
    }
}
