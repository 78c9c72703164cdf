/*
 * Buying parts: Show(part) asks for the count (1 to 10, 20% off from 5), shows the cost and asks
 * whether to buy. OK pays cash and the parts come in 30 s; the faster button pays the cash and
 * the delivery in coins (through Gui.mCoins), and the parts come at once. Both need the cash; a
 * part waits for one delivery at a time, so OK waits for the pending one to arrive.
 */
using UnityEngine;

public class GuiPartBuy : GuiZoomWindow
{
	private GuiPopup mPopup;
	private GuiImage mIcon;
	private GuiText mName;
	private GuiText mCount;
	private GuiText mCost;
	private GuiText mDiscount;
	private GuiText mQuestion;
	private GuiButton mButtonLess;
	private GuiButton mButtonMore;
	private GuiButton mButtonOk;
	private GuiButton mButtonFaster;
	private GuiButton mButtonCancel;
	/// <summary>
	/// The chosen count, reset to 1 by each Show and kept between 1 and 10 by onClickCount;
	/// onFaster reads it after this window is already hidden.
	/// </summary>
	private int mNumber;

	/// <summary>
	/// Set by Show(part) and read by every handler, so Show(part) must run before the window
	/// appears.
	/// </summary>
	public Part mPart;

	public GuiPartBuy()
	{
		SetPosition(480, 320, EAlign.Center);

		mPopup = new GuiPopup(EPopup.Full, Content.mTextureMainMenu, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, mRect.width, mRect.height);

		mIcon = new GuiImage();
		mName = new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, 130, 24, 330, 40, Content.mColorText, string.Empty);

		mButtonLess = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonLess.SetPosition(130, 70);
		mButtonLess.AddText(Content.mFontBig, TextAnchor.MiddleCenter, 60, 60, Content.mColorText, "-", 0, -6, EAlign.Center, 1);
		// The tag is the step onClickCount adds to the count: -1 here, +1 on the other button.
		mButtonLess.mTag = -1;
		mButtonLess.onClick += onClickCount;

		mCount = new GuiText(Content.mFontBig, TextAnchor.MiddleCenter, 60, 60, Content.mColorText, string.Empty);
		mCount.SetPosition(mButtonLess, 0, -4, EAlign.Left);

		mButtonMore = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonMore.SetPosition(mCount.GetRight(), 70);
		mButtonMore.AddText(Content.mFontBig, TextAnchor.MiddleCenter, 60, 60, Content.mColorText, "+", 0, -6, EAlign.Center, 1);
		mButtonMore.mTag = 1;
		mButtonMore.onClick += onClickCount;

