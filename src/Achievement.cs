/*
 * Tracks fourteen achievements in a fixed table that Init builds. Each has a target count, an
 * unlock state and a percent progress, and Check advances them from a counter value the caller
 * passes in. Each progress change is written at once through the shared Data writer to
 * Achievements.dat and sent on through GameCenter: iOS gets the absolute percent, other platforms
 * get the increment. Load restores state by code, and the platform lookups map service identifiers
 * back to the same instances. Init must run before Load, Get or the static shortcuts are used.
 */
using UnityEngine;
using System.Collections.Generic;

public class Achievement
{
	// lista wszystkich 
	public static List<Achievement> mList = new List<Achievement>();
	/// <summary>
	/// Direct shortcuts to individual entries, filled in by the constructor from the code string,
	/// so callers can reach an achievement without searching mList. They stay null until Init has
	/// run.
	/// </summary>
	public static Achievement mTasks = null;
	public static Achievement mServices = null;
	public static Achievement mServicesFast = null;
	public static Achievement mServicesTractorWT25 = null;
	public static Achievement mServicesTractorBisonDynamic = null;
	public static Achievement mCash = null;
	public static Achievement mCoins = null;
	public static Achievement mPlayerPoints = null;
	public static Achievement mWorkshopPoints = null;
	public static Achievement mRepaired = null;
	public static Achievement mReplaced = null;
	public static Achievement mVulcanized = null;
	public static Achievement mDiagnosed = null;
	public static Achievement mPlayingTime = null;

	/// <summary>
	/// mCode is the key used for saving, loading and Get; mCount is the target value that Check
	/// compares against.
	/// </summary>
	public EAchievement mType;
	public string mCode = null;
	public int mCount = 0;
	public string mName = null;
	public ETranslate mTitle;
	public ETranslate mInfo;
	/// <summary>
	/// Check sets this to 1 on unlock and Showed sets it to 2; ShowDone only pops up entries still
	/// at 1.
	/// </summary>
	public int mDone = 0;
	/// <summary>
	/// Percent progress, clamped to 0..100 by Check and only ever raised by it.
	/// </summary>
	public int mPercent = 0;
	/// <summary>
	/// Check only reports progress to the Android service once mPercent is greater than this value.
	/// </summary>
	public int mNumsteps;
	/// <summary>
	/// Check sets this to 1 just before saving and resets it to 0 after the platform call, so the
	/// file records 1 while memory holds 0.
	/// </summary>
	public int mState = 0;

