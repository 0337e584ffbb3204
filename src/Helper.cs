/*
 * Static helpers for formatting times, percentages and dot-grouped numbers, for centre points of
 * transform hierarchies, price fractions and rounding to multiples, plus platform checks. Every
 * method only computes from its arguments, except SetRandomSeed, which sets Unity's global random
 * seed.
 */
using UnityEngine;

public class Helper
{
	public static string ToTime (float timeInSeconds)
	{
		// The cast drops fractional seconds: 125.7 gives "2:05".
		int min = (int)timeInSeconds / 60;
		int sec = (int)timeInSeconds % 60;
		return min.ToString () + ":" + (sec >= 10 ? sec.ToString () : "0" + sec.ToString ());
	}

	public static string ToTimeHundredth (float timeInSeconds)
	{
		// For 3.456, sec is 3 and hun is 45.6, printed as "03:46".
		int sec = (int)timeInSeconds;
		float hun = (timeInSeconds - sec) * 100;
		string hundredth = string.Empty;
		// F0 rounds, so 0.996 gives a hun of 99.6, which would print as "100": it carries into the
		// seconds. A hun of 9.7 prints as "10" and so takes no leading zero.
		if (hun >= 99.5f)
		{
			sec++;
			hun = 0;
		}
		if (hun >= 9.5f)
			hundredth = string.Format ("{0:F0}", hun);
		else
			hundredth = string.Format ("0{0:F0}", hun);
		return (sec >= 10 ? sec.ToString () : "0" + sec.ToString ()) + ":" + hundredth;
	}

	public static int ToPercent(int count, int max)
	{
		// Integer division truncates, so 2 of 3 gives 66; anything above 100 is capped.
		if (count == 0)
			return 0;
		int p = (count * 100) / max;
		return p <= 100 ? p : 100;
	}

	public static int ToPercent(float count, float max)
	{
		if (count == 0f)
			return 0;
		// Here the result is rounded, so 2 of 3 gives 67.
		int p = Mathf.RoundToInt((count * 100f) / max);
		return p <= 100 ? p : 100;
	}

	public static string ToMinutesTime (int timeInSeconds)
	{
		int min = timeInSeconds / 60;
		int sec = timeInSeconds % 60;
		// 65 gives "1:05" and 59 gives "0:59".
		return (min > 0 ? min.ToString () : "0") + ":" + (sec > 9 ? sec.ToString () : "0" + sec.ToString ());
	}

	public static string ToHoursTime(int timeInSeconds)
	{
		// 3725 gives 1 hour, leaving 125 seconds, formatted as "1:02:05"; under an hour the
		// minutes form is used with no hours part.
		int hrs = timeInSeconds / 3600;
		if (hrs == 0)
			return ToMinutesTime(timeInSeconds);
		timeInSeconds -= hrs * 3600;
		int min = timeInSeconds / 60;
		int sec = timeInSeconds % 60;
		return hrs.ToString () + ":" + (min >= 10 ? min.ToString () : "0" + min.ToString ()) + ":" + (sec >= 10 ? sec.ToString () : "0" + sec.ToString ());
	}

	public static string ToNumber(int number)
	{
		bool isPositive = number >= 0 ? true : false;
		string numberToString = Mathf.Abs(number).ToString();
		// Puts a dot every three digits from the right; i steps by 4 because each inserted dot
		// lengthens the string by one. 1234567 becomes "1234.567", then "1.234.567".
		for (int i = 3; i < numberToString.Length; i += 4)
			numberToString = numberToString.Insert(numberToString.Length - i, ".");
		return isPositive ? numberToString : "-" + numberToString;
	}

	public static string ToCash(int cash)
	{
		return "$" + ToNumber(cash);
	}

	public static string ToCoins(int cash)
	{
		// Integer division drops the remainder: 250 gives "2", while ToCoinsValCeil gives 3.
		return ToNumber(cash / 100);
	}

	public static int ToCoinsVal(int cash)
	{
		return cash / 100;
	}

	public static int ToCoinsValCeil(int cash)
	{
		return Mathf.CeilToInt(cash / 100f);
	}

	public static Vector3 GetCenter(GameObject group)
	{
		Vector3 v = new Vector3 (0, 0, 0);
		foreach (Transform t in group.transform)
			v += t.localPosition;
		// Averages only the direct children's local positions.
		return v / group.transform.childCount;
	}

	public static Vector3 GetGlobalCenter(GameObject group)
	{
		int count = 0;
		Vector3 axis = GetGlobalCenter (group.transform, ref count);
		return axis / count;
	}

	/// <summary>
	/// Sums the localPosition of every childless transform in the subtree and counts them; each of
	/// those positions is relative to that transform's own parent.
	/// </summary>
	private static Vector3 GetGlobalCenter(Transform transform, ref int count)
	{
		if (transform.childCount == 0)
		{
			count ++;
			return transform.localPosition;
		}
		Vector3 v = new Vector3 (0, 0, 0);
		foreach(Transform t in transform)
			v += GetGlobalCenter(t, ref count);
		return v;
	}

	public static int GetReplaceCash(int price)
	{
		return price / 10;
	}
	
	public static int GetRepairCash(int price)
	{
		return price / 5;
	}

	public static void SetRandomSeed()
	{
		// The cast keeps only the low 32 bits of the tick count.
		Random.seed = (int)System.DateTime.Now.Ticks;
	}

	public static int RoundMultipleInt(int value, int multiple)
	{
		// Integer division truncates toward zero: 47 with multiple 10 gives 40, and -47 gives -40.
		return (value / multiple) * multiple;
	}

	public static int RoundMultipleIntNoZero(int value, int multiple)
	{
		int val = (value / multiple) * multiple;
		// Results of zero or below are replaced by multiple: 7 with 10 gives 10.
		return val > 0 ? val : multiple;
	}

	public static bool IsEditor()
	{
		return Application.platform == RuntimePlatform.WindowsEditor ||
			Application.platform == RuntimePlatform.OSXEditor ? true : false;
	}

	public static bool IsDesktop()
	{
		return Application.platform == RuntimePlatform.OSXPlayer ||
			Application.platform == RuntimePlatform.WindowsPlayer ? true : false;
	}
}
