/*
 * Holds the unit tables for each tractor model. Each model subclass fills mUnits in its
 * constructor and keeps one shared instance in a static mData field. The static Init first runs
 * the color and UnitData setup, then prepares both model instances, passing each UnitData its
 * owning table. Callers then reach a model through either Get overload and find units in it with
 * GetUnit, by name, or with GetUnitMaxLevel, by service code. A failed model or unit lookup logs a
 * message and returns null.
 */
using UnityEngine;
using System.Collections.Generic;

public class TractorData
{
    /// <summary>
    /// Instance field, so each model object has its own list. The subclass constructor fills it,
    /// and Prepare, GetUnit and GetUnitMaxLevel walk it in the order the entries were added.
    /// </summary>
    public List<UnitData> mUnits = new List<UnitData>();

    //image numbers for guis
    public static int[] mIcon = new int[] {0,2};
    public static int[] mIconColor = new int[] {1,3};

    /// <summary>
    /// TractorColors.Init and UnitData.Init run before the two Prepare calls. Each mData is built
    /// when its type is first used, so its constructor has already filled mUnits before Prepare
    /// walks the list. A second call to Init appends the colors again.
    /// </summary>
    public static void Init()
    {
        TractorColors.Init();
        UnitData.Init();

        // Only these two models are prepared here, and they are the same two that both Get
        // overloads can return.
        TractorWT25.mData.Prepare();
        TractorBisonDynamic.mData.Prepare();
    }

    /// <summary>
    /// Passes this table to each UnitData, in the order the subclass constructor added them.
    /// </summary>
    public void Prepare()
    {
        foreach(UnitData ud in mUnits)
        {
            ud.Prepare(this);
        }
    }

    /// <summary>
    /// Linear scan comparing mName with ==, which for strings is ordinal and case-sensitive. The
    /// first match wins, so a repeated name would hide the later entries. With no match it logs and
    /// returns null, so callers have to check the result.
    /// </summary>
    public UnitData GetUnit(string name)
    {
        foreach(UnitData ud in mUnits)
        {
            if(ud.mName == name)
                return ud;
        }

        Debug.Log("Can't find unit definition: " + name);
        return null;
    }

    /// <summary>
    /// Returns the highest mPart.mLevel among the units whose mService contains code, or 0 when
    /// none does. For example, three matching units at levels 1, 3 and 2 give 3. Because level
    /// starts at 0, matches whose levels are all 0 or below also give 0.
    /// </summary>
    public int GetUnitMaxLevel(char code)
    {
        int level = 0;

        foreach(UnitData ud in mUnits)
        {
            // Because && short-circuits, mPart is read only for units whose mService contains the
            // code.
            if(ud.mService.IndexOf(code) != -1 && ud.mPart.mLevel > level)
                level = ud.mPart.mLevel;
        }

        return level;
    }





    /// <summary>
    /// Maps a model name to its shared instance, matching exactly and case-sensitively. The names
    /// equal the ETractor member names, so Get(tractor.ToString()) reaches the same object as
    /// Get(tractor).
    /// </summary>
    public static TractorData Get(string name)
    {
        switch(name)
        {
        case "WT25":
            return TractorWT25.mData;
        case "BisonDynamic":
            return TractorBisonDynamic.mData;
        }

        // Any other string, null included, falls through the switch to here.
        Debug.Log("Can't find tractor definition: " + name);
        return null;
    }
    
    /// <summary>
    /// Same mapping keyed by the enum. Both overloads hand out the one static mData per model
    /// rather than new objects.
    /// </summary>
    public static TractorData Get(ETractor tractor)
    {
        switch(tractor)
        {
        case ETractor.WT25:
            return TractorWT25.mData;
        case ETractor.BisonDynamic:
            return TractorBisonDynamic.mData;
        }
        
        // Reached for an ETractor value with no case above, for example an integer cast to the
        // enum. ToString then gives the member name or the number.
        Debug.Log("Can't find tractor definition: " + tractor.ToString());
        return null;
    }
}