	/// <summary>
	/// Besides storing the fields, registers the instance in its matching static shortcut. A
	/// repeated code overwrites the earlier shortcut, and an unknown code sets none.
	/// </summary>
	public Achievement (EAchievement type, string code, int count, string name, ETranslate title, ETranslate info)
	{
		mType = type;
		mCode = code;
		mCount = count;
		mName = name;
		mTitle = title;
		mInfo = info;
		
		switch(code)
		{
		case "T": mTasks = this; break;
		case "SE": mServices = this; break;
		case "SF": mServicesFast = this; break;
		case "STT": mServicesTractorWT25 = this; break;
		case "STB": mServicesTractorBisonDynamic = this; break;
		case "CA": mCash = this; break;
		case "CO": mCoins = this; break;
		case "PP": mPlayerPoints = this; break;
		case "WP": mWorkshopPoints = this; break;
		case "RA": mRepaired = this; break;
		case "RL": mReplaced = this; break;
		case "VU": mVulcanized = this; break;
		case "DI": mDiagnosed = this; break;
		case "PT": mPlayingTime = this; break;
		}
	}
	/// <summary>
	/// Takes the current absolute counter, not an increment. The unlock step runs first and fires
	/// at most once while mDone is 0. The progress step runs only while the percent is below 100
	/// and acts only when the new percent is higher.
	/// </summary>
	public void Check (int count)
	{
		// odblokowanie osiągnięcia
		if(count >= mCount && mDone == 0)
		{
			// Save is static and rewrites every achievement, not just this one.
			mDone = 1;
			Save();
			
			Gui.ShowPopupInfo(EGuiInfoState.Achievement, this);
		}
		
		// aktualizacja postępu
		if(mPercent < 100)
		{
			// Worked example: count 250 with mCount 1000 gives 25; count 1500 gives 150, which the
			// next step clamps to 100.
			int percent = (int) (((float)count / mCount) * 100.0f);
			
			if(percent > 100)
				percent = 100;
			
			// Progress never goes down. With mPercent 30 and count giving 50, add becomes 20.
			if(percent > mPercent)
			{
				int add = percent - mPercent;
				
				mPercent = percent;
				mState = 1;
				Save();
				
				// The iOS call receives the new total percent, here 50.
				if(Application.platform == RuntimePlatform.IPhonePlayer)
				{
					mState = 0;
					GameCenter.SetiOSAchievement(mName, mPercent);
				}
				else
				{
					mState = 0;	// achievements for android have minimal steps to unlock (3 minimum)
					// The Android call receives the increment (20 in the example), not the total,
					// and is skipped while mPercent is not greater than mNumsteps.
					if(mPercent > mNumsteps) GameCenter.SetAndroidAchievement(mName, add);
				}
			}
		}
	}
	/// <summary>
	/// Marks the unlock popup as seen so ShowDone will not show it again.
	/// </summary>
	public void Showed ()
	{
		mDone = 2;
		Save();
	}
	/// <summary>
	/// Adds the table once; calling it twice would duplicate list entries and repoint the shortcuts
	/// to the second set. The list order sets the order of Save and ShowDone.
	/// </summary>
	public static void Init () 
	{
		mList.Add(new Achievement(EAchievement.Tasks, "T", 100, "Perfectionist", ETranslate.AchTasks, ETranslate.AchTasksInfo));
		mList.Add(new Achievement(EAchievement.Services, "SE", 1000, "ServiceVirtuoso", ETranslate.AchServices, ETranslate.AchServicesInfo));
		mList.Add(new Achievement(EAchievement.ServicesFast, "SF", 100, "FastAndFurious", ETranslate.AchServicesFast, ETranslate.AchServicesFastInfo));
		mList.Add(new Achievement(EAchievement.ServicesTractorWT25, "STT", 100, "SeasonMaster", ETranslate.AchServicesTractorWT25, ETranslate.AchServicesTractorWT25Info));
		mList.Add(new Achievement(EAchievement.ServicesTractorBisonDynamic, "STB", 150, "MasterOfReapers", ETranslate.AchServicesTractorBisonDynamic, ETranslate.AchServicesTractorBisonDynamicInfo));
		mList.Add(new Achievement(EAchievement.Cash, "CA", 1000000, "Businessman", ETranslate.AchCash, ETranslate.AchCashInfo));
		mList.Add(new Achievement(EAchievement.Coins, "CO", 5000, "Collector", ETranslate.AchCoins, ETranslate.AchCoinsInfo));
		mList.Add(new Achievement(EAchievement.PlayerPoints, "PP", 10000, "Workhorse", ETranslate.AchPlayerPoints, ETranslate.AchPlayerPointsInfo));
		mList.Add(new Achievement(EAchievement.WorkshopPoints, "WP", 1000, "BigShot", ETranslate.AchWorkshopPoints, ETranslate.AchWorkshopPointsInfo));
		mList.Add(new Achievement(EAchievement.Repaired, "RA", 1000, "Handyman", ETranslate.AchRepaired, ETranslate.AchRepairedInfo));
		mList.Add(new Achievement(EAchievement.Replaced, "RL", 2500, "TheTerminator", ETranslate.AchReplaced, ETranslate.AchReplacedInfo));
		mList.Add(new Achievement(EAchievement.Vulcanized, "VU", 100, "Vulcanizer", ETranslate.AchVulcanized, ETranslate.AchVulcanizedInfo));
		mList.Add(new Achievement(EAchievement.Diagnosed, "DI", 10000, "TenaciousResearcher", ETranslate.AchDiagnosed, ETranslate.AchDiagnosedInfo));
		mList.Add(new Achievement(EAchievement.PlayingTime, "PT", 864000, "FiercePlayer", ETranslate.AchPlayingTime, ETranslate.AchPlayingTimeInfo));
	}
	/// <summary>
	/// Maps an Android service identifier to its achievement; unmatched identifiers return null.
	/// </summary>
	public static Achievement GetAndroid (string id)
	{
		switch(id)
		{
		case "<ANDROID_ACHIEVEMENT_ID_BUSINESSMAN>": return mCash;
		case "<ANDROID_ACHIEVEMENT_ID_COLLECTOR>": return mCoins;
		case "<ANDROID_ACHIEVEMENT_ID_WORKHORSE>": return mPlayerPoints;
		case "<ANDROID_ACHIEVEMENT_ID_BIGSHOT>": return mWorkshopPoints;
		case "<ANDROID_ACHIEVEMENT_ID_PERFECTIONIST>": return mTasks;
		case "<ANDROID_ACHIEVEMENT_ID_SERVICEVIRTUOSO>": return mServices;
		case "<ANDROID_ACHIEVEMENT_ID_FASTANDFURIOUS>": return mServicesFast;
		case "<ANDROID_ACHIEVEMENT_ID_SEASONMASTER>": return mServicesTractorWT25;
		case "<ANDROID_ACHIEVEMENT_ID_MASTEROFREAPERS>": return mServicesTractorBisonDynamic;
		case "<ANDROID_ACHIEVEMENT_ID_HANDYMAN>": return mRepaired;
		case "<ANDROID_ACHIEVEMENT_ID_THETERMINATOR>": return mReplaced;
		case "<ANDROID_ACHIEVEMENT_ID_VULCANIZER>": return mVulcanized;
		case "<ANDROID_ACHIEVEMENT_ID_TENACIOUSRESEARCHER>": return mDiagnosed;
		case "<ANDROID_ACHIEVEMENT_ID_FIERCEPLAYER>": return mPlayingTime;
		}
		
		return null;
	}
	/// <summary>
	/// Maps an iOS identifier to its achievement and returns null for any identifier not listed.
	/// </summary>
	public static Achievement GetiOS (string id)
	{
		switch(id)
		{
		case "com.belrora.farmfixsim.Businessman": return mCash;
		case "com.belrora.farmfixsim.Collector": return mCoins;
		case "com.belrora.farmfixsim.Workhorse": return mPlayerPoints;
		case "com.belrora.farmfixsim.BigShot": return mWorkshopPoints;
		case "com.belrora.farmfixsim.Perfectionist": return mTasks;
		case "com.belrora.farmfixsim.ServiceVirtuoso": return mServices;
		case "com.belrora.farmfixsim.FastAndFurious": return mServicesFast;
		case "com.belrora.farmfixsim.SeasonMaster": return mServicesTractorWT25;
		case "com.belrora.farmfixsim.Handyman": return mRepaired;
		case "com.belrora.farmfixsim.TheTerminator": return mReplaced;
		case "com.belrora.farmfixsim.Vulcanizer": return mVulcanized;
		case "com.belrora.farmfixsim.TenaciousResearcher": return mDiagnosed;
		case "com.belrora.farmfixsim.FiercePlayer": return mPlayingTime;
		}
		
		return null;
	}
	/// <summary>
	/// Linear search by code; returns the first match and logs when nothing is found.
	/// </summary>
	public static Achievement Get (string code)
	{
		// "X" is returned as null without the not-found log.
		if(code == "X")	// ignoruj, brak udania
		{
			return null;
		}
		
		foreach(Achievement item in mList)
		{
			if(item.mCode == code)
				return item;
		}
		
		Debug.Log("Achievement not found: " + code);
		return null;
	}
	/// <summary>
	/// Writes one "Ach" group with one item per achievement; each item is code:done:percent:state,
	/// with state reduced to 0 or 1.
	/// </summary>
	public static void Save ()
	{
		Data.Prepare();
		Data.AddGroup("Ach");
		
		foreach(Achievement achievement in mList)
		{
			// The value order here must match the GetInt indexes 0, 1, 2 read back in Load.
			Data.AddData(achievement.mCode, achievement.mDone, achievement.mPercent, achievement.mState == 0 ? 0 : 1);
		}

		Data.Save("Achievements.dat");
	}
	/// <summary>
	/// Entries whose codes are not in mList are skipped, and achievements missing from the file
	/// keep their current in-memory values.
	/// </summary>
	public static void Load ()
	{
		Data.Load("Achievements.dat");
		
		foreach(DataGroup group in Data.mGroups)
		{
			switch(group.mName)
			{					
			case "Ach":
				foreach(DataItem item in group.mItems)
				{
					// Item names are achievement codes, as written by Save.
					Achievement achievement = Get(item.GetName());
					
					if(achievement != null)
					{
						achievement.mDone = item.GetInt(0);
						achievement.mPercent = item.GetInt(1);
						achievement.mState = item.GetInt(2);
					}
				}
				break;
			}
		}
		// Highscore.Set runs after every load, whether or not the file existed.
		Highscore.Set();
	}
	/// <summary>
	/// Re-shows popups for every achievement that was unlocked but not yet marked as seen through
	/// Showed.
	/// </summary>
	public static void ShowDone ()
	{
		foreach(Achievement achievement in mList)
		{
			if(achievement.mDone == 1)
			{
				Gui.ShowPopupInfo(EGuiInfoState.Achievement, achievement);
			}
		}
	}
}
