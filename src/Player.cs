/*
 * Holds the game's global player state as static fields: currency, player and workshop levels with
 * their progress, options, chosen workshop, toolbox and vulcanization variants, scene object
 * references, and coin prices. Gameplay events enter through the Set methods. Each one bumps a
 * Statistics counter, checks the matching Achievement, forwards to Task and refreshes Gui.
 * Level-ups carry surplus progress into the next level, and thresholds grow linearly with level.
 * Save and Load write and read a subset of these fields in Main.dat, in the groups Main, Options
 * and Set. Load then recomputes thresholds and applies quality and sound.
 */
using System;
using UnityEngine;

public class Player
{
	/// <summary>
	/// Points earned toward the next player level. A level-up subtracts the threshold, so any
	/// surplus is kept.
	/// </summary>
	public static int mLevelProgress;
	public static int mWorkshopProgress;
	/// <summary>
	/// Starting balances, used until Load overwrites them from the save file.
	/// </summary>
	public static int mCash = 1000;
	public static int mCoins = 25;
	public static int mQuality;
	/// <summary>
	/// Kept as fractions, but Save stores them as rounded hundredths.
	/// </summary>
	public static float mFasterRotation;
	public static float mFasterZoom;
	
	// Level
	
	public static int mLevel = 1;
	/// <summary>
	/// Always mLevel*mLevelStep once SetLevelNext has run. The initial 50 equals the value for
	/// level 1.
	/// </summary>
	public static int mLevelNext = 50;
	private static int mLevelStep = 50;
	public static int mWorkshopLevel = 1;
	/// <summary>
	/// Always mWorkshopLevel*mWorkshopStep, which is 5 at workshop level 1.
	/// </summary>
	public static int mWorkshopNext = 5;
	private static int mWorkshopStep = 5;
	
	// Options

	public static int mMusic = 30;
	public static int mSound = 50;
	public static bool mAutomaticZoom = true;
	public static bool mResetPosition = true;	
	
	// Set
	
	public static int mWorkshopSet = 1;
	public static int mToolboxSet = 1;
	public static int mVulcanizationSet = 1;
	
	// Game
	
	public static Workshop mWorkshop;
	public static Vulcanization mVulcanization;
	public static Toolbox mToolbox;
	public static Tractor mTractor;
	public static Tool mTool;
	public static ToolScrew mToolScrew;
	public static Sound mSoundSource;
	/// <summary>
	/// Set by Load only when Data.Load returns true.
	/// </summary>
	public static bool mTutorial;
	public static bool mTutorialVulcanization;
	public static bool mTutorialRepair;
	public static bool mTutorialToolbox;
	public static bool mAdvertisementOff;

	// Cost
	
	public static int mCoinsDeliveryOne = 1;
	public static int mCoinsDeliveryAll = 3;
	public static int mCoinsCarDiagnosticsFull = 3;
	public static int mCoinsCarDiagnosticsGroup = 1;
	public static int mCoinsProlongation = 1;
	public static int mCoinsRepair = 1;
	public static int mCoinsVulcanization = 2;
	
	// Time
	
	public static int mDiagnosingSpeed = 200;
	public static int mRepairingSpeed = 100;
	
	// Speed
	
	public static float mSpeedRotation = 10f;
	public static float mSpeedRotationFaster = 20f;
	public static float mSpeedZoom = 2f;
	public static float mSpeedZoomFaster = 10f;
	
	/// <summary>
	/// Only the base rotation speed is scaled on screens narrower than 1024 pixels. For example, a
	/// width of 768 gives 10*0.75 = 7.5. The faster and zoom speeds are unchanged.
	/// </summary>
	public static void Init()
	{
		if (Gui.mWidth < 1024f)
		{
			mSpeedRotation *= Gui.mWidth/1024f;
		}
		
		SetLevelNext();
		SetWorkshopNext();
	}
	
