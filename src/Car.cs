/*
 * Sets up the car model's materials. Awake registers the car as Player.mCar and caches every
 * object tagged "Reflective". Start picks a reflective or a plain diffuse shader from
 * Player.mQuality and then paints the body. SetCarMaterial gives all materials common values and
 * then overrides them by object name. It paints with mColor, which SetColor keeps up to date, so a
 * later shader switch keeps the chosen colour.
 */
using UnityEngine;

public class Car : MonoBehaviour
{
	private GameObject[] mReflective;
	/// <summary>
	/// Holds the paint that SetCarMaterial reapplies; it starts at the same default that Start
	/// passes to SetColor.
	/// </summary>
	private Color mColor = new Color(210.0f / 255.0f, 159.0f / 255.0f, 0.0f / 255.0f);

	private void Awake()
	{
		Player.mCar = this;
		mReflective = GameObject.FindGameObjectsWithTag("Reflective");
	}

	private void Start()
	{
		// Quality 0 selects plain diffuse; any other value selects the reflective shader.
		SetCarMaterial((Player.mQuality == 0) ? false : true);
		SetColor(new Color(210.0f / 255.0f, 159.0f / 255.0f, 0.0f / 255.0f));
	}

	public void SetCarMaterial(bool reflection)
	{
		foreach (GameObject go in mReflective)
		{
			Renderer render = go.GetComponent<Renderer>();
			foreach (Material mat in render.materials)
			{
				mat.shader = (reflection == true) ? Shader.Find("Legacy Shaders/Reflective/Diffuse") : Shader.Find("Legacy Shaders/Diffuse");
				mat.SetTexture("_Cube", Content.mReflection);
				mat.SetColor("_ReflectColor", new Color32(90, 90, 90, 255));
				mat.SetColor("_Color", new Color32(100, 100, 100, 255));
				mat.SetColor("_SpecColor", Color.white);
				mat.SetFloat("_Shininess", 0.2f);
				// && binds tighter than ||, so this reads as (no "Chrom" and has "Karoseria") or
				// has "Lakier". A name holding both "Chrom" and "Lakier" therefore still counts as
				// paint. SetColor repeats this test, and the two must stay equal.
				if ((go.name.Contains("Chrom") == false) && (go.name.Contains("Karoseria") == true) || (go.name.Contains("Lakier") == true))
				{
					mat.SetColor("_ReflectColor", new Color32(40, 40, 40, 255));
					mat.SetColor("_Color", mColor);
				}
				else if (go.name.Contains("Kolo") == true)
				{
					mat.SetColor("_ReflectColor", new Color32(50, 50, 50, 255));
					mat.SetColor("_Color", new Color32(180, 180, 180, 255));
					mat.SetFloat("_Shininess", 1.0f);
				}
				else if (go.name.Contains("Swiatla") == true)
				{
					if (Player.mQuality == 0)
					{
						mat.SetColor("_Color", Color.white);
					}
					else
					{
						mat.SetColor("_Color", new Color32(120, 120, 120, 255));
					}
					mat.SetColor("_ReflectColor", new Color32(210, 210, 210, 255));
					mat.SetFloat("_Shininess", 0.1f);
				}
			}
		}
	}

	public void SetColor(Color color)
	{
		foreach (GameObject go in mReflective)
		{
			if ((go.name.Contains("Chrom") == false) && (go.name.Contains("Karoseria") == true) || (go.name.Contains("Lakier") == true))
			{
				Renderer render = go.GetComponent<Renderer>();

				// Only each renderer's first material is recoloured here, while SetCarMaterial
				// sets every material; mColor changes only when at least one object matches.
				render.material.color = color;
				mColor = color;
			}
		}
	}
}
