/*
 * Generates, stores and expires workshop repair orders. Each order is a tractor with some units
 * given a low red or middle yellow status, plus a reward of cash, points and work time. Set builds
 * an order in stages: it picks the least-used tractor, then a description and a client not already
 * taken by open orders. It then splits the tractor's units into chassis, engine and wheel lists,
 * marks units, totals the reward and records which part groups need work. Static state holds the
 * open orders in mAvailable, a countdown to the next order, and the last random count and group so
 * that consecutive generic orders differ. UpdateTime is the per-tick driver that expires and
 * spawns orders, while Save/Load persist every order plus that static state.
 */
using UnityEngine;
using System.Collections.Generic;

public class Service
{
    /// <summary>
    /// Tint from TractorColors.Get; it is saved as 0–255 RGB, and alpha keeps the white default of
    /// 1 after loading.
    /// </summary>
    public Color mColor = Color.white;
    public ETractor mTractor;
    public ServiceData mData;
    /// <summary>
    /// Units split by the first character of their name ('P', 'S', 'K'). SetUnits only appends to
    /// these lists, so it runs once per order.
    /// </summary>
    public List<ServiceUnit> mChassis = new List<ServiceUnit> ();
    public List<ServiceUnit> mEngine = new List<ServiceUnit> ();
    public List<ServiceUnit> mWheel = new List<ServiceUnit> ();
    public int mClient;
    /// <summary>
    /// Per-group counts of units with status below mRed, indexed by EPartGroup; mUnitsRedCount is
    /// their total. SetReplaced lowers both.
    /// </summary>
    public int[] mUnitsRed = new int[(int)EPartGroup.Count];
    public int mUnitsRedCount;
    /// <summary>
    /// Per-group counts of units with status from mRed up to below mYellow; mUnitsYellowCount is
    /// their total. SetRepaired lowers both.
    /// </summary>
    public int[] mUnitsYellow = new int[(int)EPartGroup.Count];
    public int mUnitsYellowCount;
    public int mRepairedUnits;
    public int mReplacedUnits;
    /// <summary>
    /// Indices of groups that have at least one red or yellow unit, in ascending order; only the
    /// first mGroupsCount entries are meaningful.
    /// </summary>
    public int[] mGroups = new int[(int)EPartGroup.Count];
    public int mGroupsCount;
    public GuiOrder mGui;
    public bool mNew = true;
    /// <summary>
    /// 0 for a normal order, 1 or 2 for a fast one; it selects a shorter availability window and
    /// adds to the workshop points.
    /// </summary>
    public int mFast;
    /// <summary>
    /// Counted down by UpdateTime while time is not frozen; at 0 or below the order is removed from
    /// mAvailable.
    /// </summary>
    public int mAvailableTime;
    public bool mFinished;
    public int mRefresh;
    public int mPlayerLevel;
    public int mPlayerPoints;
    public int mWorkshopPoints;
    /// <summary>
    /// Work time gathered per marked unit and per distinct detached unit, then counted down by
    /// UpdateServiceTime.
    /// </summary>
    public int mTime;
    public int mCash;
    public int mCashSummary;

    public Service()
    {
    }

    public Service(DataGroup group)
    {
        LoadData (group);
    }

    /// <summary>
    /// Countdown to the next automatic order; when UpdateTime takes it to 0 or below, Add spawns an
    /// order and reschedules the countdown.
    /// </summary>
    public static int mTimeNew = 0;
    /// <summary>
    /// When true, UpdateTime stops expiring orders but still counts down to new ones.
    /// </summary>
    public static bool mTimeFreeze = false;
    public static List<Service> mAvailable = new List<Service> ();
    /// <summary>
    /// Last count and group used by a generic order. The next generic order redraws until its
    /// values differ, and both values persist through Save/Load.
    /// </summary>
    private static int mFixCount = 0;
    private static int mFixGroup = 0;
    public static int[] mIcons = new int[]{ 11, 12, 13 };
    /// <summary>
    /// Status thresholds: below mRed is red, below mYellow is yellow, and anything higher needs no
    /// work.
    /// </summary>
    public static int mRed = 34;
    public static int mYellow = 67;

