/*
 * Defines the catalogue of order descriptions and chooses one for each new order. Init fills mAny
 * with generic entries (service '0', which make Service.Set mark a random part group). It fills
 * mDefinite with entries tied to a service letter, which Service.Set matches against unit service
 * strings; entries come in pairs that share a letter. For each definite entry Init stores a
 * per-tractor level from GetUnitMaxLevel, which Get(ETractor) compares with the player's level.
 * Init must run before any order is created or loaded, because both Get overloads search these
 * lists.
 */
using UnityEngine;
using System.Collections.Generic;

public class ServiceData
{
    /// <summary>
    /// Translation key of the text shown for the order.
    /// </summary>
    public ETranslate mTranslate;
    /// <summary>
    /// Key written to save data and resolved back to this instance by Get(string).
    /// </summary>
    public string mCode;
    /// <summary>
    /// '0' means generic; any other character selects the units whose service string contains it.
    /// </summary>
    public char mService = '0';
    /// <summary>
    /// When true, Service.Set marks every matching unit red instead of a random 4 to 9; every entry
    /// built in Init passes false.
    /// </summary>
    public bool mAll;
    /// <summary>
    /// Level per tractor, indexed by ETractor; 0 keeps the entry out of Get(ETractor) for that
    /// tractor.
    /// </summary>
    public int[] mLevel = new int[(int)ETractor.Count];

    public ServiceData(ETranslate translate, string code, char service, bool all)
    {
        mTranslate = translate;
        mCode = code;
        mService = service;
        mAll = all;
    }

    public static List<ServiceData> mDefinite = new List<ServiceData> ();
    public static List<ServiceData> mAny = new List<ServiceData> ();
    /// <summary>
    /// Scratch candidate list for Get(ETractor), cleared on each call.
    /// </summary>
    private static List<ServiceData> mList = new List<ServiceData> ();

    public static void Init()
    {
        mAny.Add (new ServiceData (ETranslate.ServiceInfo1, "A1", '0', false));
        mAny.Add (new ServiceData (ETranslate.ServiceInfo2, "A2", '0', false));
        mAny.Add (new ServiceData (ETranslate.ServiceInfo3, "A3", '0', false));
        mAny.Add (new ServiceData (ETranslate.ServiceInfo4, "A4", '0', false));
        mAny.Add (new ServiceData (ETranslate.ServiceInfo5, "A5", '0', false));
        mAny.Add (new ServiceData (ETranslate.ServiceInfo6, "A6", '0', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoEngine1A, "E1", 'A', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoEngine1B, "E2", 'A', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoEngine2A, "E3", 'B', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoEngine2B, "E4", 'B', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoEngine3A, "E5", 'C', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoEngine3B, "E6", 'C', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoEngine4A, "E7", 'D', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoEngine4B, "E8", 'D', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoEngine5A, "E9", 'E', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoEngine5B, "E10", 'E', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoEngine6A, "E11", 'F', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoEngine6B, "E12", 'F', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoEngine7A, "E13", 'G', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoEngine7B, "E14", 'G', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoEngine8A, "E15", 'H', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoEngine8B, "E16", 'H', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoEngine9A, "E17", 'I', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoEngine9B, "E18", 'I', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoWheel1A, "W1", 'J', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoWheel1B, "W2", 'J', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoWheel2A, "W3", 'K', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoWheel2B, "W4", 'K', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoWheel3A, "W5", 'L', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoWheel3B, "W6", 'L', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoWheel4A, "W7", 'M', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoWheel4B, "W8", 'M', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoWheel5A, "W9", 'N', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoWheel5B, "W10", 'N', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis1A, "C1", 'O', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis1B, "C2", 'O', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis2A, "C3", 'P', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis2B, "C4", 'P', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis3A, "C5", 'R', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis3B, "C6", 'R', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis4A, "C7", 'S', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis4B, "C8", 'S', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis5A, "C9", 'T', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis5B, "C10", 'T', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis6A, "C11", 'U', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis6B, "C12", 'U', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis7A, "C13", 'W', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis7B, "C14", 'W', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis8A, "C15", 'a', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis8B, "C16", 'a', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis9A, "C17", 'b', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis9B, "C18", 'b', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis10A, "C19", 'c', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis10B, "C20", 'c', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis11A, "C21", 'd', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis11B, "C22", 'd', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis12A, "C23", 'e', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis12B, "C24", 'e', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis13A, "C25", 'f', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis13B, "C26", 'f', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis14A, "C27", 'g', false));
        mDefinite.Add (new ServiceData (ETranslate.ServiceInfoChassis14B, "C28", 'g', false));
        // Only WT25 and BisonDynamic get a level here; any other ETractor index keeps 0, so
        // definite entries are not offered for it.
        foreach (ServiceData data in mDefinite) {
            if (data.mService != '0') {
                data.mLevel [(int)ETractor.WT25] = TractorWT25.mData.GetUnitMaxLevel (data.mService);
                data.mLevel [(int)ETractor.BisonDynamic] = TractorBisonDynamic.mData.GetUnitMaxLevel (data.mService);
            }
        }
    }

    /// <summary>
    /// Builds candidates from all generic entries plus definite ones whose level for this tractor
    /// runs from 1 up to the player's level, then drops any already used by an open order. For
    /// example, at player level 3 an entry with level 2 qualifies and one with level 4 does not. If
    /// every candidate is taken, a random generic entry is returned even when another order already
    /// uses it.
    /// </summary>
    public static ServiceData Get(ETractor tractor)
    {
        mList.Clear ();
        foreach (ServiceData data in mAny) {
            mList.Add (data);
        }
        foreach (ServiceData data in mDefinite) {
            if (data.mLevel [(int)tractor] > 0 && data.mLevel [(int)tractor] <= Player.mLevel) {
                mList.Add (data);
            }
        }
        foreach (Service service in Service.mAvailable) {
            mList.Remove (service.mData);
        }
        return mList.Count == 0 ? mAny [Random.Range (0, mAny.Count)] : mList [Random.Range (0, mList.Count)];
    }

    /// <summary>
    /// Searches generic entries, then definite ones, for an exact code match; it returns null when
    /// none matches, which leaves a loaded order without data.
    /// </summary>
    public static ServiceData Get(string code)
    {
        foreach (ServiceData data in mAny) {
            if (data.mCode == code) {
                return data;
            }
        }
        foreach (ServiceData data in mDefinite) {
            if (data.mCode == code) {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// Random generic entry, used for the tutorial order; it ignores which entries open orders
    /// already use.
    /// </summary>
    public static ServiceData GetAny()
    {
        return mAny [Random.Range (0, mAny.Count)];
    }
}