	/// <summary>
	/// The flag is stored and saved before AdMob is switched off, so the choice survives a restart
	/// even if the call fails.
	/// </summary>
	public static void AdMobOff()
	{
		mAdvertisementOff = true;
		Save();
		
		AdMob.Off();
	}

	/// <summary>
	/// Only gains count toward lifetime Statistics.mCash and its achievement. Spending just lowers
	/// mCash, and the balance is not clamped here. Nothing is saved.
	/// </summary>
	public static void SetCash(int value)
	{
		if (value > 0)
		{		
			Statistics.mCash += value;
			Achievement.mCash.Check(Statistics.mCash);
		}
		mCash += value;
		Gui.mMain.SetCash();
	}
	
	/// <summary>
	/// Maps pack 1 to 6 onto 50, 120, 200, 500, 1200 and 2500 coins. Any other value adds nothing
	/// but still saves.
	/// </summary>
	public static void BoughtCoins(int value)
	{
		switch (value)
		{
			case 1: SetCoins(50); break;
			case 2: SetCoins(120); break;
			case 3: SetCoins(200); break;
			case 4: SetCoins(500); break;
			case 5: SetCoins(1200); break;
			case 6: SetCoins(2500); break;
		}
		Save();
	}
	
	/// <summary>
	/// Same pattern as SetCash, and it does not save by itself. BoughtCoins is the caller shown
	/// here that saves after it.
	/// </summary>
	public static void SetCoins(int value)
	{
		if (value > 0)
		{		
			Statistics.mCoins += value;
			Achievement.mCoins.Check(Statistics.mCoins);
		}
		mCoins += value;
		Gui.mMain.SetCoins();
	}

	/// <summary>
	/// Points feed lifetime statistics, the high score and the achievement first, then the
	/// current-level progress that CheckLevel evaluates.
	/// </summary>
	public static void SetLevel(int value)
	{
		Statistics.mPlayerPoints += value;
		Highscore.Set();
		Achievement.mPlayerPoints.Check(Statistics.mPlayerPoints);
		
		mLevelProgress += value;
		CheckLevel();
	}
	
	public static void SetWorkshop(int value)
	{
		Statistics.mWorkshopPoints += value;
		Highscore.Set();
		Achievement.mWorkshopPoints.Check(Statistics.mWorkshopPoints);
		
		mWorkshopProgress += value;
		CheckWorkshop();
	}
	
	public static void SetRepaired(Unit unit)
	{
		Statistics.mRepaired++;
		Achievement.mRepaired.Check(Statistics.mRepaired);
		
		Task.SetRepaired(unit);
	}
	
	public static void SetReplaced(Unit unit)
	{
		Statistics.mReplaced++;
		Achievement.mReplaced.Check(Statistics.mReplaced);
		
		Task.SetReplaced(unit);
	}
	
	public static void SetVulcanized()
	{
		Statistics.mVulcanized++;
		Achievement.mVulcanized.Check(Statistics.mVulcanized);
		
		Task.SetVulcanized();
	}
	
	public static void SetDiagnosed(int count)
	{
		Statistics.mDiagnosed += count;
		Achievement.mDiagnosed.Check(Statistics.mDiagnosed);
		
		Task.SetDiagnosed(count);
	}
	
	/// <summary>
	/// Order matters for a finished service: counters and achievements first, then cash, player
	/// points and workshop points (each of which may level up), then Task, then Gui.Save. Any
	/// nonzero mFast counts as fast. Only WT25 and BisonDynamic have per-tractor counters.
	/// </summary>
	public static void SetService(Service service)
	{
		Statistics.mServices++;
		Achievement.mServices.Check(Statistics.mServices);
		if (service.mFast != 0)
		{
			Statistics.mServicesFast++;
			Achievement.mServicesFast.Check(Statistics.mServicesFast);
		}
		switch (service.mTractor)
		{
			case ETractor.WT25:
				Statistics.mServicesTractorWT25++;
				Achievement.mServicesTractorWT25.Check(Statistics.mServicesTractorWT25);
				break;
			case ETractor.BisonDynamic:
				Statistics.mServicesTractorBisonDynamic++;
				Achievement.mServicesTractorBisonDynamic.Check(Statistics.mServicesTractorBisonDynamic);
				break;
		}
		
		SetCash(service.mCashSummary);
		SetLevel(service.mPlayerPoints);
		SetWorkshop(service.mWorkshopPoints);

		Task.SetService(service);
		
		Gui.Save();
	}
	
