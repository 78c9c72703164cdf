/// <summary>
/// Holds lifetime gameplay counters in static fields and persists them as one "Stats" group in
/// Stats.dat. Save writes related counters in pairs on a single entry. Load reads them back by
/// entry name, ignores unknown names and leaves any counter whose entry is absent at its current
/// value. It then calls Highscore.Set once everything is read.
/// </summary>
public class Statistics
{
    public static int mServices;
    public static int mServicesFast;
    public static int mServicesTractorWT25;
    public static int mServicesTractorBisonDynamic;
    public static int mRepaired;
    public static int mReplaced;
    public static int mVulcanized;
    public static int mDiagnosed;
    public static int mCash;
    public static int mCoins;
    public static int mPlayerPoints;
    public static int mWorkshopPoints;
    public static int mTasks;
    public static int mPlayingTime;

    /// <summary>
    /// Neither written by Save nor read by Load.
    /// </summary>
    public static int mPlayingTimeRefresh;

    public static void Save()
    {
        Data.Prepare ();
        Data.AddGroup ("Stats");
        Data.AddData ("Services", mServices, mServicesFast);
        // One value per tractor is appended to the same entry, WT25 first and then BisonDynamic;
        // Load reads them back by that position.
        Data.AddData ("ServicesTractor");
        Data.AddValue (mServicesTractorWT25);
        Data.AddValue (mServicesTractorBisonDynamic);
        Data.AddData ("Units", mRepaired, mReplaced);
        Data.AddData ("Cash", mCash, mCoins);
        Data.AddData ("Points", mPlayerPoints, mWorkshopPoints);
        Data.AddData ("Tasks", mTasks);
        Data.AddData ("Vulcanized", mVulcanized);
        Data.AddData ("Diagnosed", mDiagnosed);
        Data.AddData ("Time", mPlayingTime);
        Data.Save ("Stats.dat");
    }

    public static void Load()
    {
        Data.Load ("Stats.dat");
        foreach (DataGroup group in Data.mGroups) {
            switch (group.mName) {
            case "Stats":
                foreach (DataItem item in group.mItems) {
                    switch (item.GetName ()) {
                    case "Services":
                        mServices = item.GetInt (0);
                        mServicesFast = item.GetInt (1);
                        break;
                    case "ServicesTractor":
                        mServicesTractorWT25 = item.GetInt (0);
                        // The BisonDynamic value is optional, so an entry holding only the WT25
                        // count still loads and keeps the current BisonDynamic value.
                        if (item.GetCount () > 1) {
                            mServicesTractorBisonDynamic = item.GetInt (1);
                        }
                        break;
                    case "Units":
                        mRepaired = item.GetInt (0);
                        mReplaced = item.GetInt (1);
                        break;
                    case "Cash":
                        mCash = item.GetInt (0);
                        mCoins = item.GetInt (1);
                        break;
                    case "Points":
                        mPlayerPoints = item.GetInt (0);
                        mWorkshopPoints = item.GetInt (1);
                        break;
                    case "Tasks":
                        mTasks = item.GetInt (0);
                        break;
                    case "Vulcanized":
                        mVulcanized = item.GetInt (0);
                        break;
                    case "Diagnosed":
                        mDiagnosed = item.GetInt (0);
                        break;
                    case "Time":
                        mPlayingTime = item.GetInt (0);
                        break;
                    }
                }
                break;
            }
        }
        // Runs after the counters are restored, so it sees the loaded values.
        Highscore.Set ();
    }
}
