/*
 * The service screen, opened from the service button while a machine is in the workshop: the
 * client and the complaint, then a row per group of the order with the number of parts still to
 * fix and the icons of the damaged parts diagnosed so far (red to replace, yellow to repair).
 * Back returns to the main screen.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuiServiceInfo : GuiWindow
{
	private GuiImage mBackground;
	private GuiImage mBar;
	private GuiButton mButtonBack;
	private GuiImage mClient;
	private GuiText mText;
	/// <summary>
	/// Rebuilt from scratch on each Show: per group an icon and a count, then one icon per damaged
	/// part.
	/// </summary>
	private List<GuiItem> mItems = new List<GuiItem>();

	public GuiServiceInfo()
	{
		SetPosition(0, Gui.mMainHeight, Gui.mWidth, Gui.mHeight - Gui.mMainHeight);

		mBackground = new GuiImage(Content.mTextureMainMenu, 17, 0f, 0f);
		mBackground.SetSize(Gui.mWidth, (int)mRect.height);

		mBar = new GuiImage(Content.mTextureMainMenu, 37);
		mBar.SetSize(Gui.mWidth, Gui.mBackHeight);
		mBar.SetPosition(mRect, 0, 0, EAlign.LeftDown);

		mButtonBack = new GuiButton(Content.mTextureMainMenu, 16, 75);
		mButtonBack.SetPosition(mRect, 20, 0, EAlign.LeftDown);
		mButtonBack.AddIcon(Content.mTextureMainMenu, 42, 0, 0, EAlign.Center);
		mButtonBack.onClick += onClickBack;

		mClient = new GuiImage();
		mText = new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, 168, 20, Gui.mWidth - 188, 128, Content.mColorText, string.Empty);
	}

	public override void Render()
	{
		// There is no transition, so the window counts as shown on its first frame.
		if (mWindowState == EWindowState.Show) SetShowed();
		if (Gui.mInput == this) Input(GuiInput.mPosition);

		// Gui.Render runs before the group, so this screen is drawn after it and over it.
		Gui.Render();

		GUI.BeginGroup(mRect);
		mBackground.Render();
		mClient.Render();
		mText.Render();
		foreach (GuiItem item in mItems)
			item.Render();
		// The bar and Back are drawn after the rows so they stay on top of rows that reach the
		// bottom.
		mBar.Render();
		mButtonBack.Render();
		GUI.EndGroup();
	}

	public override void Input(Vector2 input)
	{
		if (mWindowState != EWindowState.Normal) return;

		input.x -= mRect.x;
		input.y -= mRect.y;

		mButtonBack.Input(input);
	}

	public override void Show()
	{
		base.Show();
		Gui.ShowWindow(this);

		// This reads the tractor's current service, so Show needs a machine in service.
		Service service = Player.mTractor.mService;
		mClient.SetData(Content.mTextureClients, service.mClient, 20, 20);
		mText.SetText(Localization.Get(service.mData.mTranslate));

		mItems.Clear();
		for (int i = 0; i < service.mGroupsCount; i++)
		{
			int group = service.mGroups[i];
			// Rows are 54 apart from 160: the third group (i = 2) has y = 268, and its icon is
			// centred at (46, 293).
			int y = 160 + i * 54;
			mItems.Add(new GuiImage(Content.mTextureMainMenu, Service.mIcons[group]));
			mItems[mItems.Count - 1].SetPosition(46, y + 25, EAlign.Center);
			mItems.Add(new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, 80, y, 40, 50, Content.mColorText, service.GetUnitsToFix(group).ToString()));

			// Part icons start at x = 130, each 50 further on; they are 46 wide, so 4 pixels
			// separate them.
			int x = 130;
			foreach (Unit unit in Player.mTractor.mUnits)
			{
				// Only units of this group that have a service and a red or yellow status get an
				// icon.
				if (unit.mService == null || (int)unit.Group != group) continue;
				if (unit.mStatusType != EUnitStatus.Red && unit.mStatusType != EUnitStatus.Yellow) continue;
				GuiImage icon = new GuiImage(Content.mTextureParts, unit.mService.mData.mPart.mIcon, x, y);
				icon.SetSize(46, 50);
				icon.SetColor(GuiDetached.GetColor(unit));
				mItems.Add(icon);
				x += 50;
			}
		}
	}

	public override void Hide()
	{
		base.Hide();
		Gui.HideWindow(this);
	}

	private void onClickBack(GuiButton sender, object tag)
	{
		// Hide is followed at once by SetHided, so the screen closes with no transition before the
		// state returns to Main.
		Hide();
		SetHided();
		Gui.mState = EGuiState.Main;
		Gui.mWindowShowed = null;
		if (Gui.mTutorial.mActive) Gui.mTutorial.SetNext("Back");
	}
}