	public static void SetTask()
	{
		Statistics.mTasks++;
		Highscore.Set();
		Achievement.mTasks.Check(Statistics.mTasks);
	}
	
	/// <summary>
	/// Raises at most one level per call. For example, at level 2 (next 100) with 90 progress,
	/// gaining 30 makes 120, so the level becomes 3, progress 20 and next 150. Surplus large enough
	/// for another level waits for the next call.
	/// </summary>
	private static void CheckLevel()
	{
		if (mLevelProgress >= mLevelNext)
		{
			mLevel++;
			mLevelProgress -= mLevelNext;
			SetLevelNext();
			
			Gui.mWorkshop.mWarehouse.SetLevelAvailable(false);
			Gui.mMain.SetPlayerLevel();
			Gui.ShowPopupInfo(EGuiInfoState.Player);
			
			Task.SetPlayer();
		}
		else
		{
			Gui.mMain.SetPlayerLevel();
		}
	}
	
	/// <summary>
	/// Same one-step rule as CheckLevel. For example, at workshop level 1 (next 5) with progress 4,
	/// gaining 3 makes 7, so the workshop becomes level 2 with progress 2 and next 10.
	/// </summary>
	private static void CheckWorkshop()
	{
		if (mWorkshopProgress >= mWorkshopNext)
		{
			mWorkshopLevel++;
			mWorkshopProgress -= mWorkshopNext;
			SetWorkshopNext();

			Gui.mWorkshop.mBuilding.SetWorkshopAvailable(false);
			Gui.mWorkshop.mEquipment.SetWorkshopAvailable(false);
			Gui.mWorkshop.mLicences.SetWorkshopAvailable(false);
			Gui.mWorkshop.mOffice.SetWorkshopAvailable(false);
			Gui.mMain.SetWorkshopLevel();
			Gui.ShowPopupInfo(EGuiInfoState.Workshop);
			
			Task.SetWorkshop();
		}
		else
		{
			Gui.mMain.SetWorkshopLevel();
		}
	}

	/// <summary>
	/// Linear thresholds: each level n needs n*50 points. Level 3 needs 150.
	/// </summary>
	private static void SetLevelNext()
	{
		mLevelNext = mLevel*mLevelStep;
	}
	
	private static void SetWorkshopNext()
	{
		mWorkshopNext = mWorkshopLevel*mWorkshopStep;
	}

	/// <summary>
	/// Adds one unit of playing time per call and records Gui.mTime as the moment of this update.
	/// The caller decides how often that happens.
	/// </summary>
	public static void UpdateTime()
	{
		Statistics.mPlayingTime++;
		Achievement.mPlayingTime.Check(Statistics.mPlayingTime);
		Statistics.mPlayingTimeRefresh = Gui.mTime;
	}

