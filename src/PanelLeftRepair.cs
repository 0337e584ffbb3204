/*
 * Repair side panel showing the current repair icon and the progress as a percentage. The progress
 * is either computed from a count and a maximum or given directly.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelLeftRepair : PanelSide
{
    private Text mProgress;
    private Image mRepairIcon;

    public override void Awake()
    {
        base.Awake();
        mRepairIcon = transform.Find("ButtonRotate/Icon").GetComponent<Image>();
        mProgress = transform.Find("Repair/Progress").GetComponent<Text>();
    }

    public void Set(Sprite icon)
    {
        mRepairIcon.sprite = icon;
        mRepairIcon.SetNativeSize();
    }

    public void UpdateProgress(float count, float max)
    {
        mProgress.text = Helper.ToPercent(count, max) + "%";
    }

	public void UpdateProgress(float progress)
	{
        // Values above 100 show as 100%, and others are rounded to whole numbers, so 42.6 shows
        // 43%.
        if (progress > 100f)
        {
            mProgress.text = 100f + "%";
            return;
        }
		mProgress.text = Mathf.Round(progress) + "%";
    }
}