/// <summary>
/// WT25 model: the constructor lists its units, and the static mData holds the one instance that
/// Get and Init use.
/// </summary>
public class TractorWT25 : TractorData
{
    /// <summary>
    /// The base field initializer creates mUnits before this body runs, so Add is safe here. Each
    /// entry takes a unit name, one of the axis strings X, -X, Y, -Y, Z or -Z, and an array of
    /// other unit names. Every name in those arrays is also the first argument of some entry in
    /// this constructor.
    /// </summary>
    public TractorWT25()
    {
        mUnits.Add(new UnitData("P_CiegloBoczneL",          "-Y", new string[] {"P_WieszakL"}));
        mUnits.Add(new UnitData("P_CiegloBoczneP",          "-Y", new string[] {"P_WieszakP"}));
        mUnits.Add(new UnitData("P_CylinderHydrauliczny",   "Z",  new string[] {"P_TrzpienA_3"}));
        mUnits.Add(new UnitData("P_DrazekPoprzeczny",       "Y",  new string[] {}));
        mUnits.Add(new UnitData("P_DrazekWzdluzny",         "Y",  new string[] {"P_WasA"}));
        mUnits.Add(new UnitData("P_Hak",                    "Z",  new string[] {}));
        mUnits.Add(new UnitData("P_OsPrzednia",             "-Z", new string[] {"P_SworzenZwrotnicy_1","P_SworzenZwrotnicy_2"}));
        mUnits.Add(new UnitData("P_SworzenZwrotnicy_1",     "Y",  new string[] {"P_WasB"}));
        mUnits.Add(new UnitData("P_SworzenZwrotnicy_2",     "Y",  new string[] {"P_WasC"}));
        mUnits.Add(new UnitData("P_TrzpienA_1",             "-X", new string[] {}));
        mUnits.Add(new UnitData("P_TrzpienA_2",             "X",  new string[] {}));
        mUnits.Add(new UnitData("P_TrzpienA_3",             "X",  new string[] {}));
        mUnits.Add(new UnitData("P_TrzpienB_1",             "-X", new string[] {}));
        mUnits.Add(new UnitData("P_TrzpienB_2",             "-X", new string[] {}));
        mUnits.Add(new UnitData("P_WalekObrotuMocy",        "Z",  new string[] {}));
        mUnits.Add(new UnitData("P_WasA",                   "Y",  new string[] {}));
        // An entry can list several names, and a name can sit in more than one array: P_WasB and
        // P_WasC both list P_DrazekPoprzeczny.
        mUnits.Add(new UnitData("P_WasB",                   "Y",  new string[] {"P_DrazekPoprzeczny","P_DrazekWzdluzny"}));
        mUnits.Add(new UnitData("P_WasC",                   "Y",  new string[] {"P_DrazekPoprzeczny"}));
        mUnits.Add(new UnitData("P_WieszakL",               "Z",  new string[] {"P_TrzpienA_1","P_TrzpienB_1"}));
        mUnits.Add(new UnitData("P_WieszakP",               "Z",  new string[] {"P_TrzpienA_2","P_TrzpienB_2"}));
        mUnits.Add(new UnitData("S_AkuKabel",               "Y",  new string[] {}));
        mUnits.Add(new UnitData("S_Akumulator_1",           "Y",  new string[] {"S_AkuKabel"}));
        mUnits.Add(new UnitData("S_Akumulator_2",           "Y",  new string[] {"S_AkuKabel"}));
        mUnits.Add(new UnitData("S_Alternator",             "-X", new string[] {}));
        mUnits.Add(new UnitData("S_FiltrPaliwa_1",          "X",  new string[] {}));
        mUnits.Add(new UnitData("S_FiltrPaliwa_2",          "X",  new string[] {}));
        mUnits.Add(new UnitData("S_FiltrPowietrza",         "Y",  new string[] {"S_LacznikFiltrPow"}));
        mUnits.Add(new UnitData("S_KolektorSsacy",          "Y",  new string[] {"S_LacznikFiltrPow"}));
        mUnits.Add(new UnitData("S_KolektorWydechowy",      "X",  new string[] {"S_KolektorSsacy","S_Komin"}));
        mUnits.Add(new UnitData("S_Komin",                  "X",  new string[] {}));
        mUnits.Add(new UnitData("S_LacznikFiltrPow",        "Y",  new string[] {}));
        mUnits.Add(new UnitData("S_Pasek",                  "-X", new string[] {"S_Alternator"}));
        mUnits.Add(new UnitData("S_PokrZaworow_1",          "Y",  new string[] {}));
        mUnits.Add(new UnitData("S_PokrZaworow_2",          "Y",  new string[] {}));
        mUnits.Add(new UnitData("S_PompaPaliwa",            "X",  new string[] {}));
        mUnits.Add(new UnitData("S_Rozrusznik",             "-X", new string[] {}));
        mUnits.Add(new UnitData("S_Separator",              "Z",  new string[] {}));
        mUnits.Add(new UnitData("S_Turbina",                "-X", new string[] {"S_Pasek"}));
        mUnits.Add(new UnitData("K1_KoloP",                 "X",  new string[] {}));
        mUnits.Add(new UnitData("K1_Zwrotnica",             "X",  new string[] {"K1_KoloP"}));
        mUnits.Add(new UnitData("K2_KoloP",                 "X",  new string[] {}));
        mUnits.Add(new UnitData("K2_Zwrotnica",             "X",  new string[] {"K2_KoloP"}));
        mUnits.Add(new UnitData("K3_KoloT",                 "X",  new string[] {}));
        mUnits.Add(new UnitData("K3_Piasta",                "X",  new string[] {"K3_KoloT"}));
        mUnits.Add(new UnitData("K3_PZwolnicy",             "X",  new string[] {"K3_ZwolnicaL"}));
        mUnits.Add(new UnitData("K3_ZwolnicaL",             "X",  new string[] {"K3_Piasta"}));
        mUnits.Add(new UnitData("K4_KoloT",                 "X",  new string[] {}));
        mUnits.Add(new UnitData("K4_Piasta",                "X",  new string[] {"K4_KoloT"}));
        mUnits.Add(new UnitData("K4_PZwolnicy",             "X",  new string[] {"K4_ZwolnicaP"}));
        mUnits.Add(new UnitData("K4_ZwolnicaP",             "X",  new string[] {"K4_Piasta"}));
    }
    
