/*
 * Loads shared assets from Resources into static fields so other classes can reach them without
 * references. These include icon and unit sprites, highlight materials, the reflection cubemap,
 * button sprites, workshop textures and sound clips. Init must run before any lookup or field
 * read; Audio.Init and Car.SetCarMaterial both read what it loads. Each getter does a linear
 * search of its loaded array by asset name, logs a miss and returns null for it. Callers must
 * therefore handle null.
 */
using UnityEngine;

public class Content : MonoBehaviour
{
	public static Sprite[] mUnits;
	public static Material mMaterialSelected;
	public static Material mMaterialSelectedGlass;
	public static Material mMaterialDetachAttach;
	public static Material mMaterialDetachAttachGlass;
	public static Material mMaterialNeedDetach;
	public static Material mMaterialNeedDetachGlass;
	public static Material mMaterialMissing;
	public static Material mMaterialDetached;
	public static Material mMaterialDiagnosed;
	public static Cubemap mReflection;
	public static Sprite mButtonNormal;
	public static Sprite mButtonPressed;
	public static Sprite mButtonDisabled;
	public static Sprite mButtonDisabledPressed;
	public static Sprite mButtonSimple;
	public static Sprite[] mIcons = null;
	public static Texture[] mWorkshopScreen;
	public static AudioClip[] mSounds;
	
	public static void Init()
	{
		// Icons must be loaded first, because the button sprites below are looked up among them
		// through GetIcon.
		mIcons = Resources.LoadAll<Sprite>("Textures/Icons");
		mUnits = Resources.LoadAll<Sprite>("Textures/Units");
		mMaterialSelected = (Material)Resources.Load("Materials/Selected", typeof(Material));
		mMaterialSelectedGlass = (Material)Resources.Load("Materials/SelectedGlass", typeof(Material));
		mMaterialDetachAttach = (Material)Resources.Load("Materials/DetachAttach", typeof(Material));
		mMaterialDetachAttachGlass = (Material)Resources.Load("Materials/DetachAttachGlass", typeof(Material));
		mMaterialNeedDetach = (Material)Resources.Load("Materials/NeedDetach", typeof(Material));
		mMaterialNeedDetachGlass = (Material)Resources.Load("Materials/NeedDetachGlass", typeof(Material));
		mMaterialMissing = (Material)Resources.Load("Materials/Missing", typeof(Material));
		mMaterialDetached = (Material)Resources.Load("Materials/Detached", typeof(Material));
		mMaterialDiagnosed = (Material)Resources.Load("Materials/Diagnosed", typeof(Material));
		mReflection = (Cubemap)Resources.Load("Materials/Reflection", typeof(Cubemap));
		mButtonNormal = GetIcon("BigButton");
		mButtonPressed = GetIcon("BigButtonPressed");
		mButtonDisabled = GetIcon("BigButtonDisabled");
		mButtonDisabledPressed = GetIcon("BigButtonDisabledPressed");
		mButtonSimple = GetIcon("ButtonSimple");
		mWorkshopScreen = Resources.LoadAll<Texture>("Textures/WorkshopScreen");
		mSounds = Resources.LoadAll<AudioClip>("Sounds");
	}

	public static Sprite GetIcon(string name)
	{
		// With duplicate names, the first sprite in load order wins. Before Init, mIcons is null
		// and this foreach throws.
		foreach (Sprite sprite in mIcons)
		{
			if (sprite.name == name)
			{
				return sprite;
			}
		}
		Debug.Log("Not found sprite Icon: " + name);
		return null;
	}
	
	public static Sprite GetUnitUI(string name)
	{
		// Uses the same search as GetIcon, here over the unit sprites loaded from
		// "Textures/Units".
		foreach (Sprite sprite in mUnits)
		{
			if (sprite.name == name)
			{
				return sprite;
			}
		}
		Debug.Log("Not found sprite Unit: " + name);
		return null;
	}
	
	public static AudioClip GetAudio(string name)
	{
		// Searches the clips loaded from "Sounds"; Audio.Init stores a null result as it is.
		foreach (AudioClip clip in mSounds)
		{
			if (clip.name == name)
			{
				return clip;
			}
		}
		Debug.Log("Not found sound: " + name);
		return null;
	}
}