    /// <summary>
    /// Scratch collections shared by all instances. Each method clears or resets the one it uses
    /// before filling it, except mSetDetachedFirst, which Set clears and SetData(ServiceUnit) fills
    /// across one whole order.
    /// </summary>
    private static List<ServiceUnit> mSetServices = new List<ServiceUnit> ();
    private static List<int> mSetClients = new List<int> ();
    private static List<UnitData> mSetDetachedFirst = new List<UnitData> ();
    private static int[] mSetTractors = new int[(int)ETractor.Count];

    public void Set()
    {
        // The tractor is chosen first because ServiceData.Get and SetUnits both depend on it.
        mTractor = GetTractor ();
        mColor = TractorColors.Get ();
        mData = ServiceData.Get (mTractor);
        mClient = GetClient ();
        mFast = GetFast ();
        SetUnits ();
        // Gathers detached units across every marked unit of this order; SetData later adds 15
        // time per entry.
        mSetDetachedFirst.Clear ();
        // '0' marks a generic order: one random part group gets 2 to 6 random units, instead of
        // units tied to a service letter.
        if (mData.mService == '0') {
            int group = 0;
            // Redraws until the group differs from the previous generic order's, so two
            // consecutive generic orders target different groups.
            for (;;) {
                group = Random.Range (0, (int)EPartGroup.Count);
                if (group != mFixGroup) {
                    break;
                }
            }
            mFixGroup = group;
            // Group index 0 is chassis, 1 is engine and 2 is wheel, matching the lists SetUnits
            // fills.
            switch (group) {
            case 0:
                SetServiceAny (mChassis);
                break;
            case 1:
                SetServiceAny (mEngine);
                break;
            case 2:
                SetServiceAny (mWheel);
                break;
            }
        } else {
            // A unit qualifies when its service string contains this order's letter; for example,
            // letter 'B' matches a unit whose string is "AB".
            mSetServices.Clear ();
            foreach (ServiceUnit unit in mChassis) {
                if (unit.mData.mService.IndexOf (mData.mService) != -1) {
                    mSetServices.Add (unit);
                }
            }
            foreach (ServiceUnit unit in mEngine) {
                if (unit.mData.mService.IndexOf (mData.mService) != -1) {
                    mSetServices.Add (unit);
                }
            }
            foreach (ServiceUnit unit in mWheel) {
                if (unit.mData.mService.IndexOf (mData.mService) != -1) {
                    mSetServices.Add (unit);
                }
            }
            // With mAll set, every matching unit goes red. Otherwise 4 to 9 of them are picked at
            // random, and SetService removes each pick from mSetServices.
            if (mData.mAll) {
                foreach (ServiceUnit unit in mSetServices) {
                    SetServiceRed (unit);
                }
            } else {
                SetService (mSetServices);
            }
        }
        // Reward totals and the group list run last, because they read counters that are filled
        // while marking.
        SetData ();
        SetGroups ();
    }

    /// <summary>
    /// Builds a fixed first order: the WT25 tractor, a generic description, no fast bonus, and only
    /// the unit whose part is named K_KoloP set red.
    /// </summary>
    public void SetTutorial()
    {
        mTractor = ETractor.WT25;
        mColor = TractorColors.Get ();
        mData = ServiceData.GetAny ();
        mClient = GetClient ();
        mFast = 0;
        SetUnits ();
        mSetDetachedFirst.Clear ();
        foreach (ServiceUnit unit in mWheel) {
            if (unit.mData.mPart.mName == "K_KoloP") {
                SetServiceRed (unit);
                break;
            }
        }
        SetData ();
        SetGroups ();
    }

