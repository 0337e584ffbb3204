/*
 * Runs a scripted, step-by-step tutorial as a static state machine over the ordinals of
 * TutorialState. Each step's SetData case shows panels, arrows or 3D hints and sets mContinue to
 * the one event string that ends the step. Other game code and this Update report events through
 * SetNext, which advances only on a match. Init builds the host object and hint prefabs only while
 * Player.mTutorial is false, Reset tears everything down and rebuilds it, and CompleteTutorial
 * marks the tutorial done and lifts every lock the steps imposed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour
{
    public static Tutorial mTutorial = null;

    public static bool mDoorEnabled = true,
                       mActive = false;

    /// <summary>
    /// Index of the current step; -1 means the one-second start delay in Update has not yet
    /// elapsed. It is cast straight to TutorialState, so it must stay in step with the enum order.
    /// </summary>
    public static int mState = -1;

    /// <summary>
    /// The event string the current step waits for; while it is empty, events such as InputDown are
    /// ignored.
    /// </summary>
    public static string mContinue = string.Empty;

    public static float mTimeStart = 0;


    /// <summary>
    /// Declaration order is the script order, because SetNext casts the incremented mState to this
    /// enum; inserting or moving a value shifts every later step.
    /// </summary>
    private enum TutorialState
    {
        Welcome, NorrotoInfo, SelectCarArrow, Accept, RepairInfo,
        SelectFirstArrow, ButtonDetach, Unscrew, WaitEndUnscrew,
        DetachOther, ClickP1, DetachP1,
        ClickP2, DetachP2, WaitToRedScrew,
        UseSpray, WaitToEndSpray, EndSpray, WaitUnscrewRed,
        ClickP3, DetachP3, ClickP4, DetachP4,
        WaitToDestroyed, Destroyed,
        ButtonDetachNext,
        Attach, ChooseCorrect, Replace, SelectCorrect,
        AttachOthers, AllAttached,
        End,
        Complete
    }

    private static TutorialState mNextState = TutorialState.Welcome;


    public static string mGroup = string.Empty;
    /// <summary>
    /// While true, Update counts mWaitTime down and fires TimeOff once it drops below zero.
    /// </summary>
    private static bool mTimer = false;
    private static float mWaitTime = 0f;


    private static GameObject mTutorialArrow3D = null;
    private static TextMesh mTutorialText3D = null;

    /// <summary>
    /// Nothing is created once Player.mTutorial is set, and the hint methods dereference the prefab
    /// copies made here, so they need a successful Init; the copies lose their (Clone) suffix and
    /// stay hidden until a step places them.
    /// </summary>
    public static void Init()
    {
        if (!Player.mTutorial)
        {
            mTutorial = new GameObject("Tutorial").AddComponent<Tutorial>();

            mTutorialArrow3D = (GameObject)Instantiate(Resources.Load("Prefabs/TutorialArrow3D"));
            mTutorialArrow3D.SetActive(false);
            mTutorialArrow3D.name = mTutorialArrow3D.name.Replace("(Clone)", string.Empty);

            GameObject text = (GameObject)Instantiate(Resources.Load("Prefabs/TutorialText3D"));
            mTutorialText3D = text.GetComponent<TextMesh>();
            mTutorialText3D.gameObject.SetActive(false);
            mTutorialText3D.name = mTutorialText3D.name.Replace("(Clone)", string.Empty);

            mTutorialText3D.text = Localization.Get(TranslateState.TutorialClickHere);

            mActive = true;
        }
    }

    void Awake()
    {
        // Keeps the host alive across scene loads, so Update keeps driving the steps after a scene
        // change.
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        // Car selection stays off until the SelectCarArrow step enables it.
        SetCarUse(false);
    }

    public void Update()
    {
        // mTimeStart accumulates frame time, so the Welcome step appears about one second after
        // the host starts.
        if (mState == -1)
        {
            mTimeStart += Time.deltaTime;

            if (mTimeStart >= 1f)
            {
                mState = 0;
                SetData();
            }
        }

        // Every press is reported as InputDown, which is the event that steps showing a panel with
        // a Continue prompt expect.
        if (GameInput.GetDown())
            SetNext("InputDown");

        if (mTimer)
        {
            mWaitTime -= Time.deltaTime;

            if (mWaitTime < 0f)
                SetNext("TimeOff");
        }

        // Turns the 3D hint text toward the camera every frame while it exists.
        if (mTutorialText3D)
            mTutorialText3D.transform.LookAt(Camera.main.transform.position);
    }

    /// <summary>
    /// Example: in Welcome (0) mContinue is InputDown, so a press sets mState to 1 and SetData
    /// shows NorrotoInfo; any other string, such as SelectCar arriving early, is dropped.
    /// </summary>
    public static void SetNext(string data)
    {
        if (data == mContinue)
        {
            mState++;
            mNextState = (TutorialState)mState;
            SetData();
        }
    }

    /// <summary>
    /// Dereferences both hint objects, so Init must have created them; every static returns to its
    /// initial value before Init rebuilds, which restarts the one-second delay.
    /// </summary>
    public static void Reset()
    {
        Destroy(GameObject.Find("Tutorial"));
        Destroy(mTutorialArrow3D.gameObject);
        Destroy(mTutorialText3D.gameObject);

        mTutorial = null;

        mDoorEnabled = true;
        mActive = false;

        mState = -1;

        mContinue = string.Empty;

        mTimeStart = 0;

        mGroup = string.Empty;
        mTimer = false;
        mWaitTime = 0;

        mNextState = TutorialState.Welcome;

        mTutorialArrow3D = null;
        mTutorialText3D = null;

        Init();
    }

    public static void SetData()
    {
        // Cleared first, so a step that sets no event, Complete, leaves nothing for SetNext to
        // match and no later event advances past it.
        mContinue = string.Empty;

        switch (mNextState)
        {
            case TutorialState.Welcome:
                Interface.mPanelTutorial.Set(TranslateState.TutorialNorrotoWelcome, TranslateState.Continue);
                Interface.mPanelTutorial.Show();
                mContinue = "InputDown";
                break;
            case TutorialState.NorrotoInfo:
                Interface.mPanelTutorial.HideSilent();
                Interface.mPanelTutorial.Set(TranslateState.TutorialNorrotoNorrotoInfo, TranslateState.Continue);
                Interface.mPanelTutorial.Show();
                mContinue = "InputDown";
                break;
            case TutorialState.SelectCarArrow:
                // Car selection is first allowed here, and the arrow and text hang above the
                // object named CarM.
                SetCarUse(true);
                Interface.mPanelTutorial.Hide();
                EnableArrow3D(GameObject.Find("CarM").transform, new Vector3(0, 1.5f, 0), new Vector3(0, 0, 0), new Vector3(0.3f, 0.3f, 0.3f));
                EnableText3D(GameObject.Find("CarM").transform, new Vector3(0, 1.9f, 0), new Vector3(-1, 1, 1));
                mContinue = "SelectCar";
                break;
            case TutorialState.Accept:
                // Hides the 3D hints; the 2D arrow now points at the order panel's ButtonOk.
                DisableeArrow3D();
                Interface.EnableArrow(Interface.mPanelStartOrder.transform.Find("ButtonOk"), new Vector2(0f, 0f), new Vector2(0f, 150f), 180f);
                mContinue = "Accept";
                break;
            case TutorialState.RepairInfo:
                Interface.DisableArrow();
                Interface.mPanelTutorial.Set(TranslateState.TutorialNorrotoRepairInfo, TranslateState.Continue);
                Interface.mPanelTutorial.Show();
                mContinue = "InputDown";
                break;
            case TutorialState.SelectFirstArrow:
                // Only the unit named CM_K_Kolo stays clickable, so the player cannot pick a
                // different part.
                LockUnits("CM_K_Kolo");
                Interface.mPanelTutorial.Hide();
                // The target is looked up by its hierarchy path under Norroto_Minigra/Body, so
                // renaming or moving that object breaks this step with a null reference.
                EnableArrow3D(GameObject.Find("Norroto_Minigra/Body/CM_K_Kolo").transform, new Vector3(0.2f, 0, 0), new Vector3(0, 0, 270), new Vector3(0.1f, 0.1f, 0.1f));
                // The text is parented to the arrow, so its offset and scale are in the arrow's
                // already scaled space.
                EnableText3D(mTutorialArrow3D.transform, new Vector3(0, 1.9f, 0), new Vector3(-3, 3, 3));
                mContinue = "SelectUnit1";
                break;
            case TutorialState.ButtonDetach:
                DisableeArrow3D();
                Interface.EnableArrow(Interface.mPanelLeft.transform.Find("ButtonRemove"), new Vector2(50f, 67f), new Vector2(72f, 75f), 270f);
                mContinue = "GameStart";
                break;
            case TutorialState.Unscrew:
                // Screwing is blocked while the explanation panel is up; WaitEndUnscrew enables it
                // again.
                SetScrewUse(false);
                Interface.DisableArrow();
                Interface.mPanelTutorial.Set(TranslateState.TutorialNorrotoUnscrew, TranslateState.Continue);
                Interface.mPanelTutorial.Show();
                mContinue = "InputDown";
                break;
            case TutorialState.WaitEndUnscrew:
                SetScrewUse(true);
                Interface.mPanelTutorial.Hide();
                mContinue = "EndUnscrew";
                break;
            case TutorialState.DetachOther:
                Interface.mPanelTutorial.Set(TranslateState.TutorialNorrotoDetachOther, TranslateState.Continue);
                Interface.mPanelTutorial.Show();
                mContinue = "InputDown";
                break;
            case TutorialState.ClickP1:
                UnlockUnits();
                Interface.mPanelTutorial.Hide();
                EnableArrow3D(GameObject.Find("Norroto_Minigra/Body/CM_K_LacznikStabilizatoraPrzod").transform, new Vector3(-0.035f, 0.06f, 0), new Vector3(0, 0, 90f), new Vector3(0.05f, 0.05f, 0.05f));
                EnableText3D(mTutorialArrow3D.transform, new Vector3(0, 3, 0), new Vector3(-5, 5, 5));
                mContinue = "SelectUnit2";
                break;
            case TutorialState.DetachP1:
                // Each DetachP step locks every unit except the one just selected and points the
                // 2D arrow at ButtonRemove; the event each step waits for differs.
                LockUnits("CM_K_LacznikStabilizatoraPrzod");
                DisableeArrow3D();
                Interface.EnableArrow(Interface.mPanelLeft.transform.Find("ButtonRemove"), new Vector2(50f, 67f), new Vector2(72f, 75f), 270f);
                mContinue = "EndUnscrew";
                break;
            case TutorialState.ClickP2:
                UnlockUnits();
                Interface.DisableArrow();
                EnableArrow3D(GameObject.Find("Norroto_Minigra/Body/CM_K_CzapkaAmortyzatoraA").transform, new Vector3(0, 0.08f, 0), new Vector3(0, 0, 0), new Vector3(0.05f, 0.05f, 0.05f));
                EnableText3D(mTutorialArrow3D.transform, new Vector3(0, 1.2f, 0), new Vector3(-5, 5, 5));
                mContinue = "SelectUnit3";
                break;
            case TutorialState.DetachP2:
                LockUnits("CM_K_CzapkaAmortyzatoraA");
                DisableeArrow3D();
                Interface.EnableArrow(Interface.mPanelLeft.transform.Find("ButtonRemove"), new Vector2(50f, 67f), new Vector2(72f, 75f), 270f);
                mContinue = "ButtonDetach";
                break;
            case TutorialState.WaitToRedScrew:
                // Waits for RedScrew without changing the UI, so the current screen stays as it
                // is.
                mContinue = "RedScrew";
                break;
            case TutorialState.UseSpray:
                Interface.mPanelTutorial.Set(TranslateState.TutorialNorrotoUseSpray, TranslateState.Continue);
                Interface.mPanelTutorial.Show();
                mContinue = "InputDown";
                break;
            case TutorialState.WaitToEndSpray:
                Interface.mPanelTutorial.Hide();
                // Screw.Clean reports EndSpray when it is called on a screw that is already clean
                // while the tutorial is active.
                mContinue = "EndSpray";
                break;
            case TutorialState.EndSpray:
                Interface.mPanelTutorial.Set(TranslateState.TutorialNorrotoEndSpray, TranslateState.Continue);
                Interface.mPanelTutorial.Show();
                mContinue = "InputDown";
                break;
            case TutorialState.WaitUnscrewRed:
                Interface.mPanelTutorial.Hide();
                mContinue = "EndUnscrew";
                break;
            case TutorialState.ClickP3:
                UnlockUnits();
                Interface.DisableArrow();
                EnableArrow3D(GameObject.Find("Norroto_Minigra/Body/CM_K_SprezynaPrzod").transform, new Vector3(-0.1f, 0, 0), new Vector3(0, 0, 90), new Vector3(0.05f, 0.05f, 0.05f));
                EnableText3D(mTutorialArrow3D.transform, new Vector3(0, 3, 0), new Vector3(-5, 5, 5));
                mContinue = "SelectUnit4";
                break;
            case TutorialState.DetachP3:
                LockUnits("CM_K_SprezynaPrzod");
                DisableeArrow3D();
                Interface.EnableArrow(Interface.mPanelLeft.transform.Find("ButtonRemove"), new Vector2(50f, 67f), new Vector2(72f, 75f), 270f);
                mContinue = "Detached";
                break;
            case TutorialState.ClickP4:
                UnlockUnits();
                Interface.DisableArrow();
                Interface.DisableArrow();
                EnableArrow3D(GameObject.Find("Norroto_Minigra/Body/CM_K_Oslona").transform, new Vector3(-0.06f, 0, 0), new Vector3(0, 0, 90), new Vector3(0.05f, 0.05f, 0.05f));
                EnableText3D(mTutorialArrow3D.transform, new Vector3(0, 3, 0), new Vector3(-5, 5, 5));
                mContinue = "SelectUnit5";
                break;
            case TutorialState.DetachP4:
                LockUnits("CM_K_Oslona");
                DisableeArrow3D();
                Interface.EnableArrow(Interface.mPanelLeft.transform.Find("ButtonRemove"), new Vector2(50f, 67f), new Vector2(72f, 75f), 270f);
                mContinue = "Detached";
                break;
            case TutorialState.WaitToDestroyed:
                UnlockUnits();
                Interface.DisableArrow();
                Interface.mPanelTutorial.Hide();
                EnableArrow3D(GameObject.Find("Norroto_Minigra/Body/CM_K_AmortyzatorPrzodA").transform, new Vector3(-0.1f, 0, 0), new Vector3(0, 0, 90), new Vector3(0.05f, 0.05f, 0.05f));
                EnableText3D(mTutorialArrow3D.transform, new Vector3(0, 3, 0), new Vector3(-5, 5, 5));
                mContinue = "SelectUnit6";
                break;
            case TutorialState.Destroyed:
                DisableeArrow3D();
                Interface.mPanelTutorial.Set(TranslateState.TutorialNorrotoDestroyed, TranslateState.Continue);
                Interface.mPanelTutorial.Show();
                mContinue = "InputDown";
                break;
            case TutorialState.ButtonDetachNext:
                Interface.mPanelTutorial.Hide();
                Interface.EnableArrow(Interface.mPanelLeft.transform.Find("ButtonRemove"), new Vector2(50f, 67f), new Vector2(72f, 75f), 270f);
                mContinue = "EndUnscrew";
                break;
            case TutorialState.Attach:
                Interface.DisableArrow();
                // From here through AllAttached the steps alternate: BlockScreen(true, true) with
                // a panel that waits for a press, then BlockScreen(false, true) with the panel
                // hidden while the player performs the action.
                Interface.BlockScreen(true, true);
                Interface.mPanelTutorial.HideSilent();
                Interface.mPanelTutorial.Set(TranslateState.TutorialNorrotoAttach, TranslateState.Continue);
                Interface.mPanelTutorial.Show();
                mContinue = "InputDown";

                break;
            case TutorialState.ChooseCorrect:
                Interface.mPanelTutorial.HideSilent();
                Interface.BlockScreen(false, true);
                mContinue = "ChooseDestroyed";
                break;
            case TutorialState.Replace:
                Interface.BlockScreen(true, true);
                Interface.mPanelTutorial.Set(TranslateState.TutorialNorrotoReplace, TranslateState.Continue);
                Interface.mPanelTutorial.Show();
                mContinue = "InputDown";
                break;
            case TutorialState.SelectCorrect:
                Interface.BlockScreen(false, true);
                Interface.mPanelTutorial.HideSilent();
                mContinue = "Replaced";
                break;
            case TutorialState.AttachOthers:
                Interface.BlockScreen(true, true);
                Interface.mPanelTutorial.HideSilent();
                Interface.mPanelTutorial.Set(TranslateState.TutorialNorrotoAttachOthers, TranslateState.Continue);
                Interface.mPanelTutorial.Show();
                mContinue = "InputDown";
                break;
            case TutorialState.AllAttached:
                Interface.BlockScreen(false, true);
                Interface.mPanelTutorial.HideSilent();
                mContinue = "Complete";
                break;
            case TutorialState.End:
                Interface.mPanelTutorial.HideSilent();
                Interface.mPanelTutorial.Set(TranslateState.TutorialNorrotoEnd, TranslateState.Continue);
                Interface.mPanelTutorial.Show();
                mContinue = "InputDown";
                break;
            case TutorialState.Complete:
                CompleteTutorial();
                break;
        }
    }

    public static void SetCarUse(bool state)
    {
        Player.mWorkshop.mCanUse = state;
    }

    /// <summary>
    /// Enables the collider of the unit whose name equals exception and disables all the others; a
    /// name that matches nothing locks every unit.
    /// </summary>
    public static void LockUnits(string exception)
    {
        foreach (NorrotoUnit unit in NorrotoGame.mUnits)
            unit.SetCollider(unit.name == exception ? true : false);
    }

    public static void UnlockUnits()
    {
        foreach (NorrotoUnit unit in NorrotoGame.mUnits)
            unit.SetCollider(true);
    }

    public static void SetScrewUse(bool state)
    {
        Player.mNorrotoScrew.mCanUse = state;
    }

    public static void SetPanelBottom(bool state)
    {
        Interface.mPanelBottom.transform.Find("ButtonBack").GetComponent<Button>().interactable = state;
        Interface.mPanelBottom.transform.Find("ButtonHome").GetComponent<Button>().interactable = state;
    }

    /// <summary>
    /// Parents the arrow to the target so it moves with it; position, rotation and scale are local
    /// to that parent.
    /// </summary>
    public static void EnableArrow3D(Transform parent, Vector3 localPos, Vector3 localRot, Vector3 scale)
    {
        mTutorialArrow3D.transform.SetParent(parent);
        mTutorialArrow3D.transform.localPosition = localPos;
        mTutorialArrow3D.transform.localRotation = Quaternion.Euler(localRot);
        mTutorialArrow3D.transform.localScale = scale;
        mTutorialArrow3D.SetActive(true);
    }

    public static void EnableText3D(Transform parent, Vector3 localPos, Vector3 scale)
    {
        mTutorialText3D.transform.SetParent(parent);
        mTutorialText3D.transform.localPosition = localPos;
        mTutorialText3D.transform.localScale = scale;
        mTutorialText3D.gameObject.SetActive(true);
    }

    /// <summary>
    /// Unparenting keeps the hints from moving with, or being destroyed along with, the object they
    /// last marked.
    /// </summary>
    public static void DisableeArrow3D()
    {
        mTutorialArrow3D.SetActive(false);
        mTutorialArrow3D.transform.SetParent(null);

        mTutorialText3D.gameObject.SetActive(false);
        mTutorialText3D.transform.SetParent(null);
    }

    /// <summary>
    /// Setting Player.mTutorial makes later Init calls create nothing, and every lock the steps may
    /// have applied (car, units, screws, arrows, bottom buttons) is lifted before the objects are
    /// destroyed.
    /// </summary>
    public static void CompleteTutorial()
    {
        mActive = false;
        Player.mTutorial = true;

        Interface.mPanelTutorial.HideSilent();
        SetCarUse(true);
        UnlockUnits();
        SetScrewUse(true);
        DisableeArrow3D();
        Interface.DisableArrow();
        SetPanelBottom(true);

        Destroy(GameObject.Find("Tutorial"));
        Destroy(mTutorialArrow3D.gameObject);
        Destroy(mTutorialText3D.gameObject);
    }
}
