/*
 * The top bar: an options button, a bonus timer and a best-score label. Other panels toggle the
 * button during modals and drive the timer display from the game's time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class PanelTop : MonoBehaviour
{
    [System.NonSerialized]
    public bool mServiceEnabled;

    [System.NonSerialized]
    public RectTransform mRect;

    private Text mTimeBonus;
    private Text mScore;

    private Button mButtonOptions;

    [System.NonSerialized]
    public bool mTimerActive = true;

    private void Awake()
    {
        mRect = GetComponent<RectTransform>();
        mTimeBonus = transform.Find("BonusTimer/Time").GetComponent<Text>();
        mScore = transform.Find("Score").GetComponent<Text>();

        mButtonOptions = transform.Find("ButtonOptions").GetComponent<Button>();
    }

    public void SetButtons(bool enable)
    {
        mButtonOptions.interactable = enable;
        // The EventTrigger gets pointer events whether or not the button is interactable, so it is
        // disabled too.
        mButtonOptions.GetComponent<EventTrigger>().enabled = enable;
    }

    public RectTransform GetButtonPosition(int id)
    {
        // Always returns the options button's transform.
        return mButtonOptions.GetComponent<RectTransform>();
    }

    public void HideBonusTimer()
    {
        HideTimer();
        // Unlike HideTimer, this also sets mTimerActive to false.
        mTimerActive = false;
    }

    public void ShowTimer()
    {
        mTimeBonus.transform.parent.GetComponent<Animator>().Play("BonusTimerShow");
        // The timer is reset to zero as it appears.
        mTimeBonus.text = Helper.ToTime(0f);
    }

    public void HideTimer()
    {
        mTimeBonus.transform.parent.GetComponent<Animator>().Play("BonusTimerHide");
    }

    public void UpdateNorrotoTime()
    {
        mTimeBonus.text = Helper.ToTimeHundredth(Player.mNorrotoGame.mTime);
    }

    public void SetScore(float time)
    {
        // A time of 0 or less hides the label. The text is still written.
        mScore.gameObject.SetActive(time > 0f ? true : false);
        mScore.text = Localization.Get(TranslateState.BestScore) + Helper.ToTimeHundredth(time);
    }
}
