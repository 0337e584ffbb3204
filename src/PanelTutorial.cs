/*
 * A tutorial message with a continue hint. Set must run before Show so the panel is sized from the
 * current text. Showing locks the bottom input and the screen, and hiding releases both.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelTutorial : Panel
{
    private Text mInfo;
    private Text mContinue;

    public override void Awake()
    {
        base.Awake();
        mInfo = transform.Find("Info").GetComponent<Text>();
        mContinue = transform.Find("Info/Continue").GetComponent<Text>();
    }

    public void Set(TranslateState info, TranslateState continueT)
    {
        mInfo.text = Localization.Get(info);
        mContinue.text = Localization.Get(continueT);
    }

    public override void Show()
    {
        ShowSilent();
        mAnimator.SetBool("state", true);

        Interface.SetPanelBottomInput(false);

        Interface.BlockScreen(true, false);

        Canvas.ForceUpdateCanvases();
        // The width margin is 100 and the height margin is 130. A 300×80 text at scale 1 gives a
        // 400×210 panel.
        mRect.sizeDelta = new Vector2(mInfo.rectTransform.sizeDelta.x * mInfo.rectTransform.localScale.x + 100f, mInfo.rectTransform.sizeDelta.y *
            mInfo.rectTransform.localScale.y + 130f);
    }

    public override void Hide()
    {
        // Hide always releases the locks, even when the object is already inactive.
        if (gameObject.activeInHierarchy)
        {
            mAnimator.SetBool("state", false);
        }

        Interface.SetPanelBottomInput(true);

        Interface.BlockScreen(false, false);
    }
}
