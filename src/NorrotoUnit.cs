/*
 * Drives one removable part: its data binding, its place in a parent/child graph, its highlight
 * colours and its detach/attach motion. Set binds a NorrotoData entry and fixes the attached and
 * detached local positions. Through mChild and mParents, a part can be detached only once no child
 * is attached, and attached only while every parent is attached. Detach and Attach first route
 * parts that need screws through Player.mNorrotoScrew. Otherwise Detach starts the timed slide
 * that Update runs, and Attach snaps the part back. Parts share Content.mMaterialDetachAttach,
 * whose colour Update animates, and the static NorrotoGame.mUnits and mSelected.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NorrotoUnit : MonoBehaviour
{
    [NonSerialized] public NorrotoData mData;
    public List<NorrotoUnit> mChild = new List<NorrotoUnit>();
    public List<NorrotoUnit> mParents = new List<NorrotoUnit>();
    [NonSerialized] public bool mAttached = true;
    [NonSerialized] public bool mDetachingAttaching;
    [NonSerialized] public bool mCanBeDetached;
    [NonSerialized] public bool mNeedScrew;
    [NonSerialized] public bool mDestroyed;

    /// <summary>
    /// Parallel lists: mMaterial[i] is the original material of mRenderer[i], and
    /// SetMaterial("Base") restores it.
    /// </summary>
    private List<Renderer> mRenderer = new List<Renderer>();
    private List<Material> mMaterial = new List<Material>();
    private Collider mCollider;
    private Vector3 mDetachedPosition = Vector3.zero;
    private Vector3 mPosition = Vector3.zero;
    private Vector3 mPositionFrom = Vector3.zero;
    private Vector3 mPositionTo = Vector3.zero;
    private Color mColorFrom = Color.clear;
    private Color mColorTo = Color.clear;
    private bool mCanBeAttached;
    private bool mSelected;
    private float mColorTime;
    /// <summary>
    /// Slide length in seconds. Update adds deltaTime divided by this to mDetachTime, so a slide
    /// takes about 45 frames at 60 frames per second.
    /// </summary>
    private static float mDetachDuration = 0.75f;
    private float mDetachTime;
    public static Color mColorRedLighter = new Color(1, 100f / 255, 100f / 255, 1);
    public static Color mColorRedDarker = new Color(200f / 255, 0, 0, 1);
    public static Color mColorGreenLighter = new Color(100f / 255, 1, 50f / 255, 1);
    public static Color mColorGreenDarker = new Color(50f / 255, 200f / 255, 0, 1);
    private bool mToDark;

    void Awake()
    {
        // The root object must have a Renderer. After it, only direct children are scanned.
        // Reading material gives each renderer its own instance, which is what Base later
        // restores.
        mRenderer.Add(GetComponent<Renderer>());
        mMaterial.Add(GetComponent<Renderer>().material);
        foreach (Transform item in transform)
        {
            if (item.GetComponent<Renderer>())
            {
                mRenderer.Add(item.GetComponent<Renderer>());
                mMaterial.Add(item.GetComponent<Renderer>().material);
            }
        }
    }

    public void Set(NorrotoData data)
    {
        // Expects a child named "Kolizja" holding the collider that SetCollider toggles.
        mCollider = transform.Find("Kolizja").GetComponent<Collider>();
        mData = data;
        SetMaterial("Base");
        mNeedScrew = data.mScrew;
        SetCollider(true);

        // Offsets by 0.05 along the part's axis named in the data. For example, "-X" with
        // transform.right (1,0,0) and localPosition (0,0,0) gives (-0.05,0,0). Any other string
        // leaves mDetachedPosition unchanged.
        switch (mData.mDetachDir)
        {
            case "X":
                mDetachedPosition = transform.localPosition + transform.right * 0.05f;
                break;
            case "-X":
                mDetachedPosition = transform.localPosition - transform.right * 0.05f;
                break;
            case "Y":
                mDetachedPosition = transform.localPosition + transform.up * 0.05f;
                break;
            case "-Y":
                mDetachedPosition = transform.localPosition - transform.up * 0.05f;
                break;
            case "Z":
                mDetachedPosition = transform.localPosition + transform.forward * 0.05f;
                break;
            case "-Z":
                mDetachedPosition = transform.localPosition - transform.forward * 0.05f;
                break;
        }
        // Recorded as the attached resting place, so Set must run while the part sits in its
        // attached pose.
        mPosition = transform.localPosition;
    }

    void SetMaterial(string state)
    {
        Material material = null;
        switch (state)
        {
            case "Selected": material = Content.mMaterialSelected; break;
            case "AttachDetach": material = Content.mMaterialDetachAttach; break;
            // Base puts each cached original back and returns early. Every other case puts one
            // shared material on all renderers, and an unknown state puts null.
            case "Base":
                for (int i = 0; i < mRenderer.Count; i++)
                {
                    mRenderer[i].material = mMaterial[i];
                }
                return;
            case "NeedDetach": material = Content.mMaterialNeedDetach; break;
        }

        foreach (Renderer item in mRenderer)
        {
            item.material = material;
        }
    }

    public NorrotoUnit GetFirstNeedDetached()
    {
        // Checks direct children first, refreshing each one with SetCanBeDetached, which also
        // paints blockers. It returns the first attached child that has no attached children. Only
        // after that does it recurse into each child in order, so nearer parts win over deeper
        // ones.
        foreach (NorrotoUnit item in mChild)
        {
            item.SetCanBeDetached();
            if (item.mAttached && item.mCanBeDetached)
            {
                return item;
            }
        }
        NorrotoUnit unit = null;
        foreach (NorrotoUnit item in mChild)
        {
            unit = item.GetFirstNeedDetached();
            if (unit != null)
            {
                return unit;
            }
        }
        return null;
    }

    public NorrotoUnit GetFirstNeedAttached()
    {
        // Mirrors GetFirstNeedDetached over parents. It reads mCanBeAttached as last stored rather
        // than recomputing it.
        foreach (NorrotoUnit item in mParents)
        {
            if (item.mAttached == false && item.mCanBeAttached == true)
            {
                return item;
            }
        }

        NorrotoUnit unit = null;
        foreach (NorrotoUnit item in mParents)
        {
            unit = item.GetFirstNeedAttached();
            if (unit != null)
            {
                return unit;
            }
        }
        return null;
    }

    public void SetCanBeDetached()
    {
        // Starts true and turns false if any child is still attached. Each such child is painted
        // NeedDetach and evaluated recursively. For example, if A has attached child B and B has
        // attached child C, then B and C are painted, A and B become false, and C becomes true
        // when it has no attached children.
        mCanBeDetached = true;
        foreach (NorrotoUnit item in mChild)
        {
            if (item.mAttached == true)
            {
                item.SetMaterial("NeedDetach");
                item.SetCanBeDetached();
                mCanBeDetached = false;
            }
        }
    }

    public void SetCanBeAttached()
    {
        // True only while every parent is attached. The first detached parent sets false and ends
        // the loop.
        mCanBeAttached = true;
        foreach (NorrotoUnit item in mParents)
        {
            if (item.mAttached == false)
            {
                mCanBeAttached = false;
                return;
            }
        }
    }

    public void Select()
    {
        SetMaterial("Selected");
        mSelected = true;
        // Recomputes detachability, which paints the attached parts that block this one.
        SetCanBeDetached();
        Interface.SetTextDown(mData.mTranslate,false);

        if (Tutorial.mActive)
        switch (gameObject.name)
        {
            case "CM_K_Kolo":
                Tutorial.SetNext("SelectUnit1");
                break;
            case "CM_K_LacznikStabilizatoraPrzod":
                Tutorial.SetNext("SelectUnit2");
                break;
            case "CM_K_CzapkaAmortyzatoraA":
                Tutorial.SetNext("SelectUnit3");
                break;
            case "CM_K_SprezynaPrzod":
                Tutorial.SetNext("SelectUnit4");
                break;
            case "CM_K_Oslona":
                Tutorial.SetNext("SelectUnit5");
                break;
            case "CM_K_AmortyzatorPrzodA":
                Tutorial.SetNext("SelectUnit6");
                break;
        }

        Interface.mPanelLeft.Show();
    }

    public void Deselect()
    {
        // Detached parts keep their look. For attached parts, every unit in NorrotoGame.mUnits
        // returns to its base material, which clears the NeedDetach paint.
        if (mAttached == false)
        {
            return;
        }
        SetMaterial("Base");
        mSelected = false;

        foreach (NorrotoUnit item in NorrotoGame.mUnits)
        {
            item.SetMaterial("Base");
        }
    }

    /// <summary>
    /// A part with screws first opens the screw view. mNeedScrew is cleared so that the later
    /// Detach call from NorrotoScrew.Done runs the animation.
    /// </summary>
    public void Detach()
    {
        if (mNeedScrew == true)
        {
            Player.mNorrotoScrew.Show(this, true);
            mNeedScrew = false;
            return;
        }
        // Fades from the current colour to the same colour with alpha lowered by 1, for example
        // from (r,g,b,1) to (r,g,b,0), while the slide runs.
        mColorFrom = mRenderer[0].material.color;
        mColorTo = mRenderer[0].material.color - new Color(0, 0, 0, 1);
        SetAttachDetach(false);

        // Must turn false before SetCanBeAttached and SetDetachedChilds, because both read
        // attached flags.
        mAttached = false;
        SetCanBeAttached();
        SetDetachedChilds();
        SetCollider(false);
        Interface.mPanelDetached.Add(this);
        Interface.mPanelLeft.Hide();
        NorrotoGame.mSelected = null;
        Interface.SetTextDown(mData.mTranslate, true);
        Audio.PlayOneTime(SoundType.Detach);

        if (Tutorial.mActive) Tutorial.SetNext("Detached");
    }

    public void Attach()
    {
        if (mNeedScrew == true)
        {
            // Same screw detour in tightening mode. The detached panel stays hidden while the
            // screw view is open.
            Interface.mPanelDetached.HideSilent();
            Player.mNorrotoScrew.Show(this, false);
            mNeedScrew = false;
            return;
        }
        Interface.mPanelDetached.Show();
        // Colours are set, but no slide starts here. SetAttached below snaps the part to mPosition
        // and resets materials immediately.
        mColorFrom = mColorGreenDarker - new Color(0, 0, 0, 1);
        mColorTo = mColorGreenDarker;

        mAttached = true;
        SetVisibility(true);
        SetCollider(false);
        SetAttached();
        Interface.mPanelDetached.Remove(this);

        // Children may now qualify, since this parent is attached again.
        foreach (NorrotoUnit item in mChild)
        {
            item.SetCanBeAttached();
        }
        NorrotoGame.mSelected = null;
        Audio.PlayOneTime(SoundType.Attach);
    }

    public void Reset()
    {
        mAttached = true;
        SetVisibility(true);
        SetCollider(true);
        // Restored from the data, so the screw step is required again after a reset.
        mNeedScrew = mData.mScrew;
        mDestroyed = false;
        SetAttached();
        NorrotoGame.mSelected = null;
    }

    public void SetDetachedChilds()
    {
        foreach (NorrotoUnit item in mChild)
        {
            item.mCanBeAttached = false;
        }
    }

    void Update()
    {
        // Slide and fade both lerp by mDetachTime from 0 to 1. The last step may push it past 1,
        // which Lerp clamps, and the next frame applies the end state once.
        if (mDetachingAttaching == true)
        {
            Content.mMaterialDetachAttach.color = Color.Lerp(mColorFrom, mColorTo, mDetachTime);
            transform.localPosition = Vector3.Lerp(mPositionFrom, mPositionTo, mDetachTime);
            if (mDetachTime < 1)
            {
                mDetachTime += Time.deltaTime / mDetachDuration;
            }
            else
            {
                mDetachingAttaching = false;
                if (mAttached == true)
                {
                    SetAttached();
                }
                else
                {
                    SetDetached();
                }
            }
        }
        else if (mSelected == true)
        {
            // mColorTime rises for about a second, then resets and flips direction, so one full
            // light-dark-light pulse takes about two seconds. Red is used when mDestroyed is set
            // and green otherwise.
            if (mColorTime < 1)
            {
                mColorTime += Time.deltaTime;
            }
            else
            {
                mColorTime = 0;
                mToDark = !mToDark;
            }
            for (int i = 0; i < mRenderer.Count; i++)
            {
                if (mToDark == true)
                {
                    mRenderer[i].material.color = Color.Lerp(mDestroyed ? mColorRedLighter : mColorGreenLighter, mDestroyed ? mColorRedDarker : mColorGreenDarker, mColorTime);
                }
                else
                {
                    mRenderer[i].material.color = Color.Lerp(mDestroyed ? mColorRedDarker : mColorGreenDarker, mDestroyed ? mColorRedLighter : mColorGreenLighter, mColorTime);
                }
            }
        }
    }

    void SetDetached()
    {
        transform.localPosition = mDetachedPosition;
        Content.mMaterialDetachAttach.color -= new Color(0, 0, 0, 1);
        // Deactivating the object also stops its Update.
        SetVisibility(false);
    }

    void SetAttached()
    {
        SetMaterial("Base");
        Content.mMaterialDetachAttach.color -= new Color(0, 0, 0, 1);
        transform.localPosition = mPosition;
        // In Attach and Reset this runs after mAttached is true, so Deselect doesn't return early.
        Deselect();
    }

    public void SetAttachDetach(bool attach)
    {
        SetMaterial("AttachDetach");
        enabled = true;
        mDetachTime = 0;
        mDetachingAttaching = true;
        // With attach false the part slides from mPosition to mDetachedPosition. With attach true
        // it slides the other way.
        mPositionFrom = attach ? mDetachedPosition : mPosition;
        mPositionTo = attach ? mPosition : mDetachedPosition;
    }

    public void SetCollider(bool state)
    {
        mCollider.enabled = state;
    }

    void SetVisibility(bool state)
    {
        gameObject.SetActive(state);
    }

    public NorrotoUnit GetNorrotoUnit(string name)
    {
        // Matches by GameObject name across all units and returns null when none matches. It uses
        // no state of this instance.
        NorrotoUnit unit = NorrotoGame.mUnits.Find(u => u.name == name);
        return unit;
    }
}
