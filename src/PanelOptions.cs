/*
 * Options container whose main, game settings and credits pages are found by child name. Show
 * makes this the selected panel, activates and selects the main page, and disables the top-bar
 * buttons. Hide re-enables them, and a silent hide also hides the selected child page.
 */
using UnityEngine;

public class PanelOptions : Panel 
{
    [HideInInspector]
    public Panel mPanelMain;
    [HideInInspector]
    public Panel mPanelGameSettings;
    [HideInInspector]
    public Panel mPanelCredits;

    public override void Awake()
	{
        base.Awake();
        mPanelMain = transform.Find("PanelOptionsMain").GetComponent<Panel>();
        mPanelGameSettings = transform.Find("PanelGameSettings").GetComponent<Panel>();
        mPanelCredits = transform.Find("PanelCredits").GetComponent<Panel>();
    }

	public override void Show()
    {
		base.Show();
        mPanelSelected = this;
        mPanelMain.gameObject.SetActive(true);
        SelectChildPanelNoHome(mPanelMain);
        Interface.mPanelTop.SetButtons(false);
        Audio.PlayOneTime(SoundType.Tap);
	}
	
	public override void Hide()
    {
		base.Hide();
        Interface.mPanelTop.SetButtons(true);
        Audio.PlayOneTime(SoundType.Tap);
    }

	public override void HideSilent()
	{
		base.HideSilent();
        if (mPanelChildSelected != null)
        {
			mPanelChildSelected.HideSilent();
        }
	}
}