	/// <summary>
	/// Indices 1 to 3 select a prefab, and any other index falls back to Warsztat_1. Nothing
	/// happens when the current workshop already has that name.
	/// </summary>
	public static void SetWorkshopType(int index)
	{
		string name = null;
		switch (index)
		{
			case 1: name = "Warsztat_1"; break;
			case 2: name = "Warsztat_2"; break;
			case 3: name = "Warsztat_3"; break;
			default: name = "Warsztat_1"; break;
		}
		if (mWorkshop && mWorkshop.name == name)
		{
			return;
		}
		mWorkshopSet = index;
		// The old workshop's enabled state is captured before it is destroyed, so a hidden
		// workshop stays hidden after the swap.
		bool enabled = mWorkshop == null ? true : mWorkshop.enabled;
		UnityEngine.Object asset = Resources.Load("Objects/"+name);
		if (asset == null)
		{
			return;
		}
		GameObject gameObject = (GameObject) GameObject.Instantiate(asset);
		gameObject.name = name; 
		// The vulcanization and toolbox objects are detached first, because Unity destroys
		// children together with their parent.
		mVulcanization.gameObject.transform.parent = null;
		mToolbox.gameObject.transform.parent = null;
		if (mWorkshop != null)
		{
			GameObject.DestroyObject(mWorkshop.gameObject);
			Resources.UnloadUnusedAssets();
		}
		mWorkshop = (Workshop) gameObject.AddComponent(typeof(Workshop));
		mVulcanization.gameObject.transform.parent = gameObject.transform;
		mToolbox.gameObject.transform.parent = gameObject.transform;
		// Marker children of the new prefab give the positions for the toolbox, the vulcanization
		// stand and the Light1 object. A missing marker leaves that object where it was.
		foreach (Transform child in gameObject.transform)
		{
			switch (child.name)
			{
				case "Narzedzia_poz":
					mToolbox.gameObject.transform.position = child.transform.position;
					mToolbox.gameObject.transform.rotation = child.transform.rotation;
					break;
				case "Wulkanizacja_poz":
					mVulcanization.gameObject.transform.position = child.transform.position;
					mVulcanization.gameObject.transform.rotation = child.transform.rotation;
					break;
				case "Swiatlo1_poz":
					GameObject go = GameObject.Find("Light1");
					if (go != null)
					{
						go.transform.position = child.transform.position;
						go.transform.rotation = child.transform.rotation;
					}
					break;
			}
		}
		if (!enabled)
		{
			mWorkshop.enabled = false;
			mWorkshop.gameObject.SetActive(false);
		}
		
		// The tractor view is refreshed after the scene changes.
		if (mTractor != null)
		{
			mTractor.SetBodyView();
		}
	}
	
	public static void SetToolboxType(int index)
	{
		string name = null;
		switch (index)
		{
			case 1: name = "Narzedzia_1"; break;
			case 2: name = "Narzedzia_2"; break;
			case 3: name = "Narzedzia_3"; break;
			default: name = "Narzedzia_1"; break;
		}
		// The variant is identified by the current texture's name, so setting the same index again
		// returns early without reloading.
		if (Content.mMaterialToolbox.mainTexture.name == name)
		{
			return;
		}
		mToolboxSet = index;
		Content.mMaterialToolbox.mainTexture = (Texture) Resources.Load("Textures/"+name, typeof(Texture));
		// Frees the texture that was just replaced.
		Resources.UnloadUnusedAssets();
	}
	
	public static void SetVulcanizationType(int index)
	{
		string name = null;
		switch (index)
		{
			case 1: name = "Wulkanizacja_1"; break;
			case 2: name = "Wulkanizacja_2"; break;
			case 3: name = "Wulkanizacja_3"; break;
			default: name = "Wulkanizacja_1"; break;
		}
		if (Content.mMaterialVulcanization.mainTexture.name == name)
		{
			return;
		}
		mVulcanizationSet = index;
		Content.mMaterialVulcanization.mainTexture = (Texture) Resources.Load("Textures/"+name, typeof(Texture));
		Resources.UnloadUnusedAssets();
	}
	
	/// <summary>
	/// Value 0 gives one pixel light and 1 gives two. Other values are stored, but the light count
	/// is left as it was.
	/// </summary>
	public static void SetQuality(int value)
	{
		mQuality = value;
		switch (value)
		{
			case 0: QualitySettings.pixelLightCount = 1; break;
			case 1: QualitySettings.pixelLightCount = 2; break;
		}
		
		if (mTractor != null)
		{
			mTractor.SetBodyView();
		}
	}
	
	public static void SetSound(int volume)
	{
		mSound = volume;
		Sound.SetVolume(volume);
	}
	
