/*
 * Bottom navigation bar with Back and Home buttons. Back goes to the selected child panel when one
 * is set, and to the selected panel otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
//Script dolnego panelu Bottom

public class PanelBottom : Panel
{
	[HideInInspector]
    public Button mBack;
    [HideInInspector]
    public Button mHome;

    public override void Awake()
    {
		base.Awake();
        mBack = transform.FindChild("ButtonBack").GetComponent<Button>();
        mHome = transform.FindChild("ButtonHome").GetComponent<Button>();
    }

	public override void Show()
    {
		ShowSilent();
        // The animator may not be initialised on an early Show, so the state flag is only set once
        // it is.
        if (mAnimator && mAnimator.isInitialized)
        {
            mAnimator.SetBool("state", true);
        }
    }

    public override void Hide()
    {
        mAnimator.SetBool("state", false);
    }

    public void SetHomeActive(bool state)
    {
		mHome.gameObject.SetActive(state);
    }

    public void BottomBack()
    {
        //Powrot dla panelu dziecka
        if (mPanelChildSelected != null)
        {
            mPanelChildSelected.Back();
        }
        //Powrot dla panelu 
        else
        {
            mPanelSelected.Back();
        }
    }

	public override void HideSilent()
	{
		base.HideSilent();
		// A silent hide also hides Home and clears the child selection, so the next Back falls
		// through to the selected panel.
		mHome.gameObject.SetActive(false);
		SelectChildPanel(null);
	}
}
