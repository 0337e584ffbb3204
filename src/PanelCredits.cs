/*
 * Credits screen whose text block scrolls upward for as long as the panel updates. Start fills the
 * four sections with localized text. Update moves the block by 50 units per second and wraps it
 * back below the visible area once it has passed its own height. ShowSilent restarts the scroll
 * just below the top, at a tenth of the panel height.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelCredits : Panel
{
	private RectTransform mPanelRect;
	private RectTransform mInfoRect;

	private Text mPublisher;
	private Text mTeam;
	private Text mMusic;
	private Text mSpecial;

    private Vector2 mMovement = new Vector2(0f, 1f);

	public override void Awake()
	{
		mPanelRect = transform.Find("PanelRect").GetComponent<RectTransform>();
		mInfoRect = transform.Find("PanelRect/ScrollRect").GetComponent<RectTransform>();

		mPublisher = mInfoRect.transform.Find("Publisher").GetComponent<Text>();
		mTeam = mInfoRect.transform.Find("Team").GetComponent<Text>();
		mMusic = mInfoRect.transform.Find("Music").GetComponent<Text>();
		mSpecial = mInfoRect.transform.Find("Special").GetComponent<Text>();

		base.Awake();
	}

	public override void Start()
	{
		mPublisher.text = Localization.Get(TranslateState.Publisher);
		mTeam.text = Localization.Get(TranslateState.Team);
		mMusic.text = Localization.Get(TranslateState.Music);
		mSpecial.text = Localization.Get(TranslateState.SpecialThanks);
	}

    private void Update()
    {
        mInfoRect.anchoredPosition += mMovement * Time.deltaTime * 50f;

        // Example: for a block 600 high, once y passes 600 it jumps to minus the panel height and
        // scrolls in again from below.
        if (mInfoRect.anchoredPosition.y > mInfoRect.sizeDelta.y)
        {
            mInfoRect.anchoredPosition = new Vector2(0f, -mPanelRect.sizeDelta.y);
        }
    }

	public override void ShowSilent()
	{
		mInfoRect.anchoredPosition = new Vector2(0, -mPanelRect.sizeDelta.y * 0.1f);
		base.ShowSilent();
	}

	/// <summary>
	/// Back switches to the main options page through SelectChildPanelNoHome.
	/// </summary>
	public override void Back()
	{
        SelectChildPanelNoHome(Interface.mPanelOptions.mPanelMain);
	}
}