	/// <summary>
	/// Rebuilds the whole file on each call. Faster speeds are stored as rounded hundredths: 0.347
	/// gives 34.7+0.5 = 35.2, which truncates to 35, and Load reads it back as 0.35.
	/// </summary>
	public static void Save()
	{
		Data.Prepare();
		Data.AddGroup("Main");
		Data.AddData("Cash", mCash, mCoins);
		Data.AddData("Player", mLevel, mLevelProgress);
		Data.AddData("Workshop", mWorkshopLevel, mWorkshopProgress);
		Data.AddData("Tutorial", mTutorialVulcanization, mTutorialRepair, mTutorialToolbox);
		Data.AddData("AdvertOff", mAdvertisementOff);
		Data.AddGroup("Options");
		Data.AddData("Music", mMusic);
		Data.AddData("Sound", mSound);
		Data.AddData("Quality", mQuality);
		Data.AddData("FastRot", (int) (100*mFasterRotation + 0.5f));
		Data.AddData("FastZoom", (int) (100*mFasterZoom + 0.5f));
		Data.AddData("AutoZoom", mAutomaticZoom);
		Data.AddData("ResetPosition", mResetPosition);
		Data.AddGroup("Set");
		Data.AddData("Workshop", mWorkshopSet);
		Data.AddData("Toolbox", mToolboxSet);
		Data.AddData("Vulcanization", mVulcanizationSet);
		Data.Save("Main.dat");
	}
	
	/// <summary>
	/// Items that are missing from the file keep their current values, and unknown names are
	/// ignored. Afterwards the thresholds are recomputed from the loaded levels, and quality and
	/// sound are applied. The loaded variant indices are only stored.
	/// </summary>
	public static void Load()
	{
		if (Data.Load("Main.dat"))
		{
			mTutorial = true;
		}
		foreach (DataGroup group in Data.mGroups)
		{
			switch (group.mName)
			{
				case "Main":
				{
					foreach (DataItem item in group.mItems)
					{
						switch (item.GetName())
						{
							case "Cash":
								mCash = item.GetInt(0);
								mCoins = item.GetInt(1);
								break;
							case "Player":
								mLevel = item.GetInt(0);
								mLevelProgress = item.GetInt(1);
								break;
							case "Workshop":
								mWorkshopLevel = item.GetInt(0);
								mWorkshopProgress = item.GetInt(1);
								break;
							case "Tutorial":
								mTutorialVulcanization = item.GetBool(0);
								mTutorialRepair = item.GetBool(1);
								mTutorialToolbox = item.GetBool(2);
								break;
							case "AdvertOff":
								mAdvertisementOff = item.GetBool(0);
								break;
						}
					}
					break;
				}
				case "Options":
				{
					foreach (DataItem item in group.mItems)
					{
						switch (item.GetName())
						{
							case "Music":
								mMusic = item.GetInt(0);
								break;
							case "Sound":
								mSound = item.GetInt(0);
								break;
							case "Quality":
								mQuality = item.GetInt(0);
								break;
							case "FastRot":
								mFasterRotation = 0.01f*item.GetInt(0);
								break;
							case "FastZoom":
								mFasterZoom = 0.01f*item.GetInt(0);
								break;
							case "AutoZoom":
								mAutomaticZoom = item.GetBool(0);
								break;
							case "ResetPosition":
								mResetPosition = item.GetBool(0);
								break;
						}
					}
					break;
				}
				case "Set":
				{
					foreach (DataItem item in group.mItems)
					{
						switch (item.GetName())
						{
							case "Workshop":
								mWorkshopSet = item.GetInt(0);
								break;
							case "Toolbox":
								mToolboxSet = item.GetInt(0);
								break;
							case "Vulcanization":
								mVulcanizationSet = item.GetInt(0);
								break;
						}
					}
					break;
				}
			}
		}
		
		SetLevelNext();
		SetWorkshopNext();
		SetQuality(mQuality);
		SetSound(mSound);
	}
}
