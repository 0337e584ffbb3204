/*
 * Holds global game state as static fields: profile, score, settings, camera speeds and live scene
 * objects, such as the NorrotoScrew that registers itself in Awake. Save writes the profile under
 * "Main" and the settings under "Options" into "Main.dat" through Data. Load reads that file back
 * using the same group and key names, then pushes the volumes to Audio and the settings sliders,
 * and the score to the top panel.
 */
using UnityEngine;

public class Player
{
    public static string mName = string.Empty;
    public static string mEmail = string.Empty;
    public static string mCountry = string.Empty;
    public static string mAge = string.Empty;
    public static float mScore = 0;
    public static float mMusic = 0.5f;
    public static float mSound = 0.5f;
    /// <summary>
    /// SetQuality maps 0, 1 and 2 to the low, medium and high presets. Other values change nothing.
    /// </summary>
    public static int mQuality = 1; 
    public static Workshop mWorkshop = null;
    public static NorrotoGame mNorrotoGame = null;
    public static NorrotoScrew mNorrotoScrew = null;
    public static float mSpeedRotation = 10f;
    public static float mSpeedRotationFaster = 20f;
    public static float mSpeedZoom = 2;
    public static float mSpeedZoomFaster = 10;
    /// <summary>
    /// Load overwrites this with the value stored in the file.
    /// </summary>
    public static string mVersion = "1.0";
    public static Car mCar = null;
    public static bool mTutorial = false;

    public static void SetQuality()
    {
        switch (mQuality)
        {
            case 0:
                Interface.mPanelGameSettings.SetLow();
                break;
            case 1: Interface.mPanelGameSettings.SetMedium();
                break;
            case 2: Interface.mPanelGameSettings.SetHigh();
                break;
        }
    }

    public static void SetSounds()
    {
        Audio.SetMusicVolume(mMusic);
        Audio.SetSoundVolume(mSound);
        Interface.mPanelGameSettings.mMusic.value = mMusic;
        Interface.mPanelGameSettings.mSounds.value = mSound;
    }

    public static void Save()
    {
        Data.Prepare();

        // Items follow the AddGroup call they go with, and Load expects exactly these group and
        // key names.
        Data.AddGroup("Main");
        Data.AddData("Name", mName);
        Data.AddData("Email", mEmail);
        Data.AddData("Country", mCountry);
        Data.AddData("Age", mAge);
        Data.AddData("Score", mScore);
        Data.AddData("Version", mVersion);
        Data.AddData("Tutorial", mTutorial);

        Data.AddGroup("Options");
        Data.AddData("Music", mMusic);
        Data.AddData("Sound", mSound);
        Data.AddData("Quality", mQuality);
        Data.Save("Main.dat");
    }

    public static void Load()
    {
        Data.Load("Main.dat");
        foreach (DataGroup group in Data.mGroups)
        {
            // Unknown groups and keys are skipped. A key absent from the file leaves the current
            // value in place.
            switch (group.mName)
            {
                case "Main":
                    foreach (DataItem item in group.mItems)
                    {
                        switch (item.GetName())
                        {
                            case "Name": mName = item.GetString(0); break;
                            case "Email": mEmail = item.GetString(0); break;
                            case "Country": mCountry = item.GetString(0); break;
                            case "Age": mAge = item.GetString(0); break;
                            case "Score": mScore = item.GetFloat(0); break;
                            case "Version": mVersion = item.GetString(0); break;
                            case "Tutorial": mTutorial = item.GetBool(0); break;
                        }
                    }
                    break;
                case "Options":
                    foreach (DataItem item in group.mItems)
                    {
                        switch (item.GetName())
                        {
                            case "Music": mMusic = item.GetFloat(0); break;
                            case "Sound": mSound = item.GetFloat(0); break;
                            case "Quality": mQuality = item.GetInt(0); break;
                        }
                    }
                    break;
            }
        }

        // Quality is read but not applied here, so SetQuality has to be called separately.
        SetSounds();
        Interface.mPanelTop.SetScore(mScore);
    }
}
