/*
 * The workshop screen (the shop), full screen under the top bar. Main is the tab picker; each
 * tab shows its page (warehouse, coins, licences, building, equipment, office), and Back goes
 * from a page to the picker and from the picker to the main screen. The tab pages exist from
 * the start, sized to the window, because level-ups update them. The coins page sells the six
 * coin packs through the store.
 */
using UnityEngine;

public class GuiWorkshop : GuiWindow
{
	public EGuiWorkshopState mState = EGuiWorkshopState.Main;
	public GuiOffice mOffice;
	public GuiBuilding mBuilding;
	public GuiEquipment mEquipment;
	public GuiLicences mLicences;
	public GuiWarehouse mWarehouse;

	private GuiImage mBackground;
	private GuiText mTitle;
	private GuiButton mButtonBack;
	private GuiButton[] mTabs;
	private GuiButton[] mCoins;

	/// <summary>
	/// Coins in each pack, Coins_1 to Coins_6, as Player.BoughtCoins grants them.
	/// </summary>
	private static int[] mCoinsCount = { 50, 120, 200, 500, 1200, 2500 };
	private int mCoinsIndex;

	public GuiWorkshop()
	{
		SetPosition(0, Gui.mMainHeight, Gui.mWidth, Gui.mHeight - Gui.mMainHeight);

		mOffice = new GuiOffice(this);
		mBuilding = new GuiBuilding(this);
		mEquipment = new GuiEquipment(this);
		mLicences = new GuiLicences(this);
		mWarehouse = new GuiWarehouse(this);

		mBackground = new GuiImage(Content.mTextureMainMenu, 17, 0f, 0f);
		mBackground.SetSize((int)mRect.width, (int)mRect.height);

		mTitle = new GuiText(Content.mFontMedium, TextAnchor.MiddleCenter, 0, 10, (int)mRect.width, 40, Content.mColorText, Localization.Get(ETranslate.Shop));

		mButtonBack = new GuiButton(Content.mTextureMainMenu, 16, 75);
		mButtonBack.SetPosition(mRect, 0, 0, EAlign.LeftDown);
		mButtonBack.AddIcon(Content.mTextureMainMenu, 42, 0, 0, EAlign.Center);
		mButtonBack.onClick += onClickBack;

		// The tabs in the picker, two rows of three like the equipment page.
		EGuiWorkshopState[] tabs = { EGuiWorkshopState.Warehouse, EGuiWorkshopState.Coins, EGuiWorkshopState.Licences, EGuiWorkshopState.Building, EGuiWorkshopState.Equipment, EGuiWorkshopState.Office };
		GuiTexture[] textures = { Content.mTextureParts, Content.mTextureMainMenu, Content.mTextureShop, Content.mTextureShop, Content.mTextureShop, Content.mTextureShop };
		int[] icons = { Part.mWheel[0].mIcon, 26, Career.mList[(int)ECareer.Licence1].mIcon, Career.mList[(int)ECareer.Building1].mIcon, Career.mList[(int)ECareer.Toolbox1].mIcon, Career.mList[(int)ECareer.Training1].mIcon };
		mTabs = new GuiButton[tabs.Length];
		for (int i = 0; i < tabs.Length; i++)
		{
			mTabs[i] = CreateButton(i);
			mTabs[i].AddIcon(textures[i], icons[i], 0, 0, EAlign.Center, 100);
			mTabs[i].mTag = tabs[i];
			mTabs[i].onClick += onClickTab;
		}

		mCoins = new GuiButton[mCoinsCount.Length];
		for (int i = 0; i < mCoins.Length; i++)
		{
			mCoins[i] = CreateButton(i);
			mCoins[i].AddIcon(Content.mTextureMainMenu, 26, 0, -10, EAlign.Center, 100);
			mCoins[i].AddText(Content.mFontMedium, TextAnchor.MiddleCenter, 200, 30, Content.mColorCoins, Helper.ToCash(mCoinsCount[i]), 0, -8, EAlign.Down, 1);
			mCoins[i].mTag = i + 1;
			mCoins[i].onClick += onClickCoins;
		}
	}

