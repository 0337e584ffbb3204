/*
 * Country list entry: Set shows a name, and OnClick passes that same displayed text to the country
 * data panel's selection.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountryItem : MonoBehaviour
{
    private Text mName;
    
    private void Awake()
    {
        mName = transform.Find("Name").GetComponent<Text>();
    }

    public void Set(string name)
    {
        mName.text = name;
    }

    public void OnClick()
    {
        Interface.mPanelPlayerCountryData.SelectedCountry(mName.text);
    }
}
