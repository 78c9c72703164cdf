/*
 * Holds the shop's career upgrades: one-time purchases such as licences and buildings, and timed
 * "multi-bought" boosts for training and advertisement. Buying a one-time item marks it owned and
 * passes it to Task. Buying a timed item makes it the running training or advertisement;
 * UpdateTime counts it down, and at zero it applies its mCount to the player level or workshop.
 * The class also builds and refreshes the shop buttons against the workshop level, and stores
 * ownership and running timers in Careers.dat through the shared Data writer.
 */
using UnityEngine;
using System.Collections.Generic;

public class Career
{
	/// <summary>
	/// The running training and advertisement boosts; at most one of each, null when none is
	/// running.
	/// </summary>
	public static Career mTraining = null;
	public static Career mAdvertisement = null;
	
	public static List<Career> mList = new List<Career>();
	
	public ECareer mType = ECareer.Licence1;
	public string mCode = null;
	public int mLevel = 0;
	public int mCash = 0;
	public int mCoins = 0;
	public bool mBought = false;
	/// <summary>
	/// Set by the longer constructor; such items are never marked owned by Bought and can be bought
	/// again.
	/// </summary>
	public bool mMultiBought = false;
	/// <summary>
	/// For timed items, the amount applied on completion: passed to Player.SetLevel for training
	/// and Player.SetWorkshop for advertisement.
	/// </summary>
	public int mCount = 0;
	public int mCoinsFaster = 0;
	public int mTime = 0;
	/// <summary>
	/// Remaining ticks of a running timed item, started from mTime and decreased by one per
	/// UpdateTime call.
	/// </summary>
	public int mWorkingTime = 0;
	public int mRefresh = 0;
	public ETranslate mName;
	public ETranslate mInfo;
	public int mIcon = 0;
	public int mIconDisabled = 0;
	