		mCost = new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, 110, 40, Content.mColorCash, string.Empty);
		mCost.SetPosition(mButtonMore, 10, -16, EAlign.Left);
		mDiscount = new GuiText(Content.mFontSmall, TextAnchor.MiddleLeft, 110, 30, Content.mColorBonus, string.Empty);
		mDiscount.SetPosition(mButtonMore, 10, 16, EAlign.Left);

		mQuestion = new GuiText(Content.mFontMedium, TextAnchor.MiddleCenter, 20, 160, (int)mRect.width - 40, 40, Content.mColorText, Localization.Get(ETranslate.BuyQuestion));

		mButtonOk = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonOk.SetPosition(mRect, 20, -24, EAlign.LeftDown);
		mButtonOk.AddIcon(Content.mTextureMainMenu, 41, 0, -6, EAlign.Center);
		mButtonOk.onClick += onClickOk;

		mButtonFaster = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonFaster.SetPosition(mRect, 0, -24, EAlign.Down);
		mButtonFaster.AddIcon(Content.mTextureMainMenu, 69, 0, -6, EAlign.Center);
		mButtonFaster.onClick += onClickFaster;

		mButtonCancel = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonCancel.SetPosition(mRect, -20, -24, EAlign.RightDown);
		mButtonCancel.AddIcon(Content.mTextureMainMenu, 101, 0, -6, EAlign.Center);
		mButtonCancel.onClick += onClickCancel;
	}

	public void Show(Part part)
	{
		mPart = part;
		mNumber = 1;
		mIcon.SetData(Content.mTextureParts, part.mIcon, 24, 24);
		mName.SetText(Localization.Get(part.mTranslate));
		SetCost();
		Gui.ShowPopup(this);
	}

	private int GetDiscount()
	{
		// The discount switches on at five parts, so counts 1 to 4 pay full price.
		return mNumber >= 5 ? 20 : 0;
	}

	private int GetCost()
	{
		// Multiplying before dividing keeps integer precision, and the rest is cut off: a price of
		// 7 with 5 parts gives 7 * 5 * 80 / 100 = 28.
		return mPart.mPrice * mNumber * (100 - GetDiscount()) / 100;
	}

	private void SetCost()
	{
		mCount.SetText(mNumber.ToString());
		mCost.SetText(Helper.ToCashSign(GetCost()));
		mDiscount.SetText(GetDiscount() > 0 ? Localization.Get(ETranslate.PartDiscount, GetDiscount()) : string.Empty);
		// Both buttons are recomputed on every count change, so raising the count past the
		// player's cash greys them out.
		bool cash = Player.mCash >= GetCost();
		// OK also needs the part to have no delivery pending, because a part waits for one
		// delivery at a time; the coin path ignores this.
		mButtonOk.SetActive(cash && mPart.mDeliveryCount == 0);
		mButtonFaster.SetActive(cash);
	}

	public override void Render()
	{
		// Input is handled before drawing, and only while this window holds the input.
		if (Gui.mInput == this) Input(GuiInput.mPosition);

		// Zoom writes into GUI.matrix, so the matrix is saved here and put back at the end for the
		// windows drawn after this one.
		Matrix4x4 matrix = GUI.matrix;

		Zoom();

		GUI.BeginGroup(mRect);
		mPopup.Render();
		mIcon.Render();
		mName.Render();
		mButtonLess.Render();
		mCount.Render();
		mButtonMore.Render();
		mCost.Render();
		mDiscount.Render();
		mQuestion.Render();
		// An inactive button is only tinted with the inactive colour here; its state comes from
		// SetCost.
		mButtonOk.Render(mButtonOk.mActive ? Color.white : Content.mColorInactive);
		mButtonFaster.Render(mButtonFaster.mActive ? Color.white : Content.mColorInactive);
		mButtonCancel.Render();
		GUI.EndGroup();

		GUI.matrix = matrix;
	}

	public override void Input(Vector2 input)
	{
		// Clicks are ignored while the window zooms in or out.
		if (mWindowState != EWindowState.Normal) return;

		// The buttons sit in the group's coordinates, so the pointer is shifted by the window's
		// origin.
		input.x -= mRect.x;
		input.y -= mRect.y;

		mButtonLess.Input(input);
		mButtonMore.Input(input);
		mButtonOk.Input(input);
		mButtonFaster.Input(input);
		mButtonCancel.Input(input);
	}

	private void onClickCount(GuiButton button, object tag)
	{
		// The step comes from the button's tag: from 10, + gives 11, which clamps back to 10.
		mNumber = (int)Mathf.Clamp(mNumber + (int)tag, 1, 10);
		SetCost();
	}

	private void onClickOk(GuiButton button, object tag)
	{
		// The cost is recomputed at the click; false takes the normal delivery, while onFaster
		// passes true.
		mPart.Buy(mNumber, GetCost(), false);
		Gui.HidePopup(this);
		if (Gui.mTutorial.mActive) Gui.mTutorial.SetNext("Bought");
	}

	private void onClickFaster(GuiButton button, object tag)
	{
		// This window closes before the coins window opens, but mPart and mNumber stay set for
		// onFaster.
		Gui.HidePopup(this);
		Gui.mCoins.Set(Player.mCoinsDeliveryOne);
		Gui.mCoins.SetText(Localization.Get(ETranslate.CoinsDelivery, Player.mCoinsDeliveryOne));
		// Both handlers are added here and both are removed in FasterHide, so repeated opens do
		// not stack them.
		Gui.mCoins.onCoins += onFaster;
		Gui.mCoins.onHide += FasterHide;
		Gui.ShowPopup(Gui.mCoins);
	}

	private void onFaster()
	{
		// The coins charged are the coins window's own count, not read again from
		// Player.mCoinsDeliveryOne.
		Player.SetCoins(-Gui.mCoins.mCount);
		mPart.Buy(mNumber, GetCost(), true);
		FasterHide();
		if (Gui.mTutorial.mActive) Gui.mTutorial.SetNext("Bought");
	}

	private void FasterHide()
	{
		// FasterHide runs after a purchase and when the coins window is hidden without one, so the
		// subscriptions never outlive one use.
		Gui.mCoins.onCoins -= onFaster;
		Gui.mCoins.onHide -= FasterHide;
		Gui.HidePopup(Gui.mCoins);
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
