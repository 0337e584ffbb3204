/*
 * Saves and loads game data as a single text file in the persistent data folder. The format has
 * three levels: '|' opens a group, '^' opens an item inside it, and ':' separates an item's name
 * from its values. Writing goes Prepare, then AddGroup and AddData/AddValue calls that append to
 * one shared buffer, then Save. Save adds a closing group "X", XORs the text with a random
 * one-character key and writes it. Load reverses this and parses the text into DataGroup and
 * DataItem objects in mGroups, which callers read by name and index.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Text;

public class Data
{
	public static List<DataGroup> mGroups = new List<DataGroup>();
	private static StringBuilder mData = new StringBuilder();
	public static string mPathLoad = Application.persistentDataPath;

	public static void Prepare()
	{
		mData = new StringBuilder();
	}

	public static string GetPath()
	{
		return mPathLoad + "/";
	}

	public static bool FileExists(string filename)
	{
		return File.Exists(GetPath() + filename);
	}

	public static bool Load(string filename)
	{
		Prepare();
		// Groups from an earlier load are dropped even when the file is missing; in that case
		// mGroups stays empty and false is returned.
		mGroups.Clear();
		filename = GetPath() + filename;
		if (File.Exists(filename) == false)
		{
			return false;
		}
		mData.Append(File.ReadAllText(filename));
		Decode();
		// Empty entries are removed, so the text before the first '|' produces no group, and
		// neither does an empty "||".
		string[] groups = mData.ToString().Split(new char[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries);
		foreach (string line in groups)
		{
			string[] groups2 = line.Split(new char[] { '^' }, System.StringSplitOptions.RemoveEmptyEntries);
			if (groups2.Length > 0)
			{
				mGroups.Add(new DataGroup(groups2));
			}
		}
		return true;
	}

	public static void Save(string filename)
	{
		// Save writes whatever the buffer holds, so Prepare must start each save; afterwards the
		// buffer is left in coded form.
		AddGroup("X");
		Code();
		File.WriteAllText(GetPath() + filename, mData.ToString());
	}

	private static void Code()
	{
		// Random.Range with ints excludes the maximum, so the key is a character from 100 to 199.
		// For example, 'A' (65) XORed with key 100 becomes 37, and XORing 37 with 100 again gives
		// 65 back.
		char key = (char)Random.Range(100, 200);

		for (int i1 = 0; i1 < mData.Length; i1++)
		{
			mData[i1] = (char)(mData[i1] ^ key);
		}
		// The key is placed in front unchanged so that Decode can read it back.
		mData.Insert(0, key);
	}

	private static void Decode()
	{
		if (mData.Length == 0)
		{
			return;
		}
		char key = mData[0];

		// The loop also XORs the key character with itself, which turns it into char 0; the Remove
		// below then drops it.
		for (int i1 = 0; i1 < mData.Length; i1++)
		{
			mData[i1] = (char)(mData[i1] ^ key);
		}
		if (mData.Length > 0)
		{
			mData.Remove(0, 1);
		}
	}

	public static void AddGroup(string name)
	{
		// Strings passed here or to the AddData/AddValue overloads must not contain '|', '^' or
		// ':'. Each of these is read back as the start of a new group, item or value.
		mData.Append("|" + name);
	}

	public static void AddData(string name)
	{
		mData.Append("^" + name);
	}

	public static void AddData(string name, string value)
	{
		mData.Append("^" + name + ":" + value);
	}

	public static void AddData(string name, int value)
	{
		mData.Append("^" + name + ":" + value.ToString());
	}

	public static void AddData(string name, int value1, int value2)
	{
		mData.Append("^" + name + ":" + value1.ToString() + ":" + value2.ToString());
	}

	public static void AddData(string name, int value1, bool value2)
	{
		mData.Append("^" + name + ":" + value1.ToString() + ":" + (value2 ? "1" : "0"));
	}

	public static void AddData(string name, string value1, int value2)
	{
		mData.Append("^" + name + ":" + value1 + ":" + value2.ToString());
	}

	public static void AddData(string name, string value1, bool value2)
	{
		mData.Append("^" + name + ":" + value1 + ":" + (value2 ? "1" : "0"));
	}

	public static void AddData(string name, int value1, int value2, int value3)
	{
		mData.Append("^" + name + ":" + value1.ToString() + ":" + value2.ToString() + ":" + value3.ToString());
	}

	public static void AddData(string name, string value1, int value2, int value3)
	{
		mData.Append("^" + name + ":" + value1 + ":" + value2.ToString() + ":" + value3.ToString());
	}

	public static void AddData(string name, float value)
	{
		mData.Append("^" + name + ":" + value.ToString());
	}

	public static void AddData(string name, bool value)
	{
		mData.Append("^" + name + ":" + (value == true ? "1" : "0"));
	}

	public static void AddData(string name, bool value1, bool value2)
	{
		mData.Append("^" + name + ":" + (value1 == true ? "1" : "0") + ":" + (value2 == true ? "1" : "0"));
	}

	public static void AddData(string name, bool value1, bool value2, bool value3)
	{
		mData.Append("^" + name + ":" + (value1 == true ? "1" : "0") + ":" + (value2 == true ? "1" : "0") + ":" + (value3 == true ? "1" : "0"));
	}

	public static void AddData(string name, int[] values)
	{
		// Writes the values after the name as ":v1:v2…", so DataItem.GetValues can read them back
		// in order.
		mData.Append("^" + name);
		for (int i1 = 0; i1 < values.Length; i1++)
		{
			AddValue(values[i1]);
		}
	}

	public static void AddData(string name, List<string> values)
	{
		mData.Append("^" + name);
		foreach (string value in values)
		{
			AddValue(value);
		}
	}

	public static void AddValue(int value)
	{
		mData.Append(":" + value.ToString());
	}

	public static void AddValue(int value1, int value2)
	{
		mData.Append(":" + value1.ToString() + ":" + value2.ToString());
	}

	public static void AddValue(bool value)
	{
		mData.Append(":" + (value == true ? "1" : "0"));
	}

	public static void AddValue(string value)
	{
		mData.Append(":" + value);
	}
}

/// <summary>
/// Holds one parsed group: the first '^' segment is its name, and each further segment becomes a
/// DataItem.
/// </summary>
public class DataGroup
{
	public string mName;
	public List<DataItem> mItems = new List<DataItem>();
	
	public DataGroup(string[] group)
	{
		mName = group[0];
		for (int i1 = 1; i1 < group.Length; i1++)
		{
			// StringSplitOptions.None keeps empty values, so "A::5" keeps its empty middle value
			// and the later indices stay in place.
			string[] data = group[i1].Split(new char[] { ':' }, System.StringSplitOptions.None);
			if (data.Length > 0)
			{
				mItems.Add(new DataItem(data));
			}
		}
	}
}

/// <summary>
/// mData[0] is the item name and the values start at mData[1]; each getter takes a value index and
/// adds one. For example, "Pos:3:1" becomes ["Pos","3","1"], giving GetCount 2, GetInt(0) 3 and
/// GetBool(1) true.
/// </summary>
public class DataItem
{
	public string[] mData;

	public DataItem(string[] data)
	{
		mData = data;
	}

	public string GetName()
	{
		return mData[0];
	}

	public int GetCount()
	{
		return mData.Length - 1;
	}

	public string GetString(int index)
	{
		index++;
		// Asking for an index past the last value returns an empty string instead of throwing.
		if (index >= mData.Length)
		{
			return string.Empty;
		}
		return mData[index];
	}

	public int GetInt(int index)
	{
		index++;
		if (index >= mData.Length)
		{
			return 0;
		}
		int result = 0;
		// TryParse sets result to 0 when it fails, so unparsable text also yields 0.
		int.TryParse(mData[index], out result);
		return result;
	}

	/// <summary>
	/// def is returned only when the value is absent; a value that is present but unparsable still
	/// yields 0.
	/// </summary>
	public int GetInt(int index, int def)
	{
		index++;
		if (index >= mData.Length)
		{
			return def;
		}
		int result = 0;
		int.TryParse(mData[index], out result);
		return result;
	}

	public float GetFloat(int index)
	{
		index++;
		if (index >= mData.Length)
		{
			return 0.0f;
		}
		float result = 0.0f;
		float.TryParse(mData[index], out result);
		return result;
	}

	public bool GetBool(int index)
	{
		index++;
		if (index >= mData.Length)
		{
			return false;
		}
		// Only "1" counts as true; any other text, "true" included, gives false.
		return mData[index] == "1" ? true : false;
	}

	public void GetValues(int[] values)
	{
		// Fills exactly values.Length entries, using 0 for any value the item lacks.
		for (int i1 = 0; i1 < values.Length; i1++)
		{
			values[i1] = GetInt(i1);
		}
	}

	public void GetValues(List<string> values)
	{
		// Appends every value after the name without clearing the list first.
		for (int i1 = 0; i1 < GetCount(); i1++)
		{
			values.Add(GetString(i1));
		}
	}
}
