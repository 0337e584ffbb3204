/*
 * A modal yes/no prompt. Set stores the localized question and the two callbacks, and must be
 * called before Show. While shown, the panel locks the bottom input, the top buttons and the
 * screen. Each answer first hides the panel, which undoes those locks, and then runs the stored
 * callback.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelQuestion : Panel
{
    private Text mQuestion;

    public delegate void EventQuestion();

    private EventQuestion onYes;
    private EventQuestion onNo;

    public override void Awake()
    {
        base.Awake();

        mQuestion = transform.Find("Question").GetComponent<Text>();
    }

    public void Set(TranslateState state, EventQuestion yes, EventQuestion no)
    {
        mQuestion.text = Localization.Get(state);

        onYes = yes;
        onNo = no;
    }

    /// <summary>
    /// This overload formats the localized text with an integer value.
    /// </summary>
    public void Set(TranslateState state, EventQuestion yes, EventQuestion no, int val)
    {
        mQuestion.text = Localization.Get(state, val);

        onYes = yes;
        onNo = no;
    }

    public void OnYes()
    {
        // Hiding first means the callback runs with the interface already unlocked, so a callback
        // that opens another modal can set its own locks.
        Hide();
        onYes();
    }

    public void OnNo()
    {
        Hide();
        onNo();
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
        mAnimator.SetBool("state", false);

        Interface.SetPanelBottomInput(true);

        Interface.mPanelTop.SetButtons(true);
        Interface.BlockScreen(false, true);
    }
}