    /// <summary>
    /// Sorts the tractor's units into the three lists by the first character of the unit name; any
    /// other first character is logged and skipped.
    /// </summary>
    private void SetUnits()
    {
        TractorData tractor = TractorData.Get (mTractor);
        foreach (UnitData data in tractor.mUnits) {
            switch (data.mName [0]) {
            case 'P':
                mChassis.Add (new ServiceUnit (data));
                break;
            case 'S':
                mEngine.Add (new ServiceUnit (data));
                break;
            case 'K':
                mWheel.Add (new ServiceUnit (data));
                break;
            default:
                Debug.Log ("Unknown UnitData: " + data.mName);
                break;
            }
        }
    }

    /// <summary>
    /// Base cash is (level + 2 × workshop level) / 5, floored at 1, times 100. For example, level 3
    /// and workshop 2 give 7/5 = 1.4, so +140; level 1 and workshop 0 give 0.2, raised to 1, so
    /// +100. This is added to the per-unit cash gathered earlier.
    /// </summary>
    private void SetData()
    {
        float addCash = (Player.mLevel + Player.mWorkshopLevel * 2) / 5.0f;
        mCash += (int)(100.0f * (addCash < 1.0f ? 1.0f : addCash));
        mWorkshopPoints = 1 + mFast;
        mTime += mSetDetachedFirst.Count * 15;
        // Integer Random.Range excludes its upper bound, so fast 1 gives 240–359, fast 2 gives
        // 120–179 and a normal order gives 600–899 ticks of availability.
        switch (mFast) {
        case 1:
            mAvailableTime = Random.Range (60 * 4, 60 * 6);
            break;
        case 2:
            mAvailableTime = Random.Range (60 * 2, 60 * 3);
            break;
        default:
            mAvailableTime = Random.Range (60 * 10, 60 * 15);
            break;
        }
    }

    /// <summary>
    /// Counts groups with red or yellow units, then writes their indices in ascending order. For
    /// example, red {0,0,2} and yellow {1,0,0} give mGroupsCount 2 and mGroups starting 0, 2.
    /// mGroupsCount is added to rather than reset, so this runs once per order.
    /// </summary>
    private void SetGroups()
    {
        int i = 0;
        for (int e = 0; e < (int)EPartGroup.Count; e++) {
            if (mUnitsRed [e] != 0 || mUnitsYellow [e] != 0) {
                mGroupsCount++;
            }
        }
        for (int e = 0; e < (int)EPartGroup.Count; e++) {
            if (mUnitsRed [e] != 0 || mUnitsYellow [e] != 0) {
                mGroups [i++] = e;
            }
        }
    }

    /// <summary>
    /// Restores a saved unit. The code's first character ('C', 'E', 'W') selects the chassis,
    /// engine or wheel list, and the first unit with exactly that code gets the status. A code that
    /// matches no unit is dropped without a log; only an unknown first character is logged.
    /// </summary>
    private void SetStatus(string code, int status)
    {
        switch (code [0]) {
        case 'C':
            foreach (ServiceUnit unit in mChassis) {
                if (unit.mData.mCode == code) {
                    SetStatus (unit, status);
                    return;
                }
            }
            break;
        case 'E':
            foreach (ServiceUnit unit in mEngine) {
                if (unit.mData.mCode == code) {
                    SetStatus (unit, status);
                    return;
                }
            }
            break;
        case 'W':
            foreach (ServiceUnit unit in mWheel) {
                if (unit.mData.mCode == code) {
                    SetStatus (unit, status);
                    return;
                }
            }
            break;
        default:
            Debug.Log ("Unit not found: " + code);
            break;
        }
    }

