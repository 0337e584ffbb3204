/*
 * Modal message panel. Set fills the text from a translation key. Show turns off bottom-panel
 * input and the top-bar buttons and blocks the screen, and Hide, also called on click, undoes all
 * three.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelInfo : Panel 
{
    private Text mInfo;

    public override void Awake()
    {
        base.Awake();
        mInfo = transform.Find("Info").GetComponent<Text>();
    }

    public void Set(TranslateState info)
    {
        mInfo.text = Localization.Get(info);
    }

	public override void Show()
	{
		ShowSilent();
        mAnimator.SetBool("state", true);
        Interface.SetPanelBottomInput(false);
        Interface.mPanelTop.SetButtons(false);
        Interface.BlockScreen(true, true);
	}

	public override void Hide()
	{
        // The animator is only touched while the panel is active, so Hide still restores input
        // when called on an inactive panel.
        if (gameObject.activeInHierarchy)
        {
            mAnimator.SetBool("state", false);
        }
     
        Interface.SetPanelBottomInput(true);
        Interface.mPanelTop.SetButtons(true);
        Interface.BlockScreen(false, true);
	}

    public void onClick()
    {
        Hide();
    }
}
