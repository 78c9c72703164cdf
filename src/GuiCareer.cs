/*
 * Buying or choosing a career item, opened from its button. It shows the name and the info (%v
 * is the count). Not bought: "buy it?" with a cash button (only with enough cash) and a coins
 * button, which asks through Gui.mCoins. Buying charges and calls Career.Bought; a bought
 * building, toolbox or vulcanization then asks whether to choose it, and OK switches to it.
 */
using UnityEngine;

public class GuiCareer : GuiZoomWindow
{
	private GuiPopup mPopup;
	private GuiImage mIcon;
	private GuiText mName;
	private GuiText mInfo;
	private GuiText mQuestion;
	private GuiText mCash;
	private GuiText mCoins;
	private GuiButton mButtonCash;
	private GuiButton mButtonCoins;
	private GuiButton mButtonOk;
	private GuiButton mButtonCancel;

	private GuiButton mButton;
	private Career mCareer;
	/// <summary>
	/// The item is bought: OK chooses it (or only closes) instead of the price buttons.
	/// </summary>
	private bool mChoose;

	public GuiCareer()
	{
		SetPosition(560, 340, EAlign.Center);

		mPopup = new GuiPopup(EPopup.Full, Content.mTextureMainMenu, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, mRect.width, mRect.height);

		mIcon = new GuiImage();
		mName = new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, 240, 20, 300, 40, Content.mColorText, string.Empty);
		mInfo = new GuiText(Content.mFontSmall, TextAnchor.UpperLeft, 240, 64, 300, 110, Content.mColorText, string.Empty);
		mQuestion = new GuiText(Content.mFontMedium, TextAnchor.MiddleCenter, 20, 176, (int)mRect.width - 40, 40, Content.mColorText, string.Empty);