    /// <summary>
    /// Rebuilds the red and yellow counters from the status alone, adding no points, cash or time,
    /// because those totals are loaded separately. For example, 20 counts as red, 50 as yellow and
    /// 80 as neither.
    /// </summary>
    private void SetStatus (ServiceUnit unit, int status)
    {
        unit.mStatus = status;
        if (status < mRed) {
            mUnitsRed [(int)unit.mData.mPart.mGroup]++;
            mUnitsRedCount++;
        } else if (status < mYellow) {
            mUnitsYellow [(int)unit.mData.mPart.mGroup]++;
            mUnitsYellowCount++;
        }
    }

    /// <summary>
    /// Marks 2 to 6 units of one group, redrawing the count until it differs from the previous
    /// generic order's. Only units whose part level is from 1 up to the player's level qualify; if
    /// fewer qualify than the count, all of them are marked.
    /// </summary>
    private void SetServiceAny(List<ServiceUnit> units)
    {
        int count = 0;
        for (;;) {
            count = Random.Range (2, 7);
            if (count != mFixCount) {
                break;
            }
        }
        mFixCount = count;
        mSetServices.Clear ();
        foreach (ServiceUnit unit in units) {
            if (unit.mData.mPart.mLevel > 0 && unit.mData.mPart.mLevel <= Player.mLevel) {
                mSetServices.Add (unit);
            }
        }
        // Each pick is removed from the pool, so no unit is marked twice.
        while (count > 0 && mSetServices.Count > 0) {
            ServiceUnit unit = mSetServices [Random.Range (0, mSetServices.Count)];
            mSetServices.Remove (unit);
            SetService (unit);
            count--;
        }
    }

    /// <summary>
    /// Picks 4 to 9 distinct units at random, or all of them if there are fewer, removing each pick
    /// from the caller's list.
    /// </summary>
    private void SetService(List<ServiceUnit> units)
    {
        int count = Random.Range (4, 10);
        while (count > 0 && units.Count > 0) {
            ServiceUnit unit = units [Random.Range (0, units.Count)];
            units.Remove (unit);
            SetService (unit);
            count--;
        }
    }

    private void SetService(ServiceUnit unit)
    {
        // Cases 0 and 2 both choose red, so a unit turns red with chance 2/3 and yellow with
        // chance 1/3.
        switch (Random.Range (0, 3)) {
        case 0:
            SetServiceRed (unit);
            break;
        case 1:
            SetServiceYellow (unit);
            break;
        case 2:
            SetServiceRed (unit);
            break;
        }
    }

    /// <summary>
    /// Red status is 1–33. Only the part's points are added here; cash and time come from
    /// SetData(unit).
    /// </summary>
    private void SetServiceRed(ServiceUnit unit)
    {
        unit.mStatus = Random.Range (1, mRed);
        mUnitsRed [(int)unit.mData.mPart.mGroup]++;
        mUnitsRedCount++;
        mPlayerPoints += unit.mData.mPart.mPoints;
        SetData (unit);
    }

    /// <summary>
    /// Yellow status is 34–66. It pays double points, the part's cash and 20 extra time on top of
    /// SetData(unit). For example, a part with 5 points and 30 cash adds 10 points, 40 cash and 40
    /// time in total.
    /// </summary>
    private void SetServiceYellow(ServiceUnit unit)
    {
        unit.mStatus = Random.Range (mRed, mYellow);
        mUnitsYellow [(int)unit.mData.mPart.mGroup]++;
        mUnitsYellowCount++;
        mPlayerPoints += unit.mData.mPart.mPoints * 2;
        mCash += unit.mData.mPart.mCash;
        mTime += 20;
        SetData (unit);
    }

    /// <summary>
    /// Common reward for any marked unit: mPlayerLevel rises to the highest part level seen, and 10
    /// cash and 20 time are added. The unit's detached units are merged into mSetDetachedFirst
    /// without duplicates, so a unit detached for two repairs costs its 15 time only once.
    /// </summary>
    private void SetData(ServiceUnit unit)
    {
        if (unit.mData.mPart.mLevel > mPlayerLevel) {
            mPlayerLevel = unit.mData.mPart.mLevel;
        }
        mCash += 10;
        mTime += 20;
        foreach (UnitData item in unit.mData.mDetachedAll) {
            if (mSetDetachedFirst.IndexOf (item) == -1) {
                mSetDetachedFirst.Add (item);
            }
        }
    }

