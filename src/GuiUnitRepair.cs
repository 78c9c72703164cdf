/*
 * The repair panel on the left while a part is repaired (UnitRepair): the pattern to follow,
 * rubbing or tapping, and the part's state rising as the player works it. One button switches the
 * finger between repairing and turning or zooming the part (UnitRepair.mReposition), another
 * repairs it at once for coins. It slides in when UnitRepair.Set shows it and out at Back.
 */
using UnityEngine;

public class GuiUnitRepair : GuiWindow
{
	private GuiPopup mPopup;
	private GuiImage mPattern;
	private GuiText mStatus;
	private GuiButton mButtonReposition;
	private GuiButton mButtonCoins;

	public GuiUnitRepair()
	{
		SetPosition(0, 20, 98, 300, EAlign.Left);
		SetHided();

		mPopup = new GuiPopup(EPopup.Vertical, Content.mTextureMainMenu, new int[] { 88, 86, 87 }, mRect.width, mRect.height);

		mStatus = new GuiText(Content.mFontMedium, TextAnchor.MiddleCenter, 0, 12, (int)mRect.width, 24, Content.mColorUnitYellow, string.Empty);
		mPattern = new GuiImage();

		mButtonReposition = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonReposition.SetPosition(mRect, -4, 0, EAlign.Center);
		mButtonReposition.AddIcon(Content.mTextureMainMenu, 50, 0, -6, EAlign.Center);
		mButtonReposition.onClick += onClickReposition;

		mButtonCoins = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonCoins.SetPosition(mRect, -4, mButtonCoins.GetHeight() + 6, EAlign.Center);
		mButtonCoins.AddIcon(Content.mTextureMainMenu, 69, 0, -6, EAlign.Center);
		mButtonCoins.onClick += onClickCoins;
	}

	/// <summary>
	/// 0 repairs by rubbing, 1 by tapping. A new repair starts with the finger on the part.
	/// </summary>
	public void SetType(int type)
	{
		mPattern.SetImage(Content.mTextureMainMenu, type == 0 ? 128 : 127);
		mPattern.SetPosition(mRect, -4, -76, EAlign.Center);
		SetReposition(false);
	}

	public void SetStatus(Unit unit)
	{
		mStatus.SetText(unit.mStatus + "%");
		mStatus.SetColor(unit.mStatusType == EUnitStatus.Green ? Content.mColorUnitGreen : Content.mColorUnitYellow);
	}

	public override void Input(Vector2 input)
	{
		if (mWindowState != EWindowState.Normal)
			return;

		input.x -= mRect.x;
		input.y -= mRect.y;

		mButtonReposition.Input(input);
		mButtonCoins.Input(input);
	}

	public override void Render()
	{
		if (mWindowState == EWindowState.Disabled)
			return;

		switch (mWindowState)
		{
			case EWindowState.Hide: Hiding(); break;
			case EWindowState.Show: Showing(); break;
		}

		GUI.BeginGroup(mRect);
		mPopup.Render();
		mStatus.Render();
		// the pattern is the repair's; while the part is turned it waits
		if (UnitRepair.mReposition)
			mPattern.Render(Content.mColorInactive);
		else
			mPattern.Render();
		mButtonReposition.Render();
		mButtonCoins.Render();
		GUI.EndGroup();
	}

	void SetReposition(bool reposition)
	{
		// the button stays pressed while the finger turns the part
		UnitRepair.mReposition = reposition;
		mButtonReposition.SetView(Content.mTextureMainMenu, reposition ? 56 : 31, reposition ? 31 : 56);
	}

	void onClickReposition(GuiButton button, object tag)
	{
		SetReposition(!UnitRepair.mReposition);
	}

	void onClickCoins(GuiButton button, object tag)
	{
		Gui.mCoins.Set(Player.mCoinsRepair);
		Gui.mCoins.SetText(Localization.Get(ETranslate.CoinsRepair, Player.mCoinsRepair));
		Gui.mCoins.onCoins += onRepairCoins;
		Gui.mCoins.onHide += onRepairHide;
		Gui.ShowPopup(Gui.mCoins);
	}

	void onRepairCoins()
	{
		onRepairHide();
		Player.SetCoins(-Gui.mCoins.mCount);

		// the automatic repair makes the part as good as new
		Unit unit = UnitRepair.mUnit;
		unit.SetStatus(100);
		SetStatus(unit);
		if (Gui.mTutorial.mActive) Gui.mTutorial.SetNext("Repaired");
		Player.mTractor.SetRepaired(unit);
		Player.mTractor.ShowBack();
	}

	void onRepairHide()
	{
		Gui.mCoins.onCoins -= onRepairCoins;
		Gui.mCoins.onHide -= onRepairHide;
		Gui.HidePopup(Gui.mCoins);
	}

	public void Showing()
	{
		mRect.x += 500.0f * Gui.mDeltaTime;

		if (mRect.x >= 0)
			SetShowed();
	}

	public void Hiding()
	{
		mRect.x -= 500.0f * Gui.mDeltaTime;

		if (mRect.x <= -mRect.width)
			SetHided();
	}

	public override void SetShowed()
	{
		mRect.x = 0;
		mWindowState = EWindowState.Normal;
	}

	public override void SetHided()
	{
		mRect.x = -mRect.width;
		mWindowState = EWindowState.Disabled;
	}
}
