/*
 * Keeps the active language's texts in one static array shared with every subclass, and returns
 * them by index or TranslateState value, optionally with numbers substituted. Init must run first,
 * because only a Prepare call fills mText.
 */
using UnityEngine;

public class Localization 
{
	public static string[] mText = null;

	public static string Get (int index)
	{
		return mText [index];
	}

	public static string Get (TranslateState translate)
	{
		return mText [(int)translate];
	}

	public static string Get (TranslateState translate, int val)
	{
		// Every %v becomes the number: "Time %v" with 42 gives "Time 42".
		return mText [(int)translate].Replace ("%v", val.ToString ());
	}

	public static string Get (TranslateState translate, int val1, int val2)
	{
		return mText [(int)translate].Replace ("%v1", val1.ToString ()).Replace ("%v2", val2.ToString ());
	}

	public static void Init ()
	{
		// All three Chinese variants share one table, and any unlisted language gets English.
		switch (Application.systemLanguage) 
		{
		case SystemLanguage.English:
			LocalizationEnglish.Prepare ();
			break;
		case SystemLanguage.Polish:
			LocalizationPolish.Prepare ();
			break;
		case SystemLanguage.Russian:
			LocalizationRussian.Prepare ();
			break;
		case SystemLanguage.German: 
			LocalizationGerman.Prepare ();
			break;
		case SystemLanguage.Italian:
			LocalizationItalian.Prepare ();
			break;
		case SystemLanguage.French:
			LocalizationFrench.Prepare ();
			break;
		case SystemLanguage.Spanish:
			LocalizationSpanish.Prepare ();
			break;
		case SystemLanguage.Chinese:
		case SystemLanguage.ChineseSimplified:
		case SystemLanguage.ChineseTraditional:
			LocalizationChinese.Prepare ();
			break;

		default:
			LocalizationEnglish.Prepare ();
			break;
		}
	}
}
