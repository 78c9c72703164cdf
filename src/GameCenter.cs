/*
 * Sends the game's score and achievements to Game Center on iPhone and to Google Play on every
 * other platform, checking Application.platform on each call. Init registers achievement IDs and
 * event handlers before it starts the service, so the load callbacks are in place when results
 * arrive. After a load, both platforms compare the server's progress with the local Achievement
 * records and raise the server's value when it is lower. The submit methods send progress, and the
 * Show methods open each platform's own screens.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameCenter 
{
    /// <summary>
    /// The thirteen Game Center achievement IDs, each registered in Init and chosen by name in
    /// SetiOSAchievement.
    /// </summary>
    public const string IOS_ACHIEVEMENT_1_ID = "com.belrora.farmfixsim.Businessman";
	public const string IOS_ACHIEVEMENT_2_ID = "com.belrora.farmfixsim.Collector";
	public const string IOS_ACHIEVEMENT_3_ID = "com.belrora.farmfixsim.Workhorse";
	public const string IOS_ACHIEVEMENT_4_ID = "com.belrora.farmfixsim.BigShot";
	public const string IOS_ACHIEVEMENT_5_ID = "com.belrora.farmfixsim.Perfectionist";
	public const string IOS_ACHIEVEMENT_6_ID = "com.belrora.farmfixsim.ServiceVirtuoso";
	public const string IOS_ACHIEVEMENT_7_ID = "com.belrora.farmfixsim.FastAndFurious";
	public const string IOS_ACHIEVEMENT_8_ID = "com.belrora.farmfixsim.SeasonMaster";
	public const string IOS_ACHIEVEMENT_9_ID = "com.belrora.farmfixsim.Handyman";
	public const string IOS_ACHIEVEMENT_10_ID = "com.belrora.farmfixsim.TheTerminator";
	public const string IOS_ACHIEVEMENT_11_ID = "com.belrora.farmfixsim.Vulcanizer";
	public const string IOS_ACHIEVEMENT_12_ID = "com.belrora.farmfixsim.TenaciousResearcher";
	public const string IOS_ACHIEVEMENT_13_ID = "com.belrora.farmfixsim.FiercePlayer";


	/// <summary>
	/// Order matters on both branches: listeners are attached before init or connect, so a load
	/// that finishes quickly is not missed.
	/// </summary>
	public static void Init()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			GameCenterManager.registerAchievement(IOS_ACHIEVEMENT_1_ID);
			GameCenterManager.registerAchievement(IOS_ACHIEVEMENT_2_ID);
			GameCenterManager.registerAchievement(IOS_ACHIEVEMENT_3_ID);
			GameCenterManager.registerAchievement(IOS_ACHIEVEMENT_4_ID);
			GameCenterManager.registerAchievement(IOS_ACHIEVEMENT_5_ID);
			GameCenterManager.registerAchievement(IOS_ACHIEVEMENT_6_ID);
			GameCenterManager.registerAchievement(IOS_ACHIEVEMENT_7_ID);
			GameCenterManager.registerAchievement(IOS_ACHIEVEMENT_8_ID);
			GameCenterManager.registerAchievement(IOS_ACHIEVEMENT_9_ID);
			GameCenterManager.registerAchievement(IOS_ACHIEVEMENT_10_ID);
			GameCenterManager.registerAchievement(IOS_ACHIEVEMENT_11_ID);
			GameCenterManager.registerAchievement(IOS_ACHIEVEMENT_12_ID);
			GameCenterManager.registerAchievement(IOS_ACHIEVEMENT_13_ID);
			GameCenterManager.dispatcher.addEventListener(GameCenterManager.ON_ACHIEVEMENTS_LOADED, OniOSAchievementsLoaded);
			GameCenterManager.init();
		}
		else
		{
            // On Android the chain is connect, then PLAYER_CONNECTED, which loads achievements,
            // then ACHIEVEMENTS_LOADED, which syncs them.
            SA_Singleton<GooglePlayConnection>.instance.addEventListener(GooglePlayConnection.PLAYER_CONNECTED, OnAndroidGooglePlayConnected);
            SA_Singleton<GooglePlayManager>.instance.addEventListener(GooglePlayManager.ACHIEVEMENTS_LOADED, OnAndroidAchievementsLoaded);
            SA_Singleton<GooglePlayConnection>.instance.connect();
		}
	}


	/// <summary>
	/// Each platform has its own leaderboard key: a full ID string on iPhone and the name
	/// "Highscore" on Google Play.
	/// </summary>
	public static void SetScore(int count)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			GameCenterManager.reportScore(count, "com.belrora.farmfixsim.highscore");
		}
		else
		{
            SA_Singleton<GooglePlayManager>.instance.submitScore("Highscore", count);
		}
	}


	/// <summary>
	/// Progress is passed to Game Center as given, and a name that matches no case sends nothing.
	/// This method does not check the platform, so callers must.
	/// </summary>
	public static void SetiOSAchievement(string name, int progress)
	{
		switch (name)
		{
			case "Businessman":
				GameCenterManager.submitAchievement(progress, IOS_ACHIEVEMENT_1_ID);
				break;
			case "Collector":
				GameCenterManager.submitAchievement(progress, IOS_ACHIEVEMENT_2_ID);
				break;
			case "Workhorse":
				GameCenterManager.submitAchievement(progress, IOS_ACHIEVEMENT_3_ID);
				break;
			case "BigShot":
				GameCenterManager.submitAchievement(progress, IOS_ACHIEVEMENT_4_ID);
				break;
			case "Perfectionist":
				GameCenterManager.submitAchievement(progress, IOS_ACHIEVEMENT_5_ID);
				break;
			case "ServiceVirtuoso":
				GameCenterManager.submitAchievement(progress, IOS_ACHIEVEMENT_6_ID);
				break;
			case "FastAndFurious":
				GameCenterManager.submitAchievement(progress, IOS_ACHIEVEMENT_7_ID);
				break;
			case "SeasonMaster":
				GameCenterManager.submitAchievement(progress, IOS_ACHIEVEMENT_8_ID);
				break;
			case "Handyman":
				GameCenterManager.submitAchievement(progress, IOS_ACHIEVEMENT_9_ID);
				break;
			case "TheTerminator":
				GameCenterManager.submitAchievement(progress, IOS_ACHIEVEMENT_10_ID);
				break;
			case "Vulcanizer":
				GameCenterManager.submitAchievement(progress, IOS_ACHIEVEMENT_11_ID);
				break;
			case "TenaciousResearcher":
				GameCenterManager.submitAchievement(progress, IOS_ACHIEVEMENT_12_ID);
				break;
			case "FiercePlayer":
				GameCenterManager.submitAchievement(progress, IOS_ACHIEVEMENT_13_ID);
				break;
		}
	}


	/// <summary>
	/// Adds numsteps to the achievement's current steps rather than setting an absolute value, and
	/// it does not check the platform.
	/// </summary>
	public static void SetAndroidAchievement(string name, int numsteps)
	{
		SA_Singleton<GooglePlayManager>.instance.incrementAchievement(name, numsteps);
	}

	public static void ShowLeaderboard()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
            // Both Show methods only open the platform UI and change no data.
            GameCenterManager.showLeaderBoards();
		} else {
            SA_Singleton<GooglePlayManager>.instance.showLeaderBoard("Highscore");
		}
	}

	
	public static void ShowAchievements()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
            GameCenterManager.showAchievements();
		}
		else
		{
            SA_Singleton<GooglePlayManager>.instance.showAchievementsUI();
		}
	}


	/// <summary>
	/// When Game Center holds less progress than the local mPercent, the local value is submitted
	/// again so the server catches up. Equal or higher server values are left alone, and IDs with
	/// no local Achievement are skipped.
	/// </summary>
	public static void OniOSAchievementsLoaded()
	{
		foreach (AchievementTemplate achievementTemplate in GameCenterManager.achievements)
        {
			Achievement a = Achievement.GetiOS(achievementTemplate.id);
			if (a != null)
			{
				if (achievementTemplate.progress < a.mPercent)
				{
                    GameCenterManager.submitAchievement(a.mPercent, achievementTemplate.id);
				}
			}
        }
	}


	private static void OnAndroidGooglePlayConnected()
	{
        SA_Singleton<GooglePlayManager>.instance.loadAchievements();
	}

	
	/// <summary>
	/// Copies each server step count into the local Achievement, then increments by the gap so the
	/// server reaches mPercent. Example: server 3 and local 10 gives an increment of 7. Nothing
	/// happens when the load result is not a success.
	/// </summary>
	private static void OnAndroidAchievementsLoaded(CEvent e)
	{
		GooglePlayResult result = e.data as GooglePlayResult;
		if (result.isSuccess)
		{
            foreach (KeyValuePair<string, GPAchievement> kvp in SA_Singleton<GooglePlayManager>.instance.achievements)
			{
				Achievement a = Achievement.GetAndroid(kvp.Key);
				if (a != null)
				{
					// mNumsteps is overwritten with the server value, so the local record follows
					// Google Play's count after each load.
					a.mNumsteps = kvp.Value.currentSteps;
					if (a.mNumsteps < a.mPercent)
					{
						SA_Singleton<GooglePlayManager>.instance.incrementAchievement(a.mName, a.mPercent - a.mNumsteps);
					}
				}
            }
        }
	}
}
