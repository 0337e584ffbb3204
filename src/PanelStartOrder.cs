/*
 * Shows a randomly chosen order description for a service, sized to its text. Accepting the order
 * hides the prompt, starts the game and advances the tutorial if it is active.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelStartOrder : Panel
{
    private Text mInfo;

    public override void Awake()
    {
        base.Awake();
        mInfo = transform.Find("Services/Info").GetComponent<Text>();
    }

    public void Set(ServiceData service)
    {
        // Random.Range with ints excludes its upper bound. A four-entry array gives an index from
        // 0 to 3.
        mInfo.text = Localization.Get(service.mTranslate[Random.Range(0, service.mTranslate.Length)]);
    }

    public void OnYes()
    {
        Hide();
        Player.mNorrotoGame.Show();

        if (Tutorial.mActive)
        {
            Tutorial.SetNext("Accept");
        }
    }

    public override void Show()
    {
        ShowSilent();
        mAnimator.SetBool("state", true);

        Interface.SetPanelBottomInput(false);

        Interface.BlockScreen(true, false);

        // Forces a layout pass so the text rect reflects the new text before the panel is sized
        // from it.
        Canvas.ForceUpdateCanvases();
        // The panel size is the scaled text size plus margins. A 400×100 text at scale 1 gives a
        // 500×260 panel.
        mRect.sizeDelta = new Vector2(mInfo.rectTransform.sizeDelta.x * mInfo.rectTransform.localScale.x + 100f, mInfo.rectTransform.sizeDelta.y *
            mInfo.rectTransform.localScale.y + 160f);
    }

    public override void Hide()
    {
        // The animator bool is set only on an active object, but the input and screen unlocks
        // always run.
        if (gameObject.activeInHierarchy)
        {
            mAnimator.SetBool("state", false);
        }

        Interface.SetPanelBottomInput(true);

        Interface.BlockScreen(false, false);
    }
}