    public int GetUnitsToFix(int group)
    {
        return mUnitsRed [group] + mUnitsYellow [group];
    }

    /// <summary>
    /// Picks a random index among the client texture frames, excluding those used by open orders
    /// and by the player's current tractor order.
    /// </summary>
    private int GetClient ()
    {
        mSetClients.Clear ();
        for (int e = 0; e < Content.mTextureClients.mFrames.Length; e++) {
            mSetClients.Add (e);
        }
        foreach (Service service in mAvailable) {
            mSetClients.Remove (service.mClient);
        }
        if (Player.mTractor != null) {
            mSetClients.Remove (Player.mTractor.mService.mClient);
        }
        return mSetClients [Random.Range (0, mSetClients.Count)];
    }

    private int GetFast ()
    {
        // Values 0–17 are equally likely: 6 gives fast level 1 and 12 gives level 2, each with
        // chance 1/18; every other value gives a normal order.
        switch (Random.Range (0, 18)) {
        case 6:
            return 1;
        case 12:
            return 2;
        default:
            return 0;
        }
    }

    /// <summary>
    /// Counts open orders per tractor and marks BisonDynamic -1 (excluded) until Licence2 is
    /// bought. It then starts at index 0 and switches to any later index that is not excluded and
    /// has fewer open orders than index 0. For example, counts {2, 1} pick index 1, while {1, 1}
    /// keep index 0.
    /// </summary>
    private ETractor GetTractor ()
    {
        for (int e = 0; e < (int)ETractor.Count; e++) {
            mSetTractors [e] = 0;
        }
        foreach (Service service in mAvailable) {
            mSetTractors [(int)service.mTractor]++;
        }
        if (!Career.Get (ECareer.Licence2).mBought) {
            mSetTractors [(int)ETractor.BisonDynamic] = -1;
        }
        int tractor = 0;
        int count = mSetTractors [tractor];
        for (int i = 1; i < (int)ETractor.Count; i++) {
            if (mSetTractors [i] != -1 && mSetTractors [i] < count) {
                tractor = i;
            }
        }
        return (ETractor)tractor;
    }

    public void UpdateServiceTime()
    {
        // Stops at 0 or once mFinished is set; mRefresh records the GUI time of the last change.
        if (mTime <= 0 || mFinished) {
            return;
        }
        mTime--;
        mRefresh = Gui.mTime;
    }

    /// <summary>
    /// Moves one yellow unit of the group out of the pending counts and into mRepairedUnits.
    /// </summary>
    public void SetRepaired(int group)
    {
        mRepairedUnits++;
        mUnitsYellowCount--;
        mUnitsYellow [group]--;
    }

    /// <summary>
    /// Moves one red unit of the group out of the pending counts and into mReplacedUnits.
    /// </summary>
    public void SetReplaced(int group)
    {
        mReplacedUnits++;
        mUnitsRedCount--;
        mUnitsRed [group]--;
    }