	/// <summary>
	/// A button in cell i of the two rows of three, lifted by half the back bar.
	/// </summary>
	private GuiButton CreateButton(int i)
	{
		GuiButton button = new GuiButton(Content.mTextureMainMenu, 15, 22);
		int width = button.GetWidth() + 20;
		int height = (int)(button.GetHeight() * 0.5f) + 10;
		button.SetPosition(mRect, (i % 3 - 1) * width, (i < 3 ? -height : height) - (int)(Gui.mBackHeight * 0.5f), EAlign.Center);
		return button;
	}

	private GuiWindow GetPage()
	{
		switch (mState)
		{
			case EGuiWorkshopState.Building: return mBuilding;
			case EGuiWorkshopState.Equipment: return mEquipment;
			case EGuiWorkshopState.Licences: return mLicences;
			case EGuiWorkshopState.Office: return mOffice;
			case EGuiWorkshopState.Warehouse: return mWarehouse;
		}
		return null;
	}

	public override void Render()
	{
		// Shown at once, without a transition.
		if (mWindowState == EWindowState.Show) SetShowed();
		if (Gui.mInput == this) Input(GuiInput.mPosition);

		Gui.Render();

		GUI.BeginGroup(mRect);
		mBackground.Render();
		GuiWindow page = GetPage();
		if (page != null)
		{
			page.Render();
		}
		else
		{
			mTitle.Render();
			foreach (GuiButton button in mState == EGuiWorkshopState.Coins ? mCoins : mTabs)
				button.Render();
		}
		mButtonBack.Render();
		GUI.EndGroup();
	}

	public override void Input(Vector2 input)
	{
		if (mWindowState != EWindowState.Normal) return;

		input.x -= mRect.x;
		input.y -= mRect.y;

		GuiWindow page = GetPage();
		if (page != null)
		{
			page.Input(input);
		}
		else
		{
			foreach (GuiButton button in mState == EGuiWorkshopState.Coins ? mCoins : mTabs)
				button.Input(input);
		}
		mButtonBack.Input(input);
	}

	public override void Show()
	{
		base.Show();
		Gui.ShowWindow(this);
	}

	public override void Hide()
	{
		base.Hide();
		Gui.HideWindow(this);
	}

	private void onClickTab(GuiButton button, object tag)
	{
		mState = (EGuiWorkshopState)tag;
		if (Gui.mTutorial.mActive) Gui.mTutorial.SetNext(mState.ToString());
	}

	private void onClickBack(GuiButton button, object tag)
	{
		if (mState == EGuiWorkshopState.Warehouse && mWarehouse.mState != EGuiWarehouse.Main)
		{
			mWarehouse.mState = EGuiWarehouse.Main;
		}
		else if (mState != EGuiWorkshopState.Main)
		{
			mState = EGuiWorkshopState.Main;
		}
		else
		{
			Gui.mState = EGuiState.Main;
			Gui.mWindowShowed = null;
			Hide();
			SetHided();
			if (Gui.mTutorial.mActive) Gui.mTutorial.SetNext("Back");
		}
	}

	private void onClickCoins(GuiButton button, object tag)
	{
		mCoinsIndex = (int)tag;
		Gui.mMessage.SetText(Localization.Get(ETranslate.CoinsBuy, mCoinsCount[mCoinsIndex - 1]));
		Gui.mMessage.mButtonOk.onClick += onClickCoinsOk;
		Gui.mMessage.mButtonCancel.onClick += onClickCoinsCancel;
		Gui.ShowMessage();
	}

	private void onClickCoinsOk(GuiButton button, object tag)
	{
		onClickCoinsCancel(button, tag);
		// The coins arrive only when the store reports the purchase (Player.BoughtCoins).
		Payment.Buy("Coins_" + mCoinsIndex);
	}

	private void onClickCoinsCancel(GuiButton button, object tag)
	{
		Gui.mMessage.mButtonOk.onClick -= onClickCoinsOk;
		Gui.mMessage.mButtonCancel.onClick -= onClickCoinsCancel;
		Gui.HideMessage();
	}
}
