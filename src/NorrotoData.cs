/*
 * Static registry of part descriptions. Init appends six entries to mList, each holding a panel
 * index, part name, detach axis string, screw flag, child names and a TranslateState. Get finds an
 * entry by name with a linear scan and returns null when none matches.
 */
using System.Collections.Generic;
using UnityEngine;

public class NorrotoData 
{
    public string mName;
    public string mDetachDir;
    public int mPanelIndex = -1;
    public string[] mChild;
    public bool mScrew;
    public TranslateState mTranslate = TranslateState.none;
    /// <summary>
    /// Shared by every caller. Init only appends, so a second call adds duplicates, though Get
    /// still returns the first match.
    /// </summary>
    public static List<NorrotoData> mList = new List<NorrotoData>();

    public static void Init()
    {
        mList.Add(new NorrotoData(4, "CM_K_Kolo", "X", true, null, TranslateState.PartNorrotoK1));
        mList.Add(new NorrotoData(1, "CM_K_LacznikStabilizatoraPrzod", "-X", true, "CM_K_Kolo", TranslateState.PartNorrotoK5));
        mList.Add(new NorrotoData(3, "CM_K_CzapkaAmortyzatoraA", "Y", true, "CM_K_LacznikStabilizatoraPrzod", TranslateState.PartNorrotoK4));
        mList.Add(new NorrotoData(0, "CM_K_SprezynaPrzod", "Y", false, "CM_K_CzapkaAmortyzatoraA", TranslateState.PartNorrotoK2));
        mList.Add(new NorrotoData(5, "CM_K_Oslona", "Y", false, "CM_K_SprezynaPrzod", TranslateState.PartNorrotoK3));
        mList.Add(new NorrotoData(2, "CM_K_AmortyzatorPrzodA", "Y", true, "CM_K_LacznikStabilizatoraPrzod|CM_K_Oslona", TranslateState.PartNorrotoK6));
    }

    public static NorrotoData Get(string name)
    {
        foreach (NorrotoData item in mList)
        {
            if (item.mName == name)
            {
                return item;
            }
        }
        return null;
    }

    public NorrotoData(int index, string name, string detachDir, bool screw, string child, TranslateState translate)
    {
        mPanelIndex = index;
        mName = name;
        mDetachDir = detachDir;
        mScrew = screw;
        mTranslate = translate;
        // A null child leaves mChild null. Otherwise '|' separates names, so the last Init entry
        // gets two children.
        if (child != null) mChild = child.Split('|');
    }
}