	public Career (ECareer type, string code, int level, int cash, int coins, ETranslate name, ETranslate info, int icon, int iconDisabled)
	{	
		// The overload without count and time makes a one-time purchase.
		Set(type, code, level, cash, coins, name, info, icon, iconDisabled);
	}
	/// <summary>
	/// The overload with count, time and coinsFaster makes a timed, repeatable item.
	/// </summary>
	public Career (ECareer type, string code, int level, int cash, int coins, int count, int time, int coinsFaster, ETranslate name, ETranslate info, int icon, int iconDisabled)
	{	
		Set(type, code, level, cash, coins, name, info, icon, iconDisabled);
		mMultiBought = true;
		mCount = count;
		mTime = time;
		mCoinsFaster = coinsFaster;
	}
	public void Set (ECareer type, string code, int level, int cash, int coins, ETranslate name, ETranslate info, int icon, int iconDisabled)
	{
		mType = type;
		mCode = code;
		mLevel = level;
		mCash = cash;
		mCoins = coins;
		mName = name;
		mInfo = info;
		mIcon = icon;
		mIconDisabled = iconDisabled;
		
		// Items that cost neither cash nor coins start as owned, for example L1, B1, T1 and V1.
		mBought = (cash == 0 && coins == 0) ? true : false;	// jesli za darmo to jest kupiona
	}
	/// <summary>
	/// Applies a completed purchase to the shop button and game state, then saves all careers.
	/// </summary>
	public void Bought (GuiButton button)
	{
		button.SetIcon(100, Content.mTextureShop, mIcon);

		if(mMultiBought)
		{
			// Starting a timed item replaces any running one of the same kind. With R1,
			// mWorkingTime becomes 180 and the player gains 100 on completion.
			mWorkingTime = mTime;
			mRefresh = Gui.mTime;
			
			// The first letter of the code picks the slot: "R" codes become mTraining, "A" codes
			// become mAdvertisement; other codes fill no slot.
			switch(mCode[0])
			{
			case 'R': 
				mTraining = this; 
				Gui.mWorkshop.mOffice.SetTraining(this);
				break;
			case 'A':
				mAdvertisement = this; 
				Gui.mWorkshop.mOffice.SetAdvertisement(this);
				break;
			}
		}
		else
		{
			mBought = true;
			Task.SetCareer(this);
		}
		
		Save();
	}
	/// <summary>
	/// List order must match the ECareer enum values, because SetAvailable indexes mList by casting
	/// the enum to int.
	/// </summary>
	public static void Init ()
	{
		mList.Add(new Career(ECareer.Licence1, "L1", 1, 0, 0, ETranslate.CareerLicence1Name, ETranslate.CareerLicence1Info, 0, 0));
		mList.Add(new Career(ECareer.Licence2, "L2", 2, 50000, 50, ETranslate.CareerLicence2Name, ETranslate.CareerLicence2Info, 1, 2));
		
		mList.Add(new Career(ECareer.Building1, "B1", 1, 0, 0, ETranslate.CareerBuilding1Name, ETranslate.CareerBuilding1Info, 4, 4));
		mList.Add(new Career(ECareer.Building2, "B2", 2, 250000, 250, ETranslate.CareerBuilding2Name, ETranslate.CareerBuilding2Info, 3, 11));

		mList.Add(new Career(ECareer.Toolbox1, "T1", 1, 0, 0, ETranslate.CareerToolbox1Name, ETranslate.CareerToolbox1Info, 5, 5));
		mList.Add(new Career(ECareer.Toolbox2, "T2", 2, 25000, 25, ETranslate.CareerToolbox2Name, ETranslate.CareerToolbox2Info, 20, 21));
		mList.Add(new Career(ECareer.Toolbox3, "T3", 4, 50000, 50, ETranslate.CareerToolbox3Name, ETranslate.CareerToolbox3Info, 22, 23));
		
		mList.Add(new Career(ECareer.Vulcanization1, "V1", 1, 0, 0, ETranslate.CareerVulcanization1Name, ETranslate.CareerVulcanization1Info, 6, 6));
		mList.Add(new Career(ECareer.Vulcanization2, "V2", 3, 50000, 50, ETranslate.CareerVulcanization2Name, ETranslate.CareerVulcanization2Info, 24, 25));
		mList.Add(new Career(ECareer.Vulcanization3, "V3", 5, 75000, 75, ETranslate.CareerVulcanization3Name, ETranslate.CareerVulcanization3Info, 26, 27));
		
		mList.Add(new Career(ECareer.Training1, "R1", 2, 30000, 30, 100, 180, 5, ETranslate.CareerTraining1Name, ETranslate.CareerTraining1Info,7, 14));
		mList.Add(new Career(ECareer.Training2, "R2", 6, 50000, 50, 200, 240, 10, ETranslate.CareerTraining2Name, ETranslate.CareerTraining2Info, 8, 15));
		mList.Add(new Career(ECareer.Training3, "R3", 8, 80000, 80, 400, 300, 15, ETranslate.CareerTraining3Name, ETranslate.CareerTraining3Info, 9, 10));
		
		mList.Add(new Career(ECareer.Advertisement1, "A1", 3, 30000, 30, 10, 180, 5, ETranslate.CareerAdvertisement1Name, ETranslate.CareerAdvertisement1Info, 28, 29));
		mList.Add(new Career(ECareer.Advertisement2, "A2", 7, 50000, 50, 20, 240, 10, ETranslate.CareerAdvertisement2Name, ETranslate.CareerAdvertisement2Info, 30, 31));
		mList.Add(new Career(ECareer.Advertisement3, "A3", 9, 80000, 80, 40, 300, 15, ETranslate.CareerAdvertisement3Name, ETranslate.CareerAdvertisement3Info, 32, 33));
	}
	/// <summary>
	/// Each call is one tick; with mTime 180 a boost finishes on the 180th call after it starts.
	/// </summary>
	public static void UpdateTime ()
	{
		if(mTraining != null)
		{
			mTraining.mRefresh = Gui.mTime;
			mTraining.mWorkingTime --;
			
			if(mTraining.mWorkingTime <= 0) TrainingDone();
		}
		if(mAdvertisement != null)
		{
			mAdvertisement.mRefresh = Gui.mTime;
			mAdvertisement.mWorkingTime --;
			
			if(mAdvertisement.mWorkingTime <= 0) AdvertisementDone();
		}
	}
	/// <summary>
	/// Applies the bonus and clears the slot before Gui.Save, so the saved state no longer holds
	/// the finished training.
	/// </summary>
	public static void TrainingDone ()
	{
		Player.SetLevel(mTraining.mCount);
		mTraining = null;
		Gui.Save();
	}
	public static void AdvertisementDone ()
	{
		Player.SetWorkshop(mAdvertisement.mCount);
		mAdvertisement = null;
		Gui.Save();
	}
	/// <summary>
	/// Items not yet owned and timed items get price icons and price texts in slots 1 to 4;
	/// SetAvailable later refers to those same slot numbers.
	/// </summary>
	public static GuiButton CreateButton (Career data)
	{
		GuiButton button = new GuiButton(Content.mTextureMainMenu, 15, 22, 112);

		button.AddIcon(Content.mTextureShop, data.mIcon, 0, 0, EAlign.Center, 100);
		
		if(!data.mBought || data.mMultiBought)	// jesli jeszcze nie kupione
		{
			button.SetIcon(100, Content.mTextureShop, data.mIconDisabled);
			
			// Icon ids differ by whether the item has a non-zero mCount, so timed and one-time
			// items show different price icons.
			button.AddIcon(Content.mTextureMainMenu, data.mCount != 0 ? 44 : 81, 8, 8, EAlign.LeftUp, 1);	// koszt
			button.AddIcon(Content.mTextureMainMenu, data.mCount != 0 ? 59 : 107, -8, 8, EAlign.RightUp, 2);	// ilosc
			
			button.AddText(Content.mFontSmall, TextAnchor.MiddleLeft, 150, 22, Content.mColorCash, Helper.ToCash(data.mCash), 25, 8, EAlign.LeftUp, 3);
			button.AddText(Content.mFontSmall, TextAnchor.MiddleRight, 100, 22, Content.mColorCoins, Helper.ToCash(data.mCoins), -25, 8, EAlign.RightUp, 4);
		}
		
		button.mTag = data;
		
		button.onClick += delegate (GuiButton sender, object tag)
		{
			Gui.mCareer.Show(sender, (Career)sender.mTag);
		};
		
		return button;
	}
	/// <summary>
	/// With init true it sets up the button's initial look; with init false it only unlocks a
	/// button that was inactive once the workshop level reaches the item's level.
	/// </summary>
	public static void SetAvailable (bool init, GuiButton button, ECareer career)
	{
		// Relies on mList index matching the ECareer value.
		Career data = Career.mList[(int)career];
		
		if(init)
		{
			if(Player.mWorkshopLevel < data.mLevel)	// przycisk jest wyłączony
			{
				button.mActive = false;
				button.SetIcon(100, Content.mTextureShop, data.mIconDisabled);
				// Slots 10 and 11 hold the lock icon and required-level text; the unlock branch
				// below removes exactly these.
				button.AddIcon(Content.mTextureMainMenu, 33, 0, 0, EAlign.Center, 10);
				button.AddText(Content.mFontMedium, TextAnchor.MiddleLeft, 50, 30, Color.black, data.mLevel.ToString(), 28, 16, EAlign.Center, 11);	// wymagany poziom
				
				button.SetIcon(1, Content.mTextureMainMenu, 67);	// pieniądze wyszarzone
				button.SetIcon(2, Content.mTextureMainMenu, 79);	// monety wyszarzone
				button.SetText(3, Content.mColorGray);	// cena w pieniądzach
				button.SetText(4, Content.mColorGray);	// cena w monetach
			}
			else
			{
				if(data.mMultiBought)
				{
					button.mActive = true;
					button.SetIcon(100, Content.mTextureShop, data.mIcon);
					button.SetView(Content.mTextureMainMenu, 15, 22);
				}
				else
					if(!data.mBought)	// kupione?
					{
						button.SetIcon(100, Content.mTextureShop, data.mIconDisabled);	// wyłączona ikona
						button.SetView(Content.mTextureMainMenu, 112, 113);	// wyłączona ramka
					}
			}
		}
		else
		{
			// Runs only once per button, because mActive becomes true here and the condition fails
			// on later calls.
			if(!button.mActive && Player.mWorkshopLevel >= data.mLevel)	// przycisk przestaje być nieaktywny
			{
				button.mActive = true;
				
				button.SetIcon(1, Content.mTextureMainMenu, 81);	// aktywne ikony cen
				button.SetIcon(2, Content.mTextureMainMenu, 107);
				
				button.SetText(3, Content.mColorCash);	// teksty cen
				button.SetText(4, Content.mColorCoins);
				
				button.RemoveItem(10);	// usuwanie ikony nieaktywnosci
				button.RemoveItem(11);
				
				if(data.mMultiBought)
				{
					button.SetIcon(100, Content.mTextureShop, data.mIcon);		// aktywna ikona
					button.SetView(Content.mTextureMainMenu, 15, 22);	// aktywna ramka
				}
				else
				{
					button.SetView(Content.mTextureMainMenu, 112, 113);
				}
			}
		}
	}
	/// <summary>
	/// Writes a "Careers" group of code:bought for every item. A "Working" group is added only when
	/// a boost is running; each of its items is slot name:code:remaining ticks.
	/// </summary>
	public static void Save ()
	{
		Data.Prepare();
		Data.AddGroup("Careers");
		
		foreach(Career item in mList)
		{
			Data.AddData(item.mCode, item.mBought);
		}
		
		if(mTraining != null || mAdvertisement != null)
		{
			Data.AddGroup("Working");
			if(mTraining != null) Data.AddData("Training", mTraining.mCode, mTraining.mWorkingTime);
			if(mAdvertisement != null) Data.AddData("Advertisement", mAdvertisement.mCode, mAdvertisement.mWorkingTime);
		}
		
		Data.Save("Careers.dat");
	}
	public static void Load ()
	{
		Data.Load("Careers.dat");
		
		foreach(DataGroup group in Data.mGroups)
		{
			switch(group.mName)
			{					
			case "Careers":
				foreach(DataItem item in group.mItems)
				{
					// Item names are career codes; codes not in mList are skipped.
					Career career = Get(item.GetName());
					
					if(career != null)
					{
						career.mBought = item.GetBool(0);
					}
				}
				break;
			case "Working":
				foreach(DataItem item in group.mItems)
				{
					switch(item.GetName())
					{
					case "Training":
						// The slot is restored by code, so a missing code leaves it null; the
						// remaining time is read from the second value.
						mTraining = Get(item.GetString(0));
						if(mTraining != null) mTraining.mWorkingTime = item.GetInt(1);
						break;
						
					case "Advertisement": 
						mAdvertisement = Get(item.GetString(0));
						if(mAdvertisement != null) mAdvertisement.mWorkingTime = item.GetInt(1);
						break;
					}
				}
				break;
			}
		}
	}
	/// <summary>
	/// Returns the first career with the given code, or null.
	/// </summary>
	public static Career Get (string code)
	{
		foreach(Career career in mList)
		{
			if(career.mCode == code)
				return career;
		}
		
		return null;
	}
	/// <summary>
	/// Linear search by type; unlike SetAvailable it does not rely on list order.
	/// </summary>
	public static Career Get (ECareer type)
	{
		foreach(Career career in mList)
		{
			if(career.mType == type)
				return career;
		}
		
		return null;
	}
}