    /// <summary>
    /// Built once, on first use of the type, and shared by every caller.
    /// </summary>
    public static TractorData mData = new TractorWT25();
}



/// <summary>
/// Second model with the same layout as TractorWT25, but its own unit names and its own shared
/// mData.
/// </summary>
public class TractorBisonDynamic : TractorData
{
    public TractorBisonDynamic()
    {
        // As in TractorWT25, each axis string is one of the six signed axes. Each name in an array
        // is also the first argument of an entry in this constructor.
        mUnits.Add(new UnitData("P_BDrazekPoprzeczny",                   "-Y",   new string[] {"P_BLacznikB", "P_BLacznikA"} ));
        mUnits.Add(new UnitData("P_BKoloPasoweOdrzutnika",               "-X",   new string[] {"P_BKoloPasoweSieczkarni", "P_BPasekC"} ));
        mUnits.Add(new UnitData("P_BKoloPasowePodsiewaczaB",             "X",    new string[] {"P_BPasekE"}));
        mUnits.Add(new UnitData("P_BKoloPasoweSieczkarni",               "-X",   new string[] {"P_BPasekKlinowySieczkarni"} ));
        mUnits.Add(new UnitData("P_BKoloSprzeglowe",                     "-X",   new string[] {"P_BPasekA"} ));
        mUnits.Add(new UnitData("P_BLacznikA",                           "Y",    new string[] { } ));
        mUnits.Add(new UnitData("P_BLacznikB",                           "Y",    new string[] { } ));
        mUnits.Add(new UnitData("P_BMostPrzod_1",                        "Z",    new string[] {"K1_BPiastaP"}));
        mUnits.Add(new UnitData("P_BMostPrzod_2",                        "Z",    new string[] {"K2_BPiastaP"}));
        // This entry lists four names. P_BLacznikA also appears under P_BDrazekPoprzeczny, so one
        // unit can be named by several entries.
        mUnits.Add(new UnitData("P_BMostTyl",                            "-Z",   new string[] {"P_BSilownikR","P_BLacznikA","K4_BPiastaT","K3_BPiastaT"}));
        mUnits.Add(new UnitData("P_BNapedMlocarniA",                     "X",    new string[] {"P_BPasekD"}));
        mUnits.Add(new UnitData("P_BNapedMlocarniB",                     "X",    new string[] {"P_BPasekD"} ));
        mUnits.Add(new UnitData("P_BNapedWentylatora",                   "X",    new string[] {"P_BPasekF"}));
        mUnits.Add(new UnitData("P_BPasekA",                             "-X",   new string[] {"P_BPasekB"} ));
        mUnits.Add(new UnitData("P_BPasekB",                             "-X",   new string[] { } ));
        mUnits.Add(new UnitData("P_BPasekC",                             "-X",   new string[] {"P_BPasekB"} ));
        mUnits.Add(new UnitData("P_BPasekD",                             "X",    new string[] {"P_BPasekG"} ));
        mUnits.Add(new UnitData("P_BPasekE",                             "X",    new string[] {"P_BPasekF"} ));
        mUnits.Add(new UnitData("P_BPasekF",                             "X",    new string[] {"P_BPasekG"} ));
        mUnits.Add(new UnitData("P_BPasekG",                             "X",    new string[] { } ));
        mUnits.Add(new UnitData("P_BPasekKlinowySieczkarni",             "-X",   new string[] {"P_BPasekB"} ));
        mUnits.Add(new UnitData("P_BPrzekladniaBezstopniowa1",           "-X",   new string[] {"P_BPasekA"} ));
        mUnits.Add(new UnitData("P_BPrzekladniaBezstopniowa2",           "X",    new string[] {"P_BPasekF"} ));
        mUnits.Add(new UnitData("P_BRolkaNapeduWyrzutnikaSlomy",         "X",    new string[] {"P_BPasekE"}));
        mUnits.Add(new UnitData("P_BRolkaNapinajacaA_1",                 "-X",   new string[] { } ));
        mUnits.Add(new UnitData("P_BRolkaNapinajacaA_2",                 "-X",   new string[] { } ));
        mUnits.Add(new UnitData("P_BRolkaNapinajacaA_3",                 "-X",   new string[] { } ));
        mUnits.Add(new UnitData("P_BRolkaNapinajacaA_4",                 "-X",   new string[] { } ));
        mUnits.Add(new UnitData("P_BRolkaNapinajacaB1",                  "-X",   new string[] { } ));
        mUnits.Add(new UnitData("P_BRolkaNapinajacaC",                   "X",    new string[] {"P_BPasekF"} ));
        mUnits.Add(new UnitData("P_BSilownikPrzekladni",                 "-X",   new string[] {"P_BPrzekladniaBezstopniowa1"} ));
        mUnits.Add(new UnitData("P_BSilownikR",                          "-Z",   new string[] {"P_BLacznikB"} ));
        mUnits.Add(new UnitData("S_BAlternator",                         "-Z",   new string[] {"S_BPasekChlodnicy"} ));
        mUnits.Add(new UnitData("S_BFiltrPaliwa",                        "Y",    new string[] { } ));
        mUnits.Add(new UnitData("S_BFiltrPowietrzaRuraA",                "Y",    new string[] { } ));
        mUnits.Add(new UnitData("S_BFiltrPowietrzaRuraB",                "Y",    new string[] {"S_BWewnetrznyFiltrPowietrza"} ));
        mUnits.Add(new UnitData("S_BKoloPompyOlejowej",                  "-X",   new string[] {"S_BPasekZbiornikaOleju"} ));
        mUnits.Add(new UnitData("S_BKompresorOlejowy",                   "Z",    new string[] {"S_BPompaWtryskowa"} ));
        mUnits.Add(new UnitData("S_BPasekChlodnicy",                     "X",    new string[] { } ));
        mUnits.Add(new UnitData("S_BPasekZbiornikaOleju",                "-X",   new string[] { } ));
        mUnits.Add(new UnitData("S_BPompaOlejowa",                       "-X",   new string[] {"S_BKoloPompyOlejowej"} ));
        mUnits.Add(new UnitData("S_BPompaPaliwaZasilajaca",              "Z",    new string[] { } ));
        mUnits.Add(new UnitData("S_BPompaWody",                          "X",    new string[] {"S_BRolkaPompyWody"} ));
        mUnits.Add(new UnitData("S_BPompaWtryskowa",                     "Z",    new string[] {"S_BPompaPaliwaZasilajaca"} ));
        mUnits.Add(new UnitData("S_BRolkaPompyWody",                     "X",    new string[] {"S_BPasekChlodnicy"} ));
        mUnits.Add(new UnitData("S_BRozrusznik",                         "X",    new string[] { } ));
        mUnits.Add(new UnitData("S_BWewnetrznyFiltrPowietrza",           "Y",    new string[] {"S_BFiltrPowietrzaRuraA"} ));
        mUnits.Add(new UnitData("S_BWydech",                             "Y",    new string[] { } ));
        mUnits.Add(new UnitData("S_BZbiornikOleju",                      "Y",    new string[] { } ));
        mUnits.Add(new UnitData("S_BZewnetrznyFiltrPowietrza",           "-Z",   new string[] {"S_BFiltrPowietrzaRuraB"} ));
        mUnits.Add(new UnitData("K1_BKoloP",                          "-X",   new string[] {} ));
        mUnits.Add(new UnitData("K1_BPiastaP",                        "-X",   new string[] {"K1_BKoloP"} ));
        mUnits.Add(new UnitData("K2_BKoloP",                          "-X",   new string[] {} ));
        mUnits.Add(new UnitData("K2_BPiastaP",                        "-X",   new string[] {"K2_BKoloP"} ));
        mUnits.Add(new UnitData("K3_BKoloT",                          "X",    new string[] {} ));
        mUnits.Add(new UnitData("K3_BPiastaT",                        "-X",   new string[] {"K3_BKoloT"} ));
        mUnits.Add(new UnitData("K4_BKoloT",                          "X",    new string[] {} ));
        mUnits.Add(new UnitData("K4_BPiastaT",                        "-X",   new string[] {"K4_BKoloT"} ));
        
    }
    
    /// <summary>
    /// One shared instance for this model, returned by both Get overloads and prepared by
    /// TractorData.Init.
    /// </summary>
    public static TractorData mData = new TractorBisonDynamic();
}
