/*
 * Sits on the UI canvas and, in Awake, looks up its named children and publishes them as static
 * fields, so other code reaches every panel through Interface without holding references. These
 * statics stay null until this Awake has run, so callers must not use them earlier. Besides the
 * panels it manages two independent full-screen overlays that block raycasts, a single line of
 * bottom text, and a tutorial arrow that is reparented onto a target and later returned to the
 * canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class Interface : MonoBehaviour
{
	public static Canvas mCanvas;
	public static CanvasGroup mRaycastBlock;
	public static CanvasGroup mRaycastBlockSecond;
	/// <summary>
	/// While true, NorrotoGame.Update ignores pointer input and drops any drag in progress.
	/// </summary>
	public static bool mActive = false;
	public static Panel mActivePanel;
	public static PanelBottom mPanelBottom;
	public static PanelOptions mPanelOptions;
	public static PanelQuestion mPanelQuestion;
	public static PanelDetached mPanelDetached;
	public static PanelReplace mPanelReplace;
	public static PanelLeft mPanelLeft;
	public static PanelLeftRepair mPanelLeftRepair;
	public static PanelRightSingle mPanelRightSingle;
	public static PanelTop mPanelTop;
	public static PanelAttachDetach mPanelAttachDetach;
	public static PanelInfo mPanelInfo;
	public static PanelGameSettings mPanelGameSettings;
	public static PanelStartOrder mPanelStartOrder;
	public static PanelEnd mPanelEnd;
	public static PanelTV mPanelTV;
	public static PanelPlayerData mPanelPlayerData;
	public static PanelPlayerCountryData mPanelPlayerCountryData;
	public static PanelTutorial mPanelTutorial;
	public static Text mTextDown;
	public static RectTransform mTutorialArrow;
	public static RectTransform mTutorialArrowText;

	void Awake()
	{
		mCanvas = GetComponent<Canvas>();
		// Each name must be a direct child of this canvas; if it is missing, Find returns null and
		// the GetComponent call throws.
		mRaycastBlock = transform.Find("RaycastBlock").GetComponent<CanvasGroup>();
		// Both blocking overlays start hidden, so the screen accepts input until BlockScreen is
		// called.
		mRaycastBlock.gameObject.SetActive(false);
		mRaycastBlockSecond = transform.Find("RaycastBlockSecond").GetComponent<CanvasGroup>();
		mRaycastBlockSecond.gameObject.SetActive(false);
		mPanelBottom = transform.Find("PanelBottom").GetComponent<PanelBottom>();
		mPanelOptions = transform.Find("PanelOptions").GetComponent<PanelOptions>();
		mPanelQuestion = transform.Find("PanelQuestion").GetComponent<PanelQuestion>();
		mPanelDetached = transform.Find("PanelDetached").GetComponent<PanelDetached>();
		mPanelReplace = transform.Find("PanelReplace").GetComponent<PanelReplace>();
		mPanelLeft = transform.Find("PanelLeft").GetComponent<PanelLeft>();
		mPanelLeftRepair = transform.Find("PanelLeftRepair").GetComponent<PanelLeftRepair>();
		mPanelRightSingle = transform.Find("PanelRightSingle").GetComponent<PanelRightSingle>();
		mPanelTop = transform.Find("PanelTop").GetComponent<PanelTop>();
		mPanelAttachDetach = transform.Find("PanelAttachDetach").GetComponent<PanelAttachDetach>();
		mPanelInfo = transform.Find("PanelInfo").GetComponent<PanelInfo>();
		// This panel is found under PanelOptions, not directly under the canvas.
		mPanelGameSettings = mPanelOptions.transform.Find("PanelGameSettings").GetComponent<PanelGameSettings>();
		mPanelStartOrder = transform.Find("PanelStartOrder").GetComponent<PanelStartOrder>();
		mPanelEnd = transform.Find("PanelEnd").GetComponent<PanelEnd>();
		mPanelTV = transform.Find("PanelTV").GetComponent<PanelTV>();
		mPanelPlayerData = transform.Find("PanelPlayerData").GetComponent<PanelPlayerData>();
		mPanelPlayerCountryData = transform.Find("PanelPlayerCountryData").GetComponent<PanelPlayerCountryData>();
		mPanelTutorial = transform.Find("PanelTutorial").GetComponent<PanelTutorial>();
		mTextDown = transform.Find("TextDown").GetComponent<Text>();
		mTutorialArrow = transform.Find("TutorialArrow").GetComponent<RectTransform>();
		mTutorialArrow.gameObject.SetActive(false);
		mTutorialArrowText = transform.Find("TutorialArrowText").GetComponent<RectTransform>();
		mTutorialArrowText.gameObject.SetActive(false);
		// With empty set to true the text is cleared without calling Localization, so this step
		// does not depend on Localization having been initialised.
		SetTextDown(TranslateState.none, true);
	}

	public static void SetPanelBottomInput(bool state)
	{
		mPanelBottom.mBack.interactable = state;
		mPanelBottom.mHome.interactable = state;
	}
	
	/// <summary>
	/// The second flag picks which overlay to toggle; the two are separate objects, so both can be
	/// shown at once.
	/// </summary>
	public static void BlockScreen(bool state, bool second)
	{
		if (!second)
			mRaycastBlock.gameObject.SetActive(state);
		else
			mRaycastBlockSecond.gameObject.SetActive(state);
	}

	public static void SetTextDown(TranslateState name, bool empty)
	{
		mTextDown.text = empty ? string.Empty : Localization.Get(name);
	}

	/// <summary>
	/// The arrow is placed under parent, so position is in that parent's rect; the label goes under
	/// the arrow's child named Arrow at half scale, so it moves and turns with the arrow.
	/// </summary>
	public static void EnableArrow(Transform parent, Vector2 position, Vector2 textpos, float angle)
	{
		mTutorialArrow.SetParent(parent);
		mTutorialArrow.anchoredPosition = position;
		// This sets the world rotation directly, so the parent's own rotation is not added to
		// angle.
		mTutorialArrow.rotation = Quaternion.Euler(0f, 0f, angle);
		mTutorialArrow.localScale = Vector3.one;
		mTutorialArrow.gameObject.SetActive(true);
		mTutorialArrowText.GetComponentInChildren<Text>().text = Localization.Get(TranslateState.TutorialClickHere);
		mTutorialArrowText.SetParent(mTutorialArrow.Find("Arrow"));
		mTutorialArrowText.anchoredPosition = textpos;
		mTutorialArrowText.localScale = Vector3.one * 0.5f;
		mTutorialArrowText.gameObject.SetActive(true);
	}

	public static void DisableArrow()
	{
		mTutorialArrow.gameObject.SetActive(false);
		mTutorialArrowText.gameObject.SetActive(false);
		// Returning the label to the canvas and resetting its position, scale and rotation lets
		// the next EnableArrow start from a known state; the arrow itself stays under its last
		// parent.
		mTutorialArrowText.SetParent(mCanvas.transform);
		mTutorialArrowText.anchoredPosition = Vector2.zero;
		mTutorialArrowText.localScale = Vector3.one;
		mTutorialArrowText.rotation = Quaternion.Euler(0f, 0f, 0f);
	}
}
