using UnityEngine;

/// <summary>
/// The country list of the player data form: one row per country; a tap on a row returns to the
/// form with that country.
/// </summary>
public class PanelPlayerCountryData : Panel
{
	private static string[] mCountries = new string[]
	{
		"Argentina", "Australia", "Austria", "Belgium", "Brazil", "Canada", "China", "Croatia",
		"Czech Republic", "Denmark", "Finland", "France", "Germany", "Greece", "Hungary", "India",
		"Ireland", "Italy", "Japan", "Lithuania", "Mexico", "Netherlands", "Norway", "Poland",
		"Portugal", "Romania", "Russia", "Slovakia", "Spain", "Sweden", "Ukraine", "United Kingdom",
		"United States"
	};

	public override void Awake()
	{
		base.Awake();
		Transform content = transform.Find("Items/Viewport/Content");
		GameObject prefab = (GameObject)Resources.Load("Prefabs/UI/CountryItem");
		foreach (string country in mCountries)
		{
			// Instantiate wakes the row, so its name label is found before Set.
			GameObject item = Instantiate<GameObject>(prefab);
			item.transform.SetParent(content, false);
			item.name = item.name.Replace("(Clone)", string.Empty);
			item.GetComponent<CountryItem>().Set(country);
		}
	}

	/// <summary>
	/// Back to the form the way OnClickCountry left it: no animation, the screen stays blocked.
	/// </summary>
	public void SelectedCountry(string country)
	{
		HideSilent();
		Interface.mPanelPlayerData.ShowSilent();
		Interface.mPanelPlayerData.onChangeCountry(country);
	}
}
