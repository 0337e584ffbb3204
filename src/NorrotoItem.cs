/*
 * Button for one unit in the detached-units list, remembering the unit it was built for. Set fills
 * the name and icon from the unit's data and paints it white, and Refresh recolours it red or
 * green by the unit's destroyed flag. A click depends on whether the replace panel is open. If it
 * is not, a destroyed unit opens that panel and is stored as PanelReplace.mSelected, while an
 * intact unit is attached, or the attach/detach panel names the unit that must be attached first.
 * If it is open, the stored item's unit is repaired, and any other item shows an error.
 */
using UnityEngine;
using UnityEngine.UI;

public class NorrotoItem : MonoBehaviour
{
    [System.NonSerialized]
    public NorrotoUnit mUnit;
    [System.NonSerialized]
    public RectTransform mRect;
    private Image mImage;
    private Text mName;
    private Image mIcon;
    
    private void Awake()
    {
        mImage = GetComponent<Image>();
        mName = transform.Find("Name").GetComponent<Text>();
        mIcon = transform.Find("Icon").GetComponent<Image>();
    }

    public void Set(NorrotoUnit unit)
    {
        mUnit = unit;
        mImage.color = Color.white;
        mName.text = Localization.Get(unit.mData.mTranslate);
        mIcon.sprite = Content.GetUnitUI(mUnit.mData.mName);
        mIcon.SetNativeSize();
    }

    public void Refresh()
    {
        mImage.color = (mUnit.mDestroyed) ? Color.red : Color.green;
    }

    public void onClick()
    {
        if (!Interface.mPanelReplace.gameObject.activeInHierarchy)
        {       
            if (mUnit.mDestroyed)
            {
                if(Tutorial.mActive)
                {
                    Tutorial.SetNext("ChooseDestroyed");
                }

                Interface.mPanelDetached.HideSilent();
                Interface.mPanelReplace.Show();
                PanelReplace.mSelected = this;
            }
            else
            {
				if (mUnit.GetFirstNeedAttached() != null)
				{
					Interface.mPanelAttachDetach.Set(mUnit, false);
					Interface.mPanelAttachDetach.Show();
					// Returning here skips the tap sound played at the end of the handler.
					return;
				}
				Player.mNorrotoGame.Attach(mUnit);
            }
        }
        else
        {
            // Only the item stored when the replace panel opened counts as correct.
            if (PanelReplace.mSelected.mUnit == mUnit)
            {
                mUnit.mDestroyed = false;
                Interface.mPanelDetached.Show();
                Interface.mPanelReplace.HideSilent();

                if (Tutorial.mActive)
                {
                    Tutorial.SetNext("Replaced");
                }
            }
            else
            {
                Interface.mPanelDetached.Show();
                Interface.mPanelReplace.HideSilent();
                Interface.mPanelInfo.Set(TranslateState.InfoUnitNotCorrect);
                Interface.mPanelInfo.Show();
            }
        }

        Audio.PlayOneTime(SoundType.Tap);
    }
}
