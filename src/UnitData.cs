/*
 * Holds, for one named tractor part, its code and service string from a static lookup table, plus
 * the full set of units that come off with it. Init must fill the shared mUnits table first.
 * Prepare then resolves the part by name, copies the matching row's second and third columns into
 * mCode and mService, and walks the detach graph through the tractor's GetUnit lookup. The walk is
 * memoised per instance, so each UnitData builds its closure once and reuses the finished lists of
 * the units below it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UnitData
{
    /// <summary>
    /// Matched against the first column of mUnits with ordinal string equality, and passed to
    /// Part.Get.
    /// </summary>
    public string mName;
    public string mCode;
    public string mService;
    public Part mPart;

    public string mDetachDir;
    /// <summary>
    /// Names of the units detached directly with this one, each resolved through the tractor in
    /// SetDetached; the array is iterated without a null check, so it must be set before Prepare.
    /// </summary>
    public string[] mDetached;
    /// <summary>
    /// Transitive list built by SetDetached; null means not yet built, and any non-null list, even
    /// a partial one, stops further building.
    /// </summary>
    public List<UnitData> mDetachedAll;

    public UnitData(string name, string detachDir, string[] detached)
    {
        mName = name;
        mDetachDir = detachDir;
        mDetached = detached;
    }

    /// <summary>
    /// Shared rows of three strings: unit name, code, service. Init fills them and SetData reads
    /// indexes 1 and 2 of the matching row.
    /// </summary>
    public static List<string[]> mUnits = new List<string[]>();

    /// <summary>
    /// Call after Init has filled mUnits, or SetData finds no row and leaves mCode and mService
    /// unset. Calling Prepare again looks the part and row up anew, but SetDetached keeps the list
    /// it already built.
    /// </summary>
    public void Prepare(TractorData tractor)
    {
        mPart = Part.Get(mName);
        SetData();
        SetDetached(tractor);
    }

    /// <summary>
    /// Builds mDetachedAll depth first. Example: if A lists B, and B lists C, then A gets B from
    /// its own array and C merged from B's finished list, giving [B, C].
    /// </summary>
    private void SetDetached(TractorData tractor)
    {
        // Memo guard; it also ends the recursion when a unit is reached again while its own list
        // is still being built, in which case that partial list is what gets merged.
        if (mDetachedAll != null)
        {
            return;
        }
        // Created before the loop so the guard above already sees this unit as started during its
        // own recursion.
        mDetachedAll = new List<UnitData>();
        foreach (var unit in mDetached)
        {
            UnitData data = tractor.GetUnit(unit);
            // Direct entries are appended without the IndexOf check that the merged entries get
            // below.
            mDetachedAll.Add(data);
            data.SetDetached(tractor);
            foreach (var detachedUnit in data.mDetachedAll)
            {
                // IndexOf uses the list's default equality, so a unit reached through two branches
                // is merged once.
                if (mDetachedAll.IndexOf(detachedUnit) == -1)
                {
                    mDetachedAll.Add(detachedUnit);
                }
            }
        }
    }

    private void SetData()
    {
        // Linear scan; the first row whose name matches wins, so a name listed twice keeps its
        // earlier code and service.
        foreach (var data in mUnits)
        {
            if (data[0] == mName)
            {
                mCode = data[1];
                mService = data[2];
                return;
            }
        }
        // Reached only when no row matches; mCode and mService then keep whatever values they had.
        Debug.Log("Can't find unit data definition: " + mName);
    }

    /// <summary>
    /// Appends every row on each call, so calling it twice duplicates the table; SetData still
    /// returns the first copy.
    /// </summary>
    public static void Init()
    {
        // Definition of unit from basic set
        mUnits.Add(new string[] {"P_CiegloBoczneL", "C1", "T"});
        mUnits.Add(new string[] {"P_CiegloBoczneP", "C2", "T"});
        mUnits.Add(new string[] {"P_CylinderHydrauliczny", "C3", "S"});
        mUnits.Add(new string[] {"P_DrazekPoprzeczny", "C4", "OPR"});
        mUnits.Add(new string[] {"P_DrazekWzdluzny", "C5", "OPR"});
        mUnits.Add(new string[] {"P_Hak", "C6", "W"});
        // String.Empty in the third column gives the unit an empty mService.
        mUnits.Add(new string[] {"P_OsPrzednia", "C7", String.Empty});
        mUnits.Add(new string[] {"P_SworzenZwrotnicy_1", "C8", String.Empty});
        mUnits.Add(new string[] {"P_SworzenZwrotnicy_2", "C9", String.Empty});
        mUnits.Add(new string[] {"P_TrzpienA_1", "C10", String.Empty});
        mUnits.Add(new string[] {"P_TrzpienA_2", "C11", String.Empty});
        mUnits.Add(new string[] {"P_TrzpienA_3", "C12", String.Empty});
        mUnits.Add(new string[] {"P_TrzpienB_1", "C13", String.Empty});
        mUnits.Add(new string[] {"P_TrzpienB_2", "C14", String.Empty});
        mUnits.Add(new string[] {"P_WalekObrotuMocy", "C15", "U"});
        mUnits.Add(new string[] {"P_WasA", "C16", "PR"});
        mUnits.Add(new string[] {"P_WasB", "C17", "PR"});
        mUnits.Add(new string[] {"P_WasC", "C18", "PR"});
        mUnits.Add(new string[] {"P_WieszakL", "C19", "S"});
        mUnits.Add(new string[] {"P_WieszakP", "C20", "S"});

        // Definition of unit from sow set
        mUnits.Add(new string[] {"P_BDrazekPoprzeczny", "C21", String.Empty});
        // Service values in this block are lower-case letter strings, while the basic set uses
        // upper-case ones; SetData copies either kind as it stands.
        mUnits.Add(new string[] {"P_BKoloPasoweOdrzutnika", "C22", "e"});
        mUnits.Add(new string[] {"P_BKoloPasowePodsiewaczaB", "C23", "e"});
        mUnits.Add(new string[] {"P_BKoloPasoweSieczkarni", "C24", "b"});
        mUnits.Add(new string[] {"P_BKoloSprzeglowe", "C25", "c"});
        mUnits.Add(new string[] {"P_BLacznikA", "C26", String.Empty});
        mUnits.Add(new string[] {"P_BLacznikB", "C27", String.Empty});
        mUnits.Add(new string[] {"P_BMostPrzod_1", "C28", String.Empty});
        mUnits.Add(new string[] {"P_BMostPrzod_2", "C29", String.Empty});
        mUnits.Add(new string[] {"P_BMostTyl", "C30", String.Empty});
        mUnits.Add(new string[] {"P_BNapedMlocarniA", "C31", "f"});
        mUnits.Add(new string[] {"P_BNapedMlocarniB", "C32", "f"});
        mUnits.Add(new string[] {"P_BNapedWentylatora", "C33", "g"});
        mUnits.Add(new string[] {"P_BPasekA", "C34", "bcd"});
        mUnits.Add(new string[] {"P_BPasekB", "C35", "ad"});
        mUnits.Add(new string[] {"P_BPasekC", "C36", "d"});
        mUnits.Add(new string[] {"P_BPasekD", "C37", "fd"});
        mUnits.Add(new string[] {"P_BPasekE", "C38", "ed"});
        mUnits.Add(new string[] {"P_BPasekF", "C39", "gd"});
        mUnits.Add(new string[] {"P_BPasekG", "C40", "d"});
        mUnits.Add(new string[] {"P_BPasekKlinowySieczkarni", "C41", "b"});
        mUnits.Add(new string[] {"P_BPrzekladniaBezstopniowa1", "C42", "ac"});
        mUnits.Add(new string[] {"P_BPrzekladniaBezstopniowa2", "C43", "g"});
        mUnits.Add(new string[] {"P_BRolkaNapeduWyrzutnikaSlomy", "C44", "e"});
        mUnits.Add(new string[] {"P_BRolkaNapinajacaA_1", "C45", "be"});
        mUnits.Add(new string[] {"P_BRolkaNapinajacaA_2", "C46", "be"});
        mUnits.Add(new string[] {"P_BRolkaNapinajacaA_3", "C47", "be"});
        mUnits.Add(new string[] {"P_BRolkaNapinajacaA_4", "C48", "be"});
        mUnits.Add(new string[] {"P_BRolkaNapinajacaB1", "C49", "e"});
        mUnits.Add(new string[] {"P_BRolkaNapinajacaC", "C50", "e"});
        mUnits.Add(new string[] {"P_BSilownikPrzekladni", "C51", String.Empty});
        mUnits.Add(new string[] {"P_BSilownikR", "C52", String.Empty});

        // Definition of unit from box
        mUnits.Add(new string[] {"S_AkuKabel", "E1", String.Empty});
        mUnits.Add(new string[] {"S_Akumulator_1", "E2", String.Empty});
        mUnits.Add(new string[] {"S_Akumulator_2", "E3", String.Empty});
        mUnits.Add(new string[] {"S_Alternator", "E4", "B"});
        mUnits.Add(new string[] {"S_FiltrPaliwa_1", "E5", "GI"});
        mUnits.Add(new string[] {"S_FiltrPaliwa_2", "E6", "GI"});
        mUnits.Add(new string[] {"S_FiltrPowietrza", "E7", "GH"});
        mUnits.Add(new string[] {"S_KolektorSsacy", "E8", String.Empty});
        mUnits.Add(new string[] {"S_KolektorWydechowy", "E9", "F"});
        mUnits.Add(new string[] {"S_Komin", "E10", "F"});
        mUnits.Add(new string[] {"S_LacznikFiltrPow", "E11", String.Empty});
        mUnits.Add(new string[] {"S_Pasek", "E12", "C"});
        mUnits.Add(new string[] {"S_PokrZaworow_1", "E13", "E"});
        mUnits.Add(new string[] {"S_PokrZaworow_2", "E14", "E"});
        mUnits.Add(new string[] {"S_PompaPaliwa", "E15", "G"});
        mUnits.Add(new string[] {"S_Rozrusznik", "E16", "A"});
        mUnits.Add(new string[] {"S_Separator", "E17", "GI"});
        mUnits.Add(new string[] {"S_Turbina", "E18", "CD"});
        mUnits.Add(new string[] {"S_BAlternator", "E19", "B"});
        mUnits.Add(new string[] {"S_BFiltrPaliwa", "E20", "GI"});
        mUnits.Add(new string[] {"S_BFiltrPowietrzaRuraA", "E21", String.Empty});
        mUnits.Add(new string[] {"S_BFiltrPowietrzaRuraB", "E22", String.Empty});
        mUnits.Add(new string[] {"S_BKoloPompyOlejowej", "E23", "E"});
        mUnits.Add(new string[] {"S_BKompresorOlejowy", "E24", "E"});
        mUnits.Add(new string[] {"S_BPasekChlodnicy", "E25", "C"});
        mUnits.Add(new string[] {"S_BPasekZbiornikaOleju", "E26", String.Empty});
        mUnits.Add(new string[] {"S_BPompaOlejowa", "E27", "E"});
        mUnits.Add(new string[] {"S_BPompaPaliwaZasilajaca", "E28", String.Empty});
        mUnits.Add(new string[] {"S_BPompaWody", "E29", String.Empty});
        mUnits.Add(new string[] {"S_BPompaWtryskowa", "E30", String.Empty});
        mUnits.Add(new string[] {"S_BRolkaPompyWody", "E31", String.Empty});
        mUnits.Add(new string[] {"S_BRozrusznik", "E32", "A"});
        mUnits.Add(new string[] {"S_BWewnetrznyFiltrPowietrza", "E33", "GH"});
        mUnits.Add(new string[] {"S_BWydech", "E34", String.Empty});
        mUnits.Add(new string[] {"S_BZbiornikOleju", "E35", "E"});
        mUnits.Add(new string[] {"S_BZewnetrznyFiltrPowietrza", "E36", "GH"});

        // Definition of unit wheel
        mUnits.Add(new string[] {"K1_KoloP", "WA1", "N"});
        mUnits.Add(new string[] {"K1_Zwrotnica", "WA2", "M"});
        mUnits.Add(new string[] {"K1_BKoloP", "WA3", String.Empty});
        mUnits.Add(new string[] {"K1_BPiastaP", "WA4", "M"});
        mUnits.Add(new string[] {"K2_KoloP", "WB1", "N"});
        mUnits.Add(new string[] {"K2_Zwrotnica", "WB2", "M"});
        mUnits.Add(new string[] {"K2_BKoloP", "WB3", String.Empty});
        mUnits.Add(new string[] {"K2_BPiastaP", "WB4", "M"});
        mUnits.Add(new string[] {"K3_KoloT", "WC1", "JN"});
        mUnits.Add(new string[] {"K3_Piasta", "WC2", "LN"});
        mUnits.Add(new string[] {"K3_PZwolnicy", "WC3", "J"});
        mUnits.Add(new string[] {"K3_ZwolnicaL", "WC4", "JN"});
        mUnits.Add(new string[] {"K3_BKoloT", "WC5", "J"});
        mUnits.Add(new string[] {"K3_BPiastaT", "WC6", "L"});
        mUnits.Add(new string[] {"K4_KoloT", "WD1", "K"});
        mUnits.Add(new string[] {"K4_Piasta", "WD2", "LN"});
        mUnits.Add(new string[] {"K4_PZwolnicy", "WD3", "K"});
        mUnits.Add(new string[] {"K4_ZwolnicaP", "WD4", "KN"});
        mUnits.Add(new string[] {"K4_BKoloT", "WD5", "KN"});
        mUnits.Add(new string[] {"K4_BPiastaT", "WD6", "L"});
    }
}
