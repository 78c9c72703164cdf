/*
 * An order's details in a pop-up: the client and the complaint, the machine in the order's colour,
 * the groups, the time left and what the order pays (cash, player and workshop points). OK accepts
 * the order: it leaves the list and its machine goes to the workshop; with a machine already there
 * OK is inactive. The middle button reserves the order for coins, which adds time to the offer.
 * Cancel closes it. It zooms in and out around the screen centre like the other pop-ups.
 */
using UnityEngine;

public class GuiOrderInfo : GuiZoomWindow
{
	/// <summary>
	/// Seconds a reservation adds to the order's time.
	/// </summary>
	public static int mProlongation = 300;

	private Service mService;

	private GuiPopup mPopup;
	private GuiImage mClient;
	private GuiText mText;
	private GuiImage mTractor;
	private GuiImage mTractorColor;
	private GuiImage[] mGroups;
	private GuiImage mTimeIcon;
	private GuiText mTime;
	private GuiText mCash;
	private GuiImage mPlayerIcon;
	private GuiText mPlayer;
	private GuiImage mWorkshopIcon;
	private GuiText mWorkshop;

	public GuiButton mButtonOk;
	public GuiButton mButtonCancel;
	public GuiButton mButtonReservation;

	public GuiOrderInfo()
	{
		SetPosition(600, 360, EAlign.Center);

		mPopup = new GuiPopup(EPopup.Full, Content.mTextureMainMenu, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, mRect.width, mRect.height);

		mClient = new GuiImage();
		mText = new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, 168, 20, (int)mRect.width - 188, 128, Content.mColorText, string.Empty);
		mTractor = new GuiImage();
		mTractorColor = new GuiImage();

		mTimeIcon = new GuiImage(Content.mTextureMainMenu, 21, 180, 158);
		mTime = new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, 100, 32, Content.mColorText, string.Empty);
		mTime.SetPosition(mTimeIcon, 6, 0, EAlign.Left);
		mCash = new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, 180, 200, 140, 40, Content.mColorCash, string.Empty);

		mPlayerIcon = new GuiImage(Content.mTextureMainMenu, 23, 330, 158);
		mPlayer = new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, 60, 40, Content.mColorText, string.Empty);
		mPlayer.SetPosition(mPlayerIcon, 6, 0, EAlign.Left);
		mWorkshopIcon = new GuiImage(Content.mTextureMainMenu, 25, 330, 200);
		mWorkshop = new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, 60, 40, Content.mColorText, string.Empty);
		mWorkshop.SetPosition(mWorkshopIcon, 6, 0, EAlign.Left);

		mButtonOk = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonOk.SetPosition(mRect, 20, -24, EAlign.LeftDown);
		mButtonOk.AddIcon(Content.mTextureMainMenu, 41, 0, -6, EAlign.Center);
		mButtonOk.onClick += onClickOk;

		mButtonCancel = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonCancel.SetPosition(mRect, -20, -24, EAlign.RightDown);
		mButtonCancel.AddIcon(Content.mTextureMainMenu, 101, 0, -6, EAlign.Center);
		mButtonCancel.onClick += onClickCancel;

		mButtonReservation = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonReservation.SetPosition(mRect, 0, -24, EAlign.Down);
		mButtonReservation.AddIcon(Content.mTextureMainMenu, 26, 0, -6, EAlign.Center);
		mButtonReservation.onClick += onClickReservation;
	}

	/// <summary>
	/// Shows the order's details as a pop-up.
	/// </summary>
	public void Show(Service service)
	{
		mService = service;

		mClient.SetData(Content.mTextureClients, service.mClient, 20, 20);
		mText.SetText(Localization.Get(service.mData.mTranslate));
		mTractor.SetData(Content.mTextureTractors, TractorData.mIcon[(int)service.mTractor], 20, 158);
		mTractorColor.SetData(Content.mTextureTractors, TractorData.mIconColor[(int)service.mTractor], 20, 158);
		mTractorColor.SetColor(service.mColor);
		mGroups = GuiOrder.CreateGroups(service, 510, 166);

		mTime.SetColor(GuiOrder.GetTimeColor(service));
		mTime.SetTime(service.mAvailableTime);
		mCash.SetText(Helper.ToCashSign(service.mCash));
		mPlayer.SetText(service.mPlayerPoints.ToString());
		mWorkshop.SetText(service.mWorkshopPoints.ToString());

		// One machine at a time: the order can't be taken while another is in the workshop.
		mButtonOk.SetActive(Player.mTractor == null);
		mButtonOk.SetColor(mButtonOk.mActive ? Color.white : Content.mColorInactive);

		Gui.ShowPopup(this);
	}

	public override void Render()
	{
		if (Gui.mInput == this) Input(GuiInput.mPosition);

		if (mService.mGui.mRefresh == Gui.mTime) mTime.SetTime(mService.mAvailableTime);
		// An order that runs out while it is read can no longer be taken, nor reserved: an open
		// reservation question goes with it.
		if (!mService.mGui.mActive && mWindowState == EWindowState.Normal)
		{
			if (Gui.mInputWindows.Contains(Gui.mCoins)) Gui.HidePopup(Gui.mCoins);
			Gui.HidePopup(this);
		}

		Matrix4x4 matrix = GUI.matrix;

		Zoom();

		GUI.BeginGroup(mRect);
		mPopup.Render();
		mClient.Render();
		mText.Render();
		mTractor.Render();
		mTractorColor.Render();
		foreach (GuiImage group in mGroups)
			group.Render();
		mTimeIcon.Render();
		mTime.Render();
		mCash.Render();
		mPlayerIcon.Render();
		mPlayer.Render();
		mWorkshopIcon.Render();
		mWorkshop.Render();
		mButtonOk.Render();
		mButtonReservation.Render();
		mButtonCancel.Render();
		GUI.EndGroup();

		GUI.matrix = matrix;
	}

	public override void Input(Vector2 input)
	{
		if (mWindowState != EWindowState.Normal) return;

		input.x -= mRect.x;
		input.y -= mRect.y;

		mButtonOk.Input(input);
		mButtonReservation.Input(input);
		mButtonCancel.Input(input);
	}

	private void onClickOk(GuiButton sender, object tag)
	{
		Service.Remove(mService);
		Tractor.Accept(mService);
		Gui.mOrders.Close();
		if (Gui.mTutorial.mActive) Gui.mTutorial.SetNext("Order");
	}

	private void onClickCancel(GuiButton sender, object tag)
	{
		Gui.HidePopup(this);
	}

	private void onClickReservation(GuiButton sender, object tag)
	{
		Gui.mCoins.Set(Player.mCoinsProlongation);
		Gui.mCoins.SetText(Localization.Get(ETranslate.CoinsProlongation, Player.mCoinsProlongation));
		Gui.mCoins.onCoins += onCoins;
		Gui.mCoins.onHide += onHide;
		Gui.ShowPopup(Gui.mCoins);
	}

	private void onCoins()
	{
		Player.SetCoins(-Gui.mCoins.mCount);
		mService.mAvailableTime += mProlongation;
		mTime.SetTime(mService.mAvailableTime);
		mService.mGui.mRefresh = Gui.mTime;
		Gui.HidePopup(Gui.mCoins);
	}

	private void onHide()
	{
		Gui.mCoins.onCoins -= onCoins;
		Gui.mCoins.onHide -= onHide;
	}

	public override void Show()
	{
		base.Show();
		Sound.mPopup.Play();
	}
}
