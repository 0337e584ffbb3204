/*
 * A scrolling list with one pooled entry per unit in NorrotoGame.mUnits. Show builds the list only
 * when it is empty. Hide returns every entry to the pool and clears the list. onBack returns to
 * the detached panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class PanelReplace : Panel
{
    public static NorrotoItem mSelected = null;

    [System.NonSerialized]
    public RectTransform mPanel;

    [System.NonSerialized]
    public List<NorrotoItem> mItems = new List<NorrotoItem>();

    public override void Awake()
    {
        base.Awake();

        mPanel = transform.Find("Items/Panel").GetComponent<RectTransform>();
        mScrollRect = transform.Find("Items").GetComponent<ScrollRect>();
    }

    public void Add(NorrotoUnit unit)
    {
        // The entry is created under the scroll content panel from the prefab loaded at this path.
        GameObject i = PoolManager.CreateNorrotoItem((GameObject)Resources.Load("Prefabs/UI/NorrotoItem"), mPanel);
        // Scale and local position are reset after parenting so every entry starts from the same
        // transform.
        i.transform.localScale = Vector3.one;
        i.transform.localPosition = Vector3.zero;
        NorrotoItem item = i.GetComponent<NorrotoItem>();
        item.Set(unit);
        mItems.Add(item);
    }

    public override void Show()
    {
        // Filling only an empty list keeps a list that was already built from being filled a
        // second time.
        if (mItems.Count == 0)
        {
            foreach (var unit in NorrotoGame.mUnits)
            {
                Add(unit);
            }
        }

        ShowSilent();
        mAnimator.SetBool("state", true);
        // The second argument is false here, while the modal prompts pass true.
        Interface.BlockScreen(true, false);
    }

    public override void Hide()
    {
        mAnimator.SetBool("state", false);

        // Entries go back to the pool here and the list is emptied, so the next Show rebuilds it.
        foreach (var o in mItems)
        {
            PoolManager.DestroyNorrotoItem(o.gameObject);
        }
        mItems.Clear();

        Interface.BlockScreen(false, false);
    }

    public void onBack()
    {
        Interface.mPanelDetached.Show();
        Interface.mPanelReplace.HideSilent();

        Audio.PlayOneTime(SoundType.Tap);
    }
}