    /// <summary>
    /// Writes one "Service" group. Tractor comes first because LoadData needs the unit lists built
    /// before any Unit entry is applied; each unit is saved as its code and status.
    /// </summary>
    public void SaveData ()
    {
        Data.AddGroup ("Service");
        Data.AddData ("Tractor", (int)mTractor);
        Data.AddData ("Color", (int)(mColor.r * 255), (int)(mColor.g * 255), (int)(mColor.b * 255));
        Data.AddData ("Data", mData.mCode);
        Data.AddData ("Client", mClient);
        Data.AddData ("Level", mPlayerLevel);
        Data.AddData ("Player", mPlayerPoints);
        Data.AddData ("Workshop", mWorkshopPoints);
        Data.AddData ("Fast", mFast);
        Data.AddData ("Cash", mCash);
        Data.AddData ("Time", mTime);
        Data.AddData ("Available", mAvailableTime);
        Data.AddData ("New", mNew);
        foreach (ServiceUnit unit in mChassis) {
            Data.AddData ("Unit", unit.mData.mCode, unit.mStatus);
        }
        foreach (ServiceUnit unit in mEngine) {
            Data.AddData ("Unit", unit.mData.mCode, unit.mStatus);
        }
        foreach (ServiceUnit unit in mWheel) {
            Data.AddData ("Unit", unit.mData.mCode, unit.mStatus);
        }
    }

    /// <summary>
    /// Entries apply in file order: "Tractor" builds the unit lists, and "Unit" then restores
    /// statuses through SetStatus. Unknown names are ignored, and SetGroups runs once after every
    /// entry is read.
    /// </summary>
    public void LoadData (DataGroup group)
    {
        foreach (DataItem item in group.mItems) {
            switch (item.GetName ()) {
            case "Tractor":
                mTractor = (ETractor)item.GetInt (0);
                SetUnits ();
                break;
            case "Color":
                mColor.r = item.GetInt (0) / 255.0f;
                mColor.g = item.GetInt (1) / 255.0f;
                mColor.b = item.GetInt (2) / 255.0f;
                break;
            case "Data":
                mData = ServiceData.Get (item.GetString (0));
                break;
            case "Client":
                mClient = item.GetInt (0);
                break;
            case "Level":
                mPlayerLevel = item.GetInt (0);
                break;
            case "Player":
                mPlayerPoints = item.GetInt (0);
                break;
            case "Workshop":
                mWorkshopPoints = item.GetInt (0);
                break;
            case "Fast":
                mFast = item.GetInt (0);
                break;
            case "Cash":
                mCash = item.GetInt (0);
                break;
            case "Time":
                mTime = item.GetInt (0);
                break;
            case "Available":
                mAvailableTime = item.GetInt (0);
                break;
            case "New":
                mNew = item.GetBool (0);
                break;
            case "Unit":
                SetStatus (item.GetString (0), item.GetInt (1));
                break;
            }
        }
        SetGroups ();
    }

    /// <summary>
    /// Writes every open order, then a "Data" group with the generic-order memory and the new-order
    /// countdown, to Services.dat. "New" is saved as true when item 1 of the orders button has any
    /// tint other than white.
    /// </summary>
    public static void Save ()
    {
        Data.Prepare ();
        foreach (Service service in mAvailable) {
            service.SaveData ();
        }
        Data.AddGroup ("Data");
        Data.AddData ("Count", mFixCount);
        Data.AddData ("Group", mFixGroup);
        Data.AddData ("Time", mTimeNew);
        if (Gui.mButtonOrders != null) {
            GuiItem item = Gui.mButtonOrders.GetItem (1);
            if (item != null) {
                Data.AddData ("New", item.GetColor () == Color.white ? false : true);
            }
        }
        Data.Save ("Services.dat");
    }

    /// <summary>
    /// Each "Service" group becomes an order through Add(Service), so it is also registered with
    /// Gui.mOrders; the "Data" group restores the static state.
    /// </summary>
    public static void Load ()
    {
        Data.Load ("Services.dat");
        foreach (DataGroup group in Data.mGroups) {
            switch (group.mName) {
            case "Service":
                Add (new Service (group));
                break;
            case "Data":
                foreach (DataItem item in group.mItems) {
                    switch (item.GetName ()) {
                    case "Count":
                        mFixCount = item.GetInt (0);
                        break;
                    case "Group":
                        mFixGroup = item.GetInt (0);
                        break;
                    case "Time":
                        mTimeNew = item.GetInt (0);
                        break;
                    case "New":
                        Gui.SetNewOrder (item.GetBool (0));
                        break;
                    }
                }
                break;
            }
        }
    }