		mButtonCash = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonCash.SetPosition(mRect, 20, -24, EAlign.LeftDown);
		mButtonCash.AddIcon(Content.mTextureMainMenu, 24, 0, -6, EAlign.Center);
		mButtonCash.onClick += onClickCash;
		mCash = new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, 140, 40, Content.mColorCash, string.Empty);
		mCash.SetPosition(mButtonCash, 8, -4, EAlign.Left);

		mButtonCoins = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonCoins.SetPosition(mRect, 260, -24, EAlign.LeftDown);
		mButtonCoins.AddIcon(Content.mTextureMainMenu, 26, 0, -6, EAlign.Center);
		mButtonCoins.onClick += onClickCoins;
		mCoins = new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, 90, 40, Content.mColorCoins, string.Empty);
		mCoins.SetPosition(mButtonCoins, 8, -4, EAlign.Left);

		mButtonOk = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonOk.SetPosition(mRect, 20, -24, EAlign.LeftDown);
		mButtonOk.AddIcon(Content.mTextureMainMenu, 41, 0, -6, EAlign.Center);
		mButtonOk.onClick += onClickOk;

		mButtonCancel = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonCancel.SetPosition(mRect, -20, -24, EAlign.RightDown);
		mButtonCancel.AddIcon(Content.mTextureMainMenu, 101, 0, -6, EAlign.Center);
		mButtonCancel.onClick += onClickCancel;
	}

	public void Show(GuiButton button, Career career)
	{
		mButton = button;
		mCareer = career;
		mIcon.SetData(Content.mTextureShop, career.mIcon, 20, 20);
		mName.SetText(Localization.Get(career.mName));
		mInfo.SetText(Localization.Get(career.mInfo, career.mCount));
		mCash.SetText(Helper.ToCashSign(career.mCash));
		mCoins.SetText(Helper.ToCash(career.mCoins));
		SetQuestion();
		Gui.ShowPopup(this);
	}

	/// <summary>
	/// Sets the question; true when the item is bought and can be chosen.
	/// </summary>
	private bool SetQuestion()
	{
		mChoose = mCareer.mBought;
		mButtonCash.SetActive(Player.mCash >= mCareer.mCash);
		ETranslate question = ETranslate.BuyQuestion;
		if (mChoose)
		{
			switch (mCareer.mCode[0])
			{
				case 'B': question = ETranslate.CareerBuildingChange; break;
				case 'T': question = ETranslate.CareerToolboxChange; break;
				case 'V': question = ETranslate.CareerVulcanizationChange; break;
			}
		}
		bool change = question != ETranslate.BuyQuestion;
		mQuestion.SetText(!mChoose || change ? Localization.Get(question) : string.Empty);
		return change;
	}

	public override void Render()
	{
		if (Gui.mInput == this) Input(GuiInput.mPosition);

		Matrix4x4 matrix = GUI.matrix;

		Zoom();

		GUI.BeginGroup(mRect);
		mPopup.Render();
		mIcon.Render();
		mName.Render();
		mInfo.Render();
		mQuestion.Render();
		if (mChoose)
		{
			mButtonOk.Render();
		}
		else
		{
			mButtonCash.Render(mButtonCash.mActive ? Color.white : Content.mColorInactive);
			mCash.Render();
			mButtonCoins.Render();
			mCoins.Render();
		}
		mButtonCancel.Render();
		GUI.EndGroup();

		GUI.matrix = matrix;
	}

	public override void Input(Vector2 input)
	{
		if (mWindowState != EWindowState.Normal) return;

		input.x -= mRect.x;
		input.y -= mRect.y;

		if (mChoose)
		{
			mButtonOk.Input(input);
		}
		else
		{
			mButtonCash.Input(input);
			mButtonCoins.Input(input);
		}
		mButtonCancel.Input(input);
	}

	private void onClickCash(GuiButton button, object tag)
	{
		Player.SetCash(-mCareer.mCash);
		Bought();
	}

	private void onClickCoins(GuiButton button, object tag)
	{
		Gui.HidePopup(this);
		Gui.mCoins.Set(mCareer.mCoins);
		Gui.mCoins.SetText(Localization.Get(ETranslate.BuyQuestion));
		Gui.mCoins.onCoins += onCoins;
		Gui.mCoins.onHide += CoinsHide;
		Gui.ShowPopup(Gui.mCoins);
	}

	private void onCoins()
	{
		Player.SetCoins(-mCareer.mCoins);
		CoinsHide();
		Bought();
	}

	private void CoinsHide()
	{
		Gui.mCoins.onCoins -= onCoins;
		Gui.mCoins.onHide -= CoinsHide;
		Gui.HidePopup(Gui.mCoins);
	}

	/// <summary>
	/// A single item loses its prices and takes the active frame; a building, toolbox or
	/// vulcanization stays open (or opens again) to be chosen.
	/// </summary>
	private void Bought()
	{
		mCareer.Bought(mButton);
		if (!mCareer.mMultiBought)
		{
			mButton.SetView(Content.mTextureMainMenu, 15, 22);
			for (int id = 1; id <= 4; id++)
				mButton.RemoveItem(id);
		}
		// Bought for cash it is still open; for coins it was hidden. A task's notice may have taken
		// the input meanwhile.
		if (!SetQuestion())
		{
			if (mWindowState == EWindowState.Normal) Gui.HidePopup(this);
		}
		else if (mWindowState != EWindowState.Normal)
		{
			Gui.ShowPopup(this);
		}
	}

	private void onClickOk(GuiButton button, object tag)
	{
		Gui.HidePopup(this);
		int index = mCareer.mCode[1] - '0';
		switch (mCareer.mCode[0])
		{
			case 'B': Player.SetWorkshopType(index); break;
			case 'T': Player.SetToolboxType(index); break;
			case 'V': Player.SetVulcanizationType(index); break;
		}
	}

	private void onClickCancel(GuiButton button, object tag)
	{
		Gui.HidePopup(this);
	}

	public override void Show()
	{
		base.Show();
		Sound.mPopup.Play();
	}
}
