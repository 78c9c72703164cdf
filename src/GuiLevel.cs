/*
 * Level-up popup that lists what a new level unlocks. ShowPlayer gathers parts whose level equals
 * the player's level, and ShowWorkshop gathers Career entries matching the workshop level. Both
 * fill mItems and then call ShowPopup, which lays out the title and hands the window to
 * Gui.ShowPopup. While showing or hiding, Render scales the drawing between 0.01 and 1 around
 * Gui.mCenter. Input is taken only in the Normal state.
 */
using UnityEngine;

public class GuiLevel : GuiWindow
{
	/// <summary>
	/// Current zoom factor. Show resets it to 0.01 and Hide resets it to 1, so each animation
	/// starts from the opposite end.
	/// </summary>
	float mScale = 1;

	public bool mWorkshop;
	
	GuiPopup mPopup;
	
	GuiText mTitle;
	GuiText mInfo;

	public GuiList mItems;
	public GuiButton mButtonOk;
	
	public GuiLevel()
	{
		SetPosition(600, 360, EAlign.Center);	
		
		mPopup = new GuiPopup(EPopup.Full, Content.mTextureMainMenu, new int[]{ 0, 1, 2, 3, 4, 5, 6, 7, 8 }, mRect.width, mRect.height);

		mTitle = new GuiText(Content.mFontMedium, TextAnchor.UpperCenter, 0, 20, (int)mRect.width, 70, Content.mColorText, string.Empty);
		mInfo = new GuiText(Content.mFontSmall, TextAnchor.UpperCenter, 0, 90, (int)mRect.width, 40, Content.mColorText, string.Empty);

		mItems = new GuiList(false, 20, 120, (int)mRect.width - 40, 126, 206);
		mItems.SetCentered();

		mButtonOk = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonOk.SetPosition(mRect, 20, -24, EAlign.LeftDown);
		mButtonOk.AddIcon(Content.mTextureMainMenu, 57,  0, -6, EAlign.Center);
	}

	public void ShowPlayer()
	{
		mWorkshop = false;
		mTitle.SetText(Localization.Get(ETranslate.CongratulationsPlayer, Player.mLevel));
		mInfo.SetText(Localization.Get(ETranslate.AvailableNewParts));

		// Clearing first stops items from an earlier level-up from staying in the list.
		mItems.Clear();

		// Only parts whose level equals the new level exactly are listed, so parts from lower
		// levels are skipped. Engine, chassis and wheel parts appear in that order.
		for (int i = 0; i < Part.mEngine.Count; i++)
			if (Part.mEngine[i].mLevel == Player.mLevel)
				mItems.Add(new GuiLevelItem(mItems, Content.mTextureParts, Part.mEngine[i].mIcon, Part.mEngine[i]));

		for (int i = 0; i < Part.mChassis.Count; i++)
			if (Part.mChassis[i].mLevel == Player.mLevel)
				mItems.Add(new GuiLevelItem(mItems, Content.mTextureParts, Part.mChassis[i].mIcon, Part.mChassis[i]));

		for (int i = 0; i < Part.mWheel.Count; i++)
			if (Part.mWheel[i].mLevel == Player.mLevel)
				mItems.Add(new GuiLevelItem(mItems, Content.mTextureParts, Part.mWheel[i].mIcon, Part.mWheel[i]));

		ShowPopup();
	}

	public void ShowWorkshop()
	{
		mWorkshop = true;
		mTitle.SetText(Localization.Get(ETranslate.CongratulationsWorkshop, Player.mWorkshopLevel));
		mInfo.SetText(Localization.Get(ETranslate.AvailableNewItems));

		mItems.Clear();

		// Every Career entry is scanned rather than a fixed index range, and the icons come from
		// the shop texture instead of the parts texture.
		for (int i = 0; i < Career.mList.Count; i++)
			if (Career.mList[i].mLevel == Player.mWorkshopLevel)
				mItems.Add(new GuiLevelItem(mItems, Content.mTextureShop, Career.mList[i].mIcon, Career.mList[i]));
		
		ShowPopup();
	}

	public void ShowPopup()
	{
		// With nothing unlocked, the title moves to 40 above the centre and the info line is
		// blanked, so only the congratulation shows. Otherwise the title goes back to y 20 at the
		// top.
		if (mItems.mList.Count == 0)
		{
			mTitle.SetPosition(mRect, 0, -40, EAlign.Center);
			mTitle.mAnchor = TextAnchor.MiddleCenter;
			mInfo.SetText(string.Empty);
		}
		else
		{
			mTitle.SetPosition(0, 20);
			mTitle.mAnchor = TextAnchor.UpperCenter;
		}

		Gui.ShowPopup(this);
	}

	public override void Render()
	{		
		// Input is polled from Render, and only while Gui.mInput refers to this window.
		if (Gui.mInput == this) Input(GuiInput.mPosition);
		
		// Showing and Hiding change GUI.matrix through ScaleAroundPivot. Restoring the saved
		// matrix at the end keeps that scale from affecting later GUI drawing.
		Matrix4x4 matrix = GUI.matrix;
		
		switch (mWindowState)
		{
		case EWindowState.Hide:
			Hiding();
			break;
		case EWindowState.Show:
			Showing();
			break;
		}
		
		GUI.BeginGroup(mRect);

		mPopup.Render();

		mTitle.Render();
		mInfo.Render();

		mItems.Render();
		mButtonOk.Render();

		GUI.EndGroup();

		GUI.matrix = matrix;
	}

	public override void Input(Vector2 input)
	{
		if (mWindowState != EWindowState.Normal) return;

		// Converts screen input into the group's local coordinates, matching GUI.BeginGroup(mRect)
		// in Render.
		input.x = input.x - mRect.x;
		input.y = input.y - mRect.y;

		mItems.Input(input);
		mButtonOk.Input(input);
	}

	public void Showing()
	{
		// At 5 per second the scale goes from 0.01 to 1 in about 0.2 seconds, then it is clamped
		// to 1 and the window is marked shown.
		mScale += Gui.mDeltaTime * 5;
		
		if (mScale >= 1) { SetShowed(); mScale = 1; }

		GUIUtility.ScaleAroundPivot(new Vector2(mScale, mScale), Gui.mCenter);
	}

	public void Hiding()
	{
		mScale -= Gui.mDeltaTime * 5;
		
		// Shrinks at the same rate and is clamped at 0.01 instead of 0 once hidden.
		if (mScale <= 0.01f) { SetHided(); mScale = 0.01f; }

		GUIUtility.ScaleAroundPivot(new Vector2(mScale, mScale), Gui.mCenter);
	
	}

	public override void Show()
	{
		base.Show();
		mScale = 0.01f;
		Sound.mPopup.Play();
	}

	public override void Hide()
	{
		base.Hide();
		mScale = 1;
	}

	public override void SetHided()
	{
		base.SetHided();
		// Once the window is fully hidden, Gui.HidePopupInfo runs after the base handling.
		Gui.HidePopupInfo();
	}

}
