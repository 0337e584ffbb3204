/*
 * End-of-game dialog that shows a congratulation and the finishing time to hundredths, and plays
 * the completion sound. Accepting first puts the time on the top panel when CheckNewScore reports
 * a new best. It then opens the player data panel if no name is set, or else sends the stored
 * player details with the score. Last, it closes this panel and the game.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelEnd : Panel
{
	private Text mTitle;
    private Text mInfo;
    private Text mTimeInfo;

	public override void Awake()
	{
		base.Awake();

		mTitle = transform.Find("Title").GetComponent<Text>();
        mInfo = transform.Find("Info").GetComponent<Text>();
        mTimeInfo = mInfo.transform.Find("Time").GetComponent<Text>();
    }

	public override void Show()
	{
		mTitle.text = Localization.Get(TranslateState.Congratulations);
        mInfo.text = Localization.Get(TranslateState.InfoEndNorrotoGame);
        mTimeInfo.text = Helper.ToTimeHundredth(Player.mNorrotoGame.mTime);
        ShowSilent();
		mAnimator.SetBool("state", true);
		Interface.BlockScreen(true, false);
		Audio.PlayOneTime(SoundType.ServiceComplete);
	}

    public override void Hide()
    {
		mAnimator.SetBool("state", false);
		Interface.BlockScreen(false, false);
    }

	public void onAccept()
	{
        if (Player.mNorrotoGame.CheckNewScore())
        {
            Interface.mPanelTop.SetScore(Player.mNorrotoGame.mTime);
        }

		if (Player.mName == string.Empty)
		{
            Interface.mPanelPlayerData.Show();
		}
		else
		{
			ServerConnection.instance.SetData(Player.mName, Player.mEmail, Player.mCountry, Player.mAge, Player.mScore);
			ServerConnection.instance.SendScore();
		}
        // The dialog and the game are closed on both branches, after the score is handled.
        Hide();
        Player.mNorrotoGame.Hide();
	}
}
