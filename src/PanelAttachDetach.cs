/*
 * Modal panel telling the player which unit blocks the action. Set takes the first unit that must
 * be detached or attached before the given one, and appends its name and icon to the message. Show
 * and Hide toggle the animator, the top-bar buttons and the screen block.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelAttachDetach : Panel
{
	private Text mInfo;
	private Image mIcon;

	private Panel[] mActive;

	public override void Awake()
	{
		base.Awake();
		mInfo = transform.Find("Info").GetComponent<Text>();
		mIcon = transform.Find("Icon").GetComponent<Image>();
	}

	public void Set(NorrotoUnit unit, bool detach)
	{
		NorrotoUnit need = (detach) ? unit.GetFirstNeedDetached() : unit.GetFirstNeedAttached();
		mInfo.text = (detach) ? Localization.Get(TranslateState.CarUnitDetachedFirst) : Localization.Get(TranslateState.CarUnitAttachedFirst);
		// When nothing blocks, only the base text is shown and the previous icon stays.
		if (need != null)
		{
			mInfo.text += Localization.Get(need.mData.mTranslate);
			mIcon.sprite = Content.GetUnitUI(need.mData.mName);
			mIcon.SetNativeSize();
		}
	}

	public override void Show()
	{
		ShowSilent();
		mAnimator.SetBool("state", true);
		Interface.mPanelTop.SetButtons(false);
		Interface.BlockScreen(true, true);
	}

	public override void Hide()
	{
		mAnimator.SetBool("state", false);
		Interface.mPanelTop.SetButtons(true);
		if (mActive != null)
		{
			foreach (Panel panel in mActive)
			{
				panel.Show();
			}
		}
		Interface.BlockScreen(false, true);
		mActive = null;
	}
}
