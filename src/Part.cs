/*
 * Holds the catalogue of spare parts with their stock and pending deliveries. Every constructed
 * Part adds itself to mParts, and Init builds the catalogue into chassis, engine and wheel lists
 * sorted by level. Buying either adds stock at once or queues the part in mDelivery, which
 * UpdateTime counts down on each call until the goods arrive. Save and Load keep stock and pending
 * deliveries in "Parts.dat". Load only updates parts that already exist, so Init must run first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Part 
{
    /// <summary>
    /// Every Part ever constructed, filled by the constructor. Save and Load walk this list.
    /// </summary>
    public static List<Part> mParts = new List<Part>();
	/// <summary>
	/// Group lists filled in Init and searched by Get, chosen by the name's first letter.
	/// </summary>
	public static List<Part> mChassis = new List<Part>();
	public static List<Part> mEngine = new List<Part>();
	public static List<Part> mWheel = new List<Part>();
	/// <summary>
	/// Parts with a delivery in progress. UpdateTime removes a part once its countdown reaches
	/// zero.
	/// </summary>
	public static List<Part> mDelivery = new List<Part>();
	public EPartGroup mGroup = EPartGroup.None;
	public string mName;
	public string mCode;
	public EPartRepair mRepair;
	public int mLevel;
	public int mPoints;
	public int mCash;
	public int mPrice;
	public int mCount;
	public int mDeliveryCount;
	public int mDeliveryTime;
	public int mIcon;
	public ETranslate mTranslate;
	/// <summary>
	/// Stamped with Gui.mTime whenever stock or delivery state changes.
	/// </summary>
	public int mRefresh;
	
	public EPartWrench mWrench;
	public int mWrenchSize;


    /// <summary>
    /// Argument order: name, code, level, points, price, cash, starting count, icon, wrench,
    /// repair, translate. Unknown repair, group or wrench codes are only logged and leave the field
    /// at its default.
    /// </summary>
    public Part(string name, string code, int level, int points, int price, int cash, int count, int icon, string wrench, char repair, ETranslate translate)
	{
        mName = name;
        mCode = code;
        mLevel = level;
		mPoints = points;
		mPrice = price;
		mCash = cash;
		mCount = count;
		mIcon = icon;
		mTranslate = translate;
        switch (repair)
		{
			case 'N':
                mRepair = EPartRepair.Normal;
                break;
			case 'V':
				mRepair = EPartRepair.Vulcanization;
				break;
			default:
				Debug.Log("Unknown repair: " + repair);
				break;
		}
        // The group comes from the name's first letter, which is why the names in Init start with
        // "P_", "S_" or "K_".
        switch (name[0])
        {
            case 'P':
                mGroup = EPartGroup.Chassis;
                break;
            case 'S':
                mGroup = EPartGroup.Engine;
                break;
            case 'K':
                mGroup = EPartGroup.Wheel;
                break;
			default:
				Debug.Log("Unknown group: " + name);
				break;
        }
		// The wrench string is a type letter plus a size, e.g. "S13" is Secket size 13 and "N14"
		// is Normal size 14. "X" assigns no type.
		switch (wrench[0])
		{
			case 'N':
				mWrench = EPartWrench.Normal;
				break;
			case 'S':
				mWrench = EPartWrench.Secket;
				break;
            case 'X':
                break;
			default:
				Debug.Log("Unknown wrench: " + wrench);
				break;
		}
        // The size is parsed only for typed wrenches, so "X" never reaches int.Parse.
        if (mWrench != EPartWrench.None)
        {
            mWrenchSize = int.Parse(wrench.Substring(1));
			switch (mWrench)
			{
				case EPartWrench.Normal:
					// Normal sizes are the even values 6 to 14, and Secket sizes are the odd
					// values 11 to 19. Other sizes are kept but logged.
					if (mWrenchSize != 6 && mWrenchSize != 8 && mWrenchSize != 10 && mWrenchSize != 12 && mWrenchSize != 14)
					{
						Debug.Log("Unknown wrench size: " + mWrenchSize);
					}
					break;
				case EPartWrench.Secket:
					if (mWrenchSize != 11 && mWrenchSize != 13 && mWrenchSize != 15 && mWrenchSize != 17 && mWrenchSize != 19)
					{
						Debug.Log("Unknown wrench size: " + mWrenchSize);
					}
					break;
			}
        }

		// Registering here puts every part, including the ones made in Init, into Save and Load.
		mParts.Add(this);
    }


    /// <summary>
    /// Called once per UpdateTime tick. It returns false when the delivery lands, which tells the
    /// caller to drop this part from mDelivery.
    /// </summary>
    public bool UpdateDeliveryTime()
    {
        mRefresh = Gui.mTime;
        // With the 30 set in Buy, the goods arrive on the thirtieth tick.
        mDeliveryTime--;
        if (mDeliveryTime <= 0)
        {
			Delivered();
            return false;
        }
        return true;
    }
		
		
	/// <summary>
	/// A faster purchase adds stock at once. Otherwise the part queues for 30 ticks, and
	/// mDeliveryCount is replaced, not added to. The cash change uses -cost either way.
	/// </summary>
	public void Buy(int count, int cost, bool faster)
	{
        mRefresh = Gui.mTime;
		if (faster)
		{
            mCount += count;
		}
		else
		{
			mDeliveryCount = count;
			mDeliveryTime = 30;
			mDelivery.Add(this);
		}
        if (cost > 0)
        {
            // Only purchases that cost money count toward the task.
            Task.SetPartBought(count);
        }
        Player.SetCash(-cost);
	}


	/// <summary>
	/// Delivers now and leaves the queue, so UpdateTime no longer counts this part down.
	/// </summary>
	public void DeliveryFaster()
	{
		Delivered();
		mDelivery.Remove(this);
	}


	/// <summary>
	/// Moves the pending amount into stock, then clears both delivery fields so a later call adds
	/// nothing.
	/// </summary>
	private void Delivered()
	{
        mRefresh = Gui.mTime;
        mCount += mDeliveryCount;
        DeliveryClear();
	}


	private void DeliveryClear()
	{
		mDeliveryCount = 0;
		mDeliveryTime = 0;
	}


	/// <summary>
	/// With a delivery pending, the pending goods are dropped and stock is left alone. Otherwise
	/// one unit leaves stock. The part stays in mDelivery until the next UpdateTime, which finds a
	/// time at or below zero, adds the cleared count of 0 and removes the part.
	/// </summary>
	public void TakesClient()
	{
        if (mDeliveryCount > 0)
        {
            DeliveryClear();
        }
        else
        {
            mCount--;
        }
	}


    public void Take()
    {
        mRefresh = Gui.mTime;
        mCount--;
    }


    /// <summary>
    /// Each part is saved as its code and count. The delivery count and remaining ticks are added
    /// only while a delivery is pending, and Load relies on that extra length.
    /// </summary>
    public static void Save()
    {
        Data.Prepare();
        Data.AddGroup("Parts");
        foreach (Part s in mParts)
        {
			if (s.mDeliveryTime > 0)
			{
                // Example record: code "C3", count 2, delivery 1, 12 ticks left.
                Data.AddData(s.mCode, s.mCount, s.mDeliveryCount, s.mDeliveryTime);
			}
			else
			{
                Data.AddData(s.mCode, s.mCount);
			}
        }
        Data.Save("Parts.dat");
    }


    /// <summary>
    /// With no groups, the counts from Init stay as they are. Only the "Parts" group is read, and
    /// codes that match no part are skipped.
    /// </summary>
    public static void Load()
    {
        Data.Load("Parts.dat");
        if (Data.mGroups.Count == 0)
        {
            return;
        }
        string name = null;
        foreach (DataGroup g in Data.mGroups)
        {
            switch (g.mName)
            {
                case "Parts":
                    foreach (DataItem d in g.mItems)
                    {
                        name = d.GetName();
                        foreach (Part s in mParts)
                        {
                            if (s.mCode == name)
                            {
                                s.mCount = d.GetInt(0);
                                // More than one value means delivery data was saved, so the part
                                // goes back into mDelivery and the countdown resumes.
                                if (d.GetCount() > 1)
                                {
                                    s.mDeliveryCount = d.GetInt(1);
                                    s.mDeliveryTime = d.GetInt(2);
                                    mDelivery.Add(s);
                                }
                                break;
                            }
                        }
                    }
                    break;
            }
        }
    }

	
	/// <summary>
	/// The fixed catalogue, with each row in the constructor's argument order. The starting counts
	/// give the initial stock. Each list is then sorted by level ascending, and List.Sort does not
	/// promise to keep the order of parts with equal levels.
	/// </summary>
	public static void Init()
	{       
        mChassis.Add(new Part("P_CiegloBoczneL",    "C1",   1,  2,   50, 15, 1, 5,  "N14", 'N', ETranslate.PartP1));
        mChassis.Add(new Part("P_CiegloBoczneP",    "C2",   1,  2,   50, 15, 1, 6,  "N14", 'N', ETranslate.PartP2));
        mChassis.Add(new Part("P_CylinderHydrauliczny", "C3", 9, 18, 200, 50, 0, 7,  "S13", 'N', ETranslate.PartP3));
        mChassis.Add(new Part("P_DrazekPoprzeczny", "C4",   3,  6,   50, 15, 0, 8,  "N6",  'N', ETranslate.PartP4));
        mChassis.Add(new Part("P_DrazekWzdluzny",   "C5",   3,  6,   60, 15, 0, 9,  "N6",  'N', ETranslate.PartP5));
        mChassis.Add(new Part("P_Hak",              "C6",   5, 10,  150, 40, 0, 10, "S19", 'N', ETranslate.PartP6));
        mChassis.Add(new Part("P_SworzenZwrotnicy","C7",    3,  6,   30, 10, 0, 12, "S13", 'N', ETranslate.PartP7));
        mChassis.Add(new Part("P_TrzpienA",         "C8",   1,  2,    5,  2, 1, 13, "X",   'N', ETranslate.PartP8));
        mChassis.Add(new Part("P_TrzpienB",         "C9",   1,  2,    5,  2, 1, 14, "X",   'N', ETranslate.PartP9));
        mChassis.Add(new Part("P_WalekObrotuMocy",  "C10", 10, 20,  100, 25, 0, 15, "S19", 'N', ETranslate.PartP10));
        mChassis.Add(new Part("P_WasA",             "C11",  2,  4,   35, 10, 0, 16, "X",   'N', ETranslate.PartP11));
        mChassis.Add(new Part("P_WasB",             "C12",  2,  4,   30, 10, 0, 17, "X",   'N', ETranslate.PartP12));
        mChassis.Add(new Part("P_WasC",             "C13",  2,  4,   20,  5, 0, 18, "X",   'N', ETranslate.PartP13));
        mChassis.Add(new Part("P_WieszakL",         "C14",  3,  6,   35, 10, 0, 19, "X",   'N', ETranslate.PartP14));
        mChassis.Add(new Part("P_WieszakP",         "C15",  3,  6,   35, 10, 0, 20, "X",   'N', ETranslate.PartP15));
        mChassis.Add(new Part("P_OsPrzednia",       "C16",  6, 12,  150, 40, 0, 11, "S19", 'N', ETranslate.PartP16));
        mChassis.Add(new Part("P_BDrazekPoprzeczny","C17", 13, 26,   60, 15, 0, 42, "N6",  'N', ETranslate.PartP17));
        mChassis.Add(new Part("P_BKoloPasoweOdrzutnika", "C18", 3, 6,40, 10, 0,43, "N12", 'N', ETranslate.PartP18));
        mChassis.Add(new Part("P_BKoloPasowePodsiewaczaB", "C19", 5,10,40,10,0, 44,"N10", 'N', ETranslate.PartP19));
        mChassis.Add(new Part("P_BKoloPasoweSieczkarni", "C20",  4, 8, 60, 15, 0, 45, "N8",  'N', ETranslate.PartP20));
        mChassis.Add(new Part("P_BKoloSprzeglowe",  "C21",  6, 12,  60, 15, 0, 46, "N10", 'N', ETranslate.PartP21));
        mChassis.Add(new Part("P_BLacznikA",        "C22",  9, 18,  40, 10, 0, 47, "S15", 'N', ETranslate.PartP22));
        mChassis.Add(new Part("P_BLacznikB",        "C23", 10, 20,  80, 20, 0, 48, "S15", 'N', ETranslate.PartP23));
        mChassis.Add(new Part("P_BMostPrzod",       "C24", 18, 36, 300, 80, 0, 49, "S19", 'N', ETranslate.PartP24));
        mChassis.Add(new Part("P_BMostTyl",         "C25", 20, 40, 160, 40, 0, 50, "S17", 'N', ETranslate.PartP25));
        mChassis.Add(new Part("P_BNapedMlocarniA",  "C26", 16, 32,  40, 10, 0, 51, "N14", 'N', ETranslate.PartP26));
        mChassis.Add(new Part("P_BNapedMlocarniB",  "C27", 16, 32,  40, 10, 0, 52, "N14", 'N', ETranslate.PartP27));
        mChassis.Add(new Part("P_BNapedWentylatora","C28", 19, 38,  60, 15, 0, 53, "N12", 'N', ETranslate.PartP28));
        mChassis.Add(new Part("P_BPasekA",          "C29",  1,  2,  40, 10, 0, 54, "X",   'N', ETranslate.PartP29));
        mChassis.Add(new Part("P_BPasekB",          "C30",  1,  2,  60, 15, 0, 55, "X",   'N', ETranslate.PartP30));
        mChassis.Add(new Part("P_BPasekC",          "C31",  8, 16,  80, 20, 0, 56, "X",   'N', ETranslate.PartP31));
        mChassis.Add(new Part("P_BPasekD",          "C32", 12, 24,  60, 15, 0, 57, "X",   'N', ETranslate.PartP32));
        mChassis.Add(new Part("P_BPasekE",          "C33", 12, 24,  80, 20, 0, 58, "X",   'N', ETranslate.PartP33));
        mChassis.Add(new Part("P_BPasekF",          "C34",  3,  6,  40, 10, 0, 59, "X",   'N', ETranslate.PartP34));
        mChassis.Add(new Part("P_BPasekG",          "C35",  3,  6,  60, 15, 0, 60, "X",   'N', ETranslate.PartP35));
        mChassis.Add(new Part("P_BPasekKlinowySieczkarni", "C36", 13, 26, 150, 40, 0, 61, "X", 'N', ETranslate.PartP36));
        mChassis.Add(new Part("P_BPrzekladniaBezstopniowa1", "C37", 13, 26, 100, 25, 0, 62, "N14", 'N', ETranslate.PartP37));
        mChassis.Add(new Part("P_BPrzekladniaBezstopniowa2", "C38",  8, 16,  80, 20, 0, 63, "N12", 'N', ETranslate.PartP38));
        mChassis.Add(new Part("P_BRolkaNapeduWyrzutnikaSlomy", "C39",16,32,  80, 20, 0, 64, "N10", 'N', ETranslate.PartP39));
        mChassis.Add(new Part("P_BRolkaNapinajacaC","C40",  2,  4,  50, 15, 0, 65, "N10", 'N', ETranslate.PartP40));
        mChassis.Add(new Part("P_BRolkaNapinajacaA","C41",  2,  4,  40, 10, 0, 66, "N8",  'N', ETranslate.PartP41));
        mChassis.Add(new Part("P_BRolkaNapinajacaB1", "C42",4, 8,  30, 10, 0, 67, "N6",  'N', ETranslate.PartP42));
        mChassis.Add(new Part("P_BSilownikPrzekladni","C43",8, 16, 200, 50, 0, 68, "S15", 'N', ETranslate.PartP43));
        mChassis.Add(new Part("P_BSilownikR",       "C44",  8, 16, 150, 40, 0, 69, "S17", 'N', ETranslate.PartP44));

        mEngine.Add(new Part("S_AkuKabel",          "E1",   1,  2,  15,  5, 1, 21, "X",   'N', ETranslate.PartS1));
        mEngine.Add(new Part("S_Akumulator",        "E2",   1,  2, 100, 25, 1, 22, "N6",  'N', ETranslate.PartS2));
        mEngine.Add(new Part("S_Alternator",        "E3",   4,  8,  80, 20, 0, 23, "N8",  'N', ETranslate.PartS3));
        mEngine.Add(new Part("S_FiltrPaliwa",       "E4",   5, 10,  55, 15, 0, 24, "N8",  'N', ETranslate.PartS4));
        mEngine.Add(new Part("S_FiltrPowietrza",    "E5",   4,  8,  15,  5, 0, 25, "N6",  'N', ETranslate.PartS5));
        mEngine.Add(new Part("S_KolektorSsacy",     "E6",   5, 10,  60, 15, 0, 26, "S11", 'N', ETranslate.PartS6));
        mEngine.Add(new Part("S_KolektorWydechowy", "E7",   4,  8,  25,  7, 0, 27, "N10", 'N', ETranslate.PartS7));
        mEngine.Add(new Part("S_Komin",             "E8",   2,  4,  60, 15, 0, 28, "N10", 'N', ETranslate.PartS8));
        mEngine.Add(new Part("S_LacznikFiltrPow",   "E9",   4,  8,  35, 10, 0, 29, "X",   'N', ETranslate.PartS9));
        mEngine.Add(new Part("S_Pasek",             "E10",  2,  4,  10,  3, 0, 30, "X",   'N', ETranslate.PartS10));
        mEngine.Add(new Part("S_PokrZaworow",       "E11",  6, 12,  50, 15, 0, 31, "N8",  'N', ETranslate.PartS11));
        mEngine.Add(new Part("S_PompaPaliwa",       "E12", 10, 20, 350, 90, 0, 32, "S15", 'N', ETranslate.PartS12));
        mEngine.Add(new Part("S_Rozrusznik",        "E13",  7, 14, 200, 50, 0, 33, "N10", 'N', ETranslate.PartS13));
        mEngine.Add(new Part("S_Separator",         "E14",  4,  8,  50, 15, 0, 34, "N6",  'N', ETranslate.PartS14));
        mEngine.Add(new Part("S_Turbina",           "E15",  6, 12, 150, 40, 0, 35, "N8",  'N', ETranslate.PartS15));
        mEngine.Add(new Part("S_BAlternator",       "E16", 14, 28, 120, 30, 0, 70, "N8",  'N', ETranslate.PartS16));
        mEngine.Add(new Part("S_BFiltrPaliwa",      "E17",  5, 10,  60, 15, 0, 71, "N8",  'N', ETranslate.PartS17));
        mEngine.Add(new Part("S_BFiltrPowietrzaRuraA","E18",6,12,25, 5, 0, 72, "X",   'N', ETranslate.PartS18));
        mEngine.Add(new Part("S_BFiltrPowietrzaRuraB","E19",8,16,20, 5, 0, 73, "X",   'N', ETranslate.PartS19));
        mEngine.Add(new Part("S_BKoloPompyOlejowej","E20",  1,  2,  40, 10, 0, 74, "N8",  'N', ETranslate.PartS20));
        mEngine.Add(new Part("S_BKompresorOlejowy", "E21", 17, 34, 200, 50, 0, 75, "S15", 'N', ETranslate.PartS21));
        mEngine.Add(new Part("S_BPasekChlodnicy",   "E22",  2,  4,  40, 10, 0, 76, "X",   'N', ETranslate.PartS22));
        mEngine.Add(new Part("S_BPasekZbiornikaOleju","E23",1,  2,  30, 10, 0, 77, "X",   'N', ETranslate.PartS23));
        mEngine.Add(new Part("S_BPompaOlejowa",     "E24", 20, 40, 250, 60, 0, 78, "S15", 'N', ETranslate.PartS24));
        mEngine.Add(new Part("S_BPompaPaliwaZasilajaca","E25",14, 28, 150, 40, 0, 79, "S13", 'N', ETranslate.PartS25));
        mEngine.Add(new Part("S_BPompaWody",        "E26", 10, 20,  80, 20, 0, 80, "S15", 'N', ETranslate.PartS26));
        mEngine.Add(new Part("S_BPompaWtryskowa",   "E27", 21, 42, 400,100, 0, 81, "S17", 'N', ETranslate.PartS27));
        mEngine.Add(new Part("S_BRolkaPompyWody",   "E28",  4,  8,  40, 10, 0, 82, "N8",  'N', ETranslate.PartS28));
        mEngine.Add(new Part("S_BRozrusznik",       "E29", 18, 36, 240, 60, 0, 83, "N10", 'N', ETranslate.PartS29));
        mEngine.Add(new Part("S_BWewnetrznyFiltrPowietrza","E30",9,18,80, 20, 0, 84, "X",   'N', ETranslate.PartS30));
        mEngine.Add(new Part("S_BWydech",           "E31",  3,  6,  60, 15, 0, 85, "X",   'N', ETranslate.PartS31));
        mEngine.Add(new Part("S_BZbiornikOleju",    "E32", 13, 26,  80, 20, 0, 86, "X",   'N', ETranslate.PartS32));
        mEngine.Add(new Part("S_BZewnetrznyFiltrPowietrza", "E33",11,22,100,25,0, 87, "X",   'N', ETranslate.PartS33));

        mWheel.Add(new Part("K_KoloP",              "W1",   1,  2, 300, 75, 2, 37, "S17", 'V', ETranslate.PartK1));
        mWheel.Add(new Part("K_Zwrotnica",          "W2",   5, 10, 150, 40, 0,  4, "S15", 'N', ETranslate.PartK2));
        mWheel.Add(new Part("K_KoloT",              "W3",   1,  2, 700,175, 1, 36, "S19", 'N', ETranslate.PartK3));
        mWheel.Add(new Part("K_Piasta",             "W4",   6, 12,  50, 15, 0,  0, "S17", 'N', ETranslate.PartK4));
        mWheel.Add(new Part("K_PZwolnicy",          "W5",   9, 18,  50, 15, 0,  1, "S17", 'N', ETranslate.PartK5));
        mWheel.Add(new Part("K_ZwolnicaL",          "W6",   8, 16, 250, 65, 0,  2, "S17", 'N', ETranslate.PartK6));
        mWheel.Add(new Part("K_ZwolnicaP",          "W7",   8, 16, 250, 65, 0,  3, "S17", 'N', ETranslate.PartK7));
        mWheel.Add(new Part("K_BKoloP",             "W8",   2,  4, 800,200, 0, 38, "S19", 'N', ETranslate.PartK8));
        mWheel.Add(new Part("K_BKoloT",             "W9",   1,  2, 350, 90, 0, 39, "S17", 'V', ETranslate.PartK9));
        mWheel.Add(new Part("K_BPiastaP",           "W10",  4,  8, 150, 40, 0, 40, "S17", 'N', ETranslate.PartK10));
        mWheel.Add(new Part("K_BPiastaT",           "W11",  3,  6,  80, 20, 0, 41, "S17", 'N', ETranslate.PartK11));

        mChassis.Sort(new PartsSort());
        mEngine.Sort(new PartsSort());
        mWheel.Sort(new PartsSort());
	}
	

	/// <summary>
	/// Looks up a part by a scene-style name. When the last underscore is at index 3 or later, the
	/// final two characters are dropped, e.g. "P_Hak_1" becomes "P_Hak". Wheel names then have
	/// their first three characters replaced by "K_", so "K1_KoloP" becomes "K_KoloP". An unknown
	/// first letter or an unmatched name is logged and returns null.
	/// </summary>
	public static Part Get(string name)
	{
        name = name.LastIndexOf('_') < 3 ? name : name.Substring(0, name.Length - 2);
		if (name[0] == 'K')
		{
			name = "K_" + name.Substring(3);
		}
        switch (name[0])
        {
            case 'P':
				foreach (Part part in mChassis)
				{
					if (part.mName == name)
					{
						return part;
					}
				}
                break;
            case 'S':
				foreach (Part part in mEngine)
				{
					if (part.mName == name)
					{
						return part;
					}
				}
                break;
            case 'K':
				foreach (Part part in mWheel)
				{
					if (part.mName == name)
					{
						return part;
					}
				}
                break;
        }
        Debug.Log("Part not found: " + name);
		return null;
	}


	public static void UpdateTime()
	{
		if (mDelivery.Count == 0)
		{
			return;
		}
		// The loop runs backward so RemoveAt does not shift entries that have not been visited
		// yet.
		for (int i = mDelivery.Count - 1; i >= 0; i--)
		{
			if (!mDelivery[i].UpdateDeliveryTime())
			{
				mDelivery.RemoveAt(i);
			}
		}
	}



    /// <summary>
    /// Orders parts by mLevel ascending. Init uses it so each group list runs from low to high
    /// level.
    /// </summary>
    public class PartsSort : IComparer<Part>
    {
		public int Compare(Part x, Part y)
		{
			return x.mLevel.CompareTo(y.mLevel);
		}
    }
}
