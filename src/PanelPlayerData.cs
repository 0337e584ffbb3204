/*
 * Collects the player's name, email, country and age before a score is sent. Show fills the fields
 * from Player and then syncs the country display. Each change handler sets its own validity flag,
 * tints the field green or red, and re-checks whether Accept should be enabled. Accept copies the
 * field values back into Player, hands them to ServerConnection and then sends the score. The
 * country itself is chosen on a separate panel, which this one hides without animation.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;

public class PanelPlayerData : Panel
{
    private Text mTitle;
    private InputField mName;
    private InputField mEmail;
    private Image mCountry;
    private Text mCountryName;
    private Text mCountryPlaceholder;
    private InputField mAge;

    private Button mAccept;

    /// <summary>
    /// One flag per field, each set only by its change handler. CheckCompleted needs all four to be
    /// true, and they start false.
    /// </summary>
    private bool mCorrectName;
    private bool mCorrectEmail;
    private bool mCorrectCountry;
    private bool mCorrectAge;

    public override void Awake()
    {
        base.Awake();

        // Every lookup is by child path, so renaming a child in the hierarchy makes GetComponent
        // run on a missing transform.
        mTitle = transform.Find("Title").GetComponent<Text>();
        mName = transform.Find("Name").GetComponent<InputField>();
        mEmail = transform.Find("Email").GetComponent<InputField>();
        mCountry = transform.Find("Country").GetComponent<Image>();
        mCountryName = transform.Find("Country/Text").GetComponent<Text>();
        mCountryPlaceholder = transform.Find("Country/Placeholder").GetComponent<Text>();
        mAge = transform.Find("Age").GetComponent<InputField>();

        // The country starts with the placeholder shown and the name hidden, matching an empty
        // country.
        mCountryName.gameObject.SetActive(false);
        mCountryPlaceholder.gameObject.SetActive(true);

        mAccept = transform.Find("ButtonAccept").GetComponent<Button>();
    }

    public override void Show()
    {
        mTitle.text = Localization.Get(TranslateState.PlayerData);
        mName.transform.Find("Placeholder").GetComponent<Text>().text = Localization.Get(TranslateState.Name);
        mEmail.transform.Find("Placeholder").GetComponent<Text>().text = Localization.Get(TranslateState.Email);
        mCountryPlaceholder.text = Localization.Get(TranslateState.Country);
        mAge.transform.Find("Placeholder").GetComponent<Text>().text = Localization.Get(TranslateState.Age);

        // The panel is activated before the fields are filled, so the Find and text calls work on
        // a live object.
        ShowSilent();
        mAnimator.SetBool("state", true);

        mName.text = Player.mName;
        mEmail.text = Player.mEmail;
        mCountryName.text = Player.mCountry;
        mAge.text = Player.mAge;

        // Goes through the same handler a picker would use, so the colour, the flag and the
        // text-versus-placeholder toggle match the stored country. An empty country shows red with
        // the placeholder.
        onChangeCountry(Player.mCountry);

        // The name, email and age flags are not recomputed here and keep whatever their handlers
        // last set.
        CheckCompleted();

        Interface.BlockScreen(true, true);
    }

    public override void Hide()
    {
        mAnimator.SetBool("state", false);

        Interface.BlockScreen(false, true);
    }

    public void onAccept()
    {
        Player.mName = mName.text;
        Player.mEmail = mEmail.text;
        // The country comes from the label text that onChangeCountry wrote, not from an input
        // field.
        Player.mCountry = mCountryName.text;
        Player.mAge = mAge.text;

        Audio.PlayOneTime(SoundType.Tap);

        // SetData must come before SendScore so the score goes out with the player data just
        // entered.
        ServerConnection.instance.SetData(Player.mName, Player.mEmail, Player.mCountry, Player.mAge, Player.mScore);
        ServerConnection.instance.SendScore();

        Hide();
    }

    public void onCancel()
    {
        Audio.PlayOneTime(SoundType.Tap);

        Hide();
    }

    public void onChangeName()
    {
        mCorrectName = mName.text.Length > 0 ? true : false;
        mName.image.color = mCorrectName ? Color.green : Color.red;

        CheckCompleted();
    }

    public void onChangeEmail()
    {
        mCorrectEmail = IsValidEmail(mEmail.text);
        mEmail.image.color = mCorrectEmail ? Color.green : Color.red;

        CheckCompleted();
    }

    public void OnClickCountry()
    {
        // Swaps to the country panel with no animations on either side.
        HideSilent();
        Interface.mPanelPlayerCountryData.ShowSilent();
    }

    public void onChangeCountry(string country)
    {
        mCountryName.text = country;

        // For example, "" gives false, a red tint and the placeholder. Any non-empty string gives
        // green and shows the name.
        mCorrectCountry = country.Length > 0 ? true : false;
        mCountry.color = mCorrectCountry ? Color.green : Color.red;

        mCountryName.gameObject.SetActive(mCorrectCountry);
        mCountryPlaceholder.gameObject.SetActive(!mCorrectCountry);

        CheckCompleted();
    }

    public void onChangeAge()
    {
        mCorrectAge = mAge.text.Length > 0 ? true : false;
        mAge.image.color = mCorrectAge ? Color.green : Color.red;

        CheckCompleted();
    }

    private bool IsValidEmail(string strIn)
    {
        return Regex.IsMatch(strIn, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
    }

    private void CheckCompleted()
    {
        mAccept.interactable = mCorrectName && mCorrectEmail && mCorrectCountry && mCorrectAge ? true : false;
    }
}