    /// <summary>
    /// Schedules the first automatic order only when the countdown is still 0 after loading.
    /// </summary>
    public static void Init ()
    {
        if (mTimeNew == 0) {
            SetNextTimeNew ();
        }
    }

    public static void Add(int count)
    {
        for (int i = 0; i < count; i++) {
            Add ();
        }
    }

    /// <summary>
    /// Creates an order only while fewer than 5 are open. The countdown is rescheduled either way,
    /// so a full list simply waits for the next timer.
    /// </summary>
    public static void Add ()
    {
        if (mAvailable.Count < 5) {
            Service service = new Service ();
            service.Set ();
            Add (service);
            Gui.SetNewOrder (true);
        }
        SetNextTimeNew ();
    }

    /// <summary>
    /// Bypasses the limit of 5 open orders.
    /// </summary>
    public static void AddTutorial()
    {
        Service service = new Service ();
        service.SetTutorial ();
        Add (service);
        Gui.SetNewOrder (true);
        SetNextTimeNew ();
    }

    /// <summary>
    /// Keeps mAvailable and the GUI order list in step; Remove clears only mAvailable and
    /// deactivates the order's GUI entry.
    /// </summary>
    public static void Add (Service service)
    {
        mAvailable.Add (service);
        Gui.mOrders.Add (service);
    }

    /// <summary>
    /// With fewer than 3 orders left, a countdown above 10 is cut to 1–9 ticks.
    /// </summary>
    public static void Remove (Service service)
    {
        service.mGui.mActive = false;
        mAvailable.Remove (service);
        if (mAvailable.Count < 3 && mTimeNew > 10) {
            SetNextTimeShortNew ();
        }
    }

    /// <summary>
    /// Per tick, unless time is frozen, counts each order's availability down and removes expired
    /// orders. It iterates backwards so that a removal does not skip the next order. The new-order
    /// countdown runs even when time is frozen.
    /// </summary>
    public static void UpdateTime()
    {
        if (!mTimeFreeze) {
            for (int i = mAvailable.Count - 1; i >= 0; i--) {
                Service service = mAvailable [i];
                service.mGui.mRefresh = Gui.mTime;
                service.mAvailableTime--;
                if (service.mAvailableTime <= 0) {
                    Remove (service);
                }
            }
        }
        mTimeNew--;
        if (mTimeNew <= 0) {
            Add ();
        }
    }

    /// <summary>
    /// Fewer than 3 open orders gives a 1–9 tick wait; otherwise the wait is 60–99.
    /// </summary>
    private static void SetNextTimeNew()
    {
        if (mAvailable.Count < 3) {
            SetNextTimeShortNew ();
        } else {
            mTimeNew = Random.Range (60, 100);
        }
    }

    private static void SetNextTimeShortNew()
    {
        mTimeNew = Random.Range (1, 10);
    }

    /// <summary>
    /// Debug helper that logs the name and level of each WT25 chassis part.
    /// </summary>
    public static void Check()
    {
        Service service = new Service ();
        service.mData = ServiceData.Get (ETractor.WT25);
        service.mTractor = ETractor.WT25;
        service.SetUnits ();
        foreach (ServiceUnit unit in service.mChassis) {
            Debug.Log (unit.mData.mPart.mName + ": " + unit.mData.mPart.mLevel);
        }
    }

    /// <summary>
    /// Debug helper that logs name followed by how many units in list have a part level at most
    /// level.
    /// </summary>
    public static void Check(string name, List<ServiceUnit> list, int level)
    {
        int count = 0;
        foreach (ServiceUnit unit in list) {
            if (unit.mData.mPart.mLevel <= level) {
                count++;
            }
        }
        Debug.Log (name + count);
    }
}
