/*
 * Options page for music and sound volume and three graphics quality levels. Each quality button
 * stores its level in Player.mQuality and Unity's QualitySettings, marks itself green while the
 * other two turn white, switches the car material and plays a tap. The sliders copy their value
 * into Player and into the audio volume. Start only sets the labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelGameSettings : Panel
{	
    private Button mButtonLow;
    private Button mButtonMedium;
    private Button mButtonHigh;

	private Text mMusicInfo;
	private Text mSoundsInfo;
	private Text mGraphicInfo;

	[System.NonSerialized]
	public Slider mMusic;
	[System.NonSerialized]
    public Slider mSounds;

    /// <summary>
    /// Replaced in Awake by the green that marks the chosen quality button.
    /// </summary>
    private Color mColorGreen = Color.clear;
	
    public override void Awake()
    {
		base.Awake();
        mButtonLow = transform.Find("Graphic/ButtonLow").GetComponent<Button>();
        mButtonMedium = transform.Find("Graphic/ButtonMedium").GetComponent<Button>();
        mButtonHigh = transform.Find("Graphic/ButtonHigh").GetComponent<Button>();
        mColorGreen = new Color32(134, 249, 130, 255);

	    mMusicInfo = transform.Find("SliderMusic/Info").GetComponent<Text>();
		mSoundsInfo = transform.Find("SliderSounds/Info").GetComponent<Text>();
		mGraphicInfo = transform.Find("Graphic/Info").GetComponent<Text>();

        mMusic = transform.Find("SliderMusic").GetComponent<Slider>();
        mSounds = transform.Find("SliderSounds").GetComponent<Slider>();
    }

	public override void Start()
	{
		mMusicInfo.text = Localization.Get(TranslateState.Music);
		mSoundsInfo.text = Localization.Get(TranslateState.Sound);
		mGraphicInfo.text = Localization.Get(TranslateState.GraphicsQuality);
	}

    public override void Back()
    {
        SelectChildPanelNoHome(Interface.mPanelOptions.mPanelMain);
    }

    public void SetLow()
    {
        // Low is the only level that passes false to SetCarMaterial. Medium and high both pass
        // true, so they differ only in the quality level.
        Player.mQuality = 0;
        QualitySettings.SetQualityLevel(0);
        SetColor(mColorGreen, Color.white, Color.white);
        Player.mCar.SetCarMaterial(false);
        Audio.PlayOneTime(SoundType.Tap);
    }

    public void SetMedium()
    {
        Player.mQuality = 1;
        QualitySettings.SetQualityLevel(1);
        SetColor(Color.white, mColorGreen, Color.white);
        Player.mCar.SetCarMaterial(true);
        Audio.PlayOneTime(SoundType.Tap);
    }

    public void SetHigh()
    {
        Player.mQuality = 2;
        QualitySettings.SetQualityLevel(2);
        SetColor(Color.white, Color.white, mColorGreen);
        Player.mCar.SetCarMaterial(true);
        Audio.PlayOneTime(SoundType.Tap);
    }

    /// <summary>
    /// The arguments follow button order low, medium, high, and each caller puts the green in its
    /// own slot.
    /// </summary>
    private void SetColor(Color low, Color medium, Color high)
    {
        mButtonLow.image.color = low;
        mButtonMedium.image.color = medium;
        mButtonHigh.image.color = high;
    }

    public void onChangeMusic()
    {
        // The slider value is stored on Player before it is applied, so other code can read the
        // setting later.
        Player.mMusic = mMusic.value;
        Audio.SetMusicVolume(Player.mMusic);
    }

    public void onChangeSounds()
    {
        Player.mSound = mSounds.value;
        Audio.SetSoundVolume(Player.mSound);
    }
}
