using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base of the canvas panels. A panel starts hidden; Show and Hide animate it through the
/// animator's "state" bool (the hide clip ends in HideSilent), the silent pair switches it at once.
/// </summary>
public class Panel : MonoBehaviour
{
	/// <summary>
	/// Shared by all panels: the open top panel, and the child panel shown inside it, which the
	/// bottom bar's Back and Home serve.
	/// </summary>
	public static Panel mPanelSelected = null;
	public static Panel mPanelChildSelected = null;

	[System.NonSerialized]
	public Animator mAnimator;
	[System.NonSerialized]
	public RectTransform mRect;
	[System.NonSerialized]
	public ScrollRect mScrollRect;

	public virtual void Awake()
	{
		mAnimator = GetComponent<Animator>();
		mRect = GetComponent<RectTransform>();
		gameObject.SetActive(false);
	}

	public virtual void Start()
	{
	}

	/// <summary>
	/// The bottom bar shows with the panel, as nothing else shows it.
	/// </summary>
	public virtual void Show()
	{
		ShowSilent();
		mAnimator.SetBool("state", true);
		Interface.mPanelBottom.Show();
	}

	public virtual void Hide()
	{
		mAnimator.SetBool("state", false);
		Interface.mPanelBottom.Hide();
	}

	public virtual void ShowSilent()
	{
		gameObject.SetActive(true);
	}

	public virtual void HideSilent()
	{
		gameObject.SetActive(false);
	}

	public virtual void Back()
	{
		Hide();
	}

	public virtual void Home()
	{
		mPanelSelected.Hide();
	}

	public void SelectChildPanel(Panel panel)
	{
		SetChildPanel(panel);
		Interface.mPanelBottom.SetHomeActive(true);
	}

	public void SelectChildPanelNoHome(Panel panel)
	{
		SetChildPanel(panel);
		Interface.mPanelBottom.SetHomeActive(false);
	}

	/// <summary>
	/// Hides the current child and shows the given one in its place; null leaves no child.
	/// </summary>
	private void SetChildPanel(Panel panel)
	{
		if (mPanelChildSelected != null)
		{
			mPanelChildSelected.HideSilent();
		}
		mPanelChildSelected = panel;
		if (panel != null)
		{
			panel.ShowSilent();
		}
	}
}
