/*
 * Starts the main scene: Awake fixes frame rate and time scale, seeds the random generator and
 * initialises the static data modules in order; Start loads the player and prepares the tutorial
 * and the game view. Player data is saved on pause and on quit.
 */
using UnityEngine;

public class Level : MonoBehaviour
{
	public static int mTime = 0;
	public static float mTimeProgress;

	void Awake()
	{
		if (Application.platform == RuntimePlatform.WindowsPlayer)
			Screen.SetResolution(960, 640, false);
		Time.timeScale = 1f;
		Application.targetFrameRate = 60;
		Helper.SetRandomSeed();
		Localization.Init();
		Content.Init();
		ServiceData.Init();
		NorrotoData.Init();
		Audio.Init();
		Debug.Log(Application.persistentDataPath);
	}

	void Start()
	{
		Load();
		Tutorial.Init();
		Player.mNorrotoGame.Set();
		// quality settings
		Player.SetQuality();
	}

	void OnApplicationPause(bool pause)
	{
		if (pause)
			Save();
	}

	void OnApplicationQuit()
	{
		Save();
	}

	public static void Load()
	{
		Player.Load();
	}
	
	public static void Save()
	{
		Player.Save();
	}

	void Update()
	{
		UpdateTime();
		UpdateQuit();
	}

	void UpdateTime()
	{
		mTimeProgress += Time.deltaTime;
		if (mTimeProgress >= 1f)
		{
			// Subtracting one rather than resetting keeps the leftover fraction: 0.98 plus a 0.05
			// frame adds a second and leaves 0.03.
			mTime ++;
			mTimeProgress --;
		}
		Player.mNorrotoGame.UpdateTime();
	}

	void UpdateQuit()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Yes calls Application.Quit; no just hides the question.
			Interface.mPanelQuestion.Set(TranslateState.QuitGame, Application.Quit, Interface.mPanelQuestion.Hide);
			Interface.mPanelQuestion.Show();
		}
	}

	public static void SetCamera(bool ortographic, float size)
	{
		Camera.main.orthographic = ortographic;
		Camera.main.orthographicSize = size;
	}
}
