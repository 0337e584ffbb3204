/*
 * Scrollable list of detached units, plus the comparer that orders them. Add only collects units.
 * Sort turns them into pooled NorrotoItem buttons ordered by panel index, but only while no
 * buttons exist, so units added later appear only after Reset clears both lists. Show builds the
 * buttons, refreshes each one's colour and blocks the screen. Remove drops one unit's button and
 * hides the panel once none remain.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class PanelDetached : Panel 
{
    [System.NonSerialized]
    public Transform mContent;
    [System.NonSerialized]
    public RectTransform mPanelRect;

    private List<NorrotoUnit> mRandom = new List<NorrotoUnit>();
	private NorrotoComparer comparer = new NorrotoComparer();
	[System.NonSerialized]
    public List<NorrotoItem> mItems = new List<NorrotoItem>();
    
    public override void Awake()
    {
        base.Awake();
        mContent = transform.Find("Items/Viewport/Content");
        mPanelRect = mContent.GetComponent<RectTransform>();
        mScrollRect = transform.Find("Items").GetComponent<ScrollRect>();
    }

    public void Add(NorrotoUnit unit)
    {
        mRandom.Add(unit);
    }

    public void Sort()
    {
        if (mItems.Count > 0)
        {
            return;
        }

        mRandom.Sort(comparer);

        foreach(NorrotoUnit u in mRandom)
        {
            GameObject obj = PoolManager.CreateNorrotoItem((GameObject)Resources.Load("Prefabs/UI/NorrotoItem"), mContent);
            NorrotoItem item = obj.GetComponent<NorrotoItem>();
            item.Set(u);
            mItems.Add(item);
        }
    }

	public void Remove(NorrotoUnit unit)
	{
		NorrotoItem item = mItems.Find(delegate(NorrotoItem i)
        {
            // Matching is by data name, not by reference, and the first button whose unit has that
            // name is removed.
            return i.mUnit.mData.mName == unit.mData.mName;
        });

        if (item != null)
        {
            mItems.Remove(item);
            mRandom.Remove(unit);
            PoolManager.DestroyNorrotoItem(item.gameObject);
        }

		// Runs even when no button matched, so an empty list always hides the panel.
		if (mItems.Count == 0)
		{
			HideSilent();
		}

	}

    public override void Show()
    {
        Sort();

        foreach (NorrotoItem item in mItems)
        {
            item.Refresh();
        }

        ShowSilent();
        Interface.BlockScreen(true, false);
    }

	public override void HideSilent()
	{
		base.HideSilent();
        Interface.BlockScreen(false, false);
	}

    public void Reset()
    {
        for (int i = 0; i < mItems.Count; ++i)
        {
            PoolManager.DestroyNorrotoItem(mItems[i].gameObject);
        }

        mItems.Clear();
        mRandom.Clear();
	}
}

public class NorrotoComparer : IComparer<NorrotoUnit>
{
	/// <summary>
	/// Sorts ascending by mPanelIndex: for indices 3 and 1 the result is positive, so the unit with
	/// index 1 comes first.
	/// </summary>
	int IComparer<NorrotoUnit>.Compare(NorrotoUnit a, NorrotoUnit b)
	{
		int aUnit = a.GetComponent<NorrotoUnit>().mData.mPanelIndex;
		int bUnit = b.GetComponent<NorrotoUnit>().mData.mPanelIndex;
		return aUnit.CompareTo(bUnit);
	}
}
