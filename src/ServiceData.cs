/*
 * Keeps a static list of serviceable chassis parts, each pairing a unit name with two
 * TranslateState values; Init fills it, and GetRandom and GetService read it.
 */
using System.Collections.Generic;

public class ServiceData
{
    public TranslateState[] mTranslate;
    public string mName = string.Empty;

    public ServiceData(TranslateState[] translate, string name)
    {
        mTranslate = translate;
        mName = name;
    }

    public static List<ServiceData> mChassis = new List<ServiceData>();

    /// <summary>
    /// Appends without clearing, so it must run before the lookups, and a second call adds four
    /// more entries.
    /// </summary>
    public static void Init()
    {
        mChassis.Add(new ServiceData(new TranslateState[2] { TranslateState.OrderInfoMountingKit1, TranslateState.OrderInfoMountingKit2 }, "CM_K_CzapkaAmortyzatoraA"));
        mChassis.Add(new ServiceData(new TranslateState[2] { TranslateState.OrderInfoSpring1, TranslateState.OrderInfoSpring2 }, "CM_K_SprezynaPrzod"));
        mChassis.Add(new ServiceData(new TranslateState[2] { TranslateState.OrderInfoProtectionKit1, TranslateState.OrderInfoProtectionKit2 }, "CM_K_Oslona"));
        mChassis.Add(new ServiceData(new TranslateState[2] { TranslateState.OrderInfoShockAbsorber1, TranslateState.OrderInfoShockAbsorber2 }, "CM_K_AmortyzatorPrzodA"));
    }

    public static ServiceData GetRandom()
    {
        // The integer Range excludes its maximum, giving an index from 0 to Count - 1; on an empty
        // list it returns 0 and the indexer throws.
        return mChassis[UnityEngine.Random.Range(0, mChassis.Count)];
    }

    public static ServiceData GetService(string unitName)
    {
        foreach (ServiceData service in mChassis)
            if (service.mName == unitName)
                return service;
        return null;
    }
}
