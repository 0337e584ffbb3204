/*
 * Side panel with the detach button and a percentage label. Detach goes straight to the game when
 * the selected unit allows it, and otherwise the attach/detach panel names the blocking unit. In
 * the tutorial, either outcome advances the step.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelLeft : PanelSide
{
    private Text mPercent;

    public override void Awake()
    {
        base.Awake();
        mPercent = transform.Find("Percent/Count").GetComponent<Text>();
    }

    public void onDetach()
    {
		DetachNorroto();
        Audio.PlayOneTime(SoundType.Tap);
    }

    private void DetachNorroto()
    {
        if (!NorrotoGame.mSelected.mCanBeDetached)
        {
			Interface.mPanelAttachDetach.Set(NorrotoGame.mSelected, true);
			Interface.mPanelAttachDetach.Show();
        }
        else
        {
            Player.mNorrotoGame.Detach();
        }

		if (Tutorial.mActive)
		{
			Tutorial.SetNext("ButtonDetach");
		}
    }

    public void SetPercent(int count)
    {
        mPercent.text = count + "%";
    }
}
