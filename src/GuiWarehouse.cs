/*
 * The warehouse page of the workshop, the parts shop. Main picks a group; a group page lists its
 * parts by level, each row with its icon, name, stock, pending delivery and its time, and price.
 * Parts above the player's level are locked until a level-up. A tap on a row opens GuiPartBuy; a
 * row acts on release, so that a drag scrolls the list. While deliveries are pending, a button
 * in the back bar delivers them all at once for coins.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuiWarehouse : GuiWindow
{
	public EGuiWarehouse mState = EGuiWarehouse.Main;

	private GuiButton[] mGroups;
	private GuiList[] mLists;
	private GuiButton mButtonFaster;
	/// <summary>
	/// The row a press started on, and where, until its release.
	/// </summary>
	private GuiButton mPressed;
	private Vector2 mPressedAt;

	public GuiWarehouse(GuiWindow window)
	{
		SetPosition(0, 0, (int)window.mRect.width, (int)window.mRect.height);

		List<Part>[] parts = { Part.mChassis, Part.mEngine, Part.mWheel };
		mGroups = new GuiButton[parts.Length];
		mLists = new GuiList[parts.Length];
		for (int i = 0; i < parts.Length; i++)
		{
			mGroups[i] = new GuiButton(Content.mTextureMainMenu, 15, 22);
			mGroups[i].SetPosition(mRect, (i - 1) * (mGroups[i].GetWidth() + 20), -(int)(Gui.mBackHeight * 0.5f), EAlign.Center);
			mGroups[i].AddIcon(Content.mTextureParts, parts[i][0].mIcon, 0, 0, EAlign.Center, 100);
			mGroups[i].mTag = (EGuiWarehouse)(i + 1);
			mGroups[i].onClick += onClickGroup;

			mLists[i] = new GuiList(true, 20, 10, (int)mRect.width - 40, (int)mRect.height - Gui.mBackHeight - 20, 72);
			foreach (Part part in parts[i])
				mLists[i].Add(CreateRow(part, (int)mLists[i].mRect.width));
		}

		mButtonFaster = new GuiButton(Content.mTextureMainMenu, 16, 75);
		mButtonFaster.SetPosition(mRect, 0, 0, EAlign.RightDown);
		mButtonFaster.AddIcon(Content.mTextureMainMenu, 69, 0, 0, EAlign.Center);
		mButtonFaster.onClick += onClickFaster;

		SetLevelAvailable(true);
	}

	private GuiButton CreateRow(Part part, int width)
	{
		GuiButton row = new GuiButton(Content.mTextureMainMenu, 15, 22, 112);
		row.mRect.width = width;
		row.mRect.height = 68;
		row.mInput = false;
		row.mTag = part;

		row.AddIcon(Content.mTextureParts, part.mIcon, 0, 0, EAlign.Left, 100);
		GuiImage icon = (GuiImage)row.GetItem(100);
		icon.SetSize(icon.GetWidth() / 2, icon.GetHeight() / 2);
		icon.SetPosition(row.mRect, 16, 0, EAlign.Left);

		row.AddText(Content.mFontMedium, TextAnchor.MiddleLeft, 300, 30, Content.mColorText, Localization.Get(part.mTranslate), 80, 4, EAlign.LeftUp, 1);
		row.AddText(Content.mFontSmall, TextAnchor.MiddleLeft, 100, 30, Content.mColorParts, string.Empty, 80, -4, EAlign.LeftDown, 2);
		row.AddText(Content.mFontSmall, TextAnchor.MiddleLeft, 140, 30, Content.mColorNew, string.Empty, 180, -4, EAlign.LeftDown, 3);
		row.AddText(Content.mFontMedium, TextAnchor.MiddleRight, 140, 30, Content.mColorCash, Helper.ToCashSign(part.mPrice), -16, 0, EAlign.Right, 4);
		SetRow(row);
		return row;
	}

	/// <summary>
	/// Stock, and the pending delivery with its time left.
	/// </summary>
	private void SetRow(GuiButton row)
	{
		Part part = (Part)row.mTag;
		((GuiText)row.GetItem(2)).SetText(part.mCount.ToString());
		((GuiText)row.GetItem(3)).SetText(part.mDeliveryCount > 0 ? "+" + part.mDeliveryCount + "  " + Helper.ToTime(part.mDeliveryTime) : string.Empty);
	}

	/// <summary>
	/// Locks the parts above the player's level at the start; later calls (level-ups) unlock
	/// those the level has reached.
	/// </summary>
	public void SetLevelAvailable(bool init)
	{
		foreach (GuiList list in mLists)
		{
			foreach (GuiButton row in list.mList)
			{
				Part part = (Part)row.mTag;
				if (init && part.mLevel > Player.mLevel)
				{
					row.mActive = false;
					row.AddIcon(Content.mTextureMainMenu, 33, -170, 0, EAlign.Right, 10);
					row.AddText(Content.mFontMedium, TextAnchor.MiddleCenter, 50, 30, Color.black, part.mLevel.ToString(), -192, 10, EAlign.Right, 11);
				}
				else if (!init && !row.mActive && part.mLevel <= Player.mLevel)
				{
					row.mActive = true;
					row.RemoveItem(10);
					row.RemoveItem(11);
				}
			}
		}
	}

	private GuiList GetList()
	{
		return mState == EGuiWarehouse.Main ? null : mLists[(int)mState - 1];
	}

	public override void Render()
	{
		GuiList list = GetList();
		if (list != null)
		{
			// Rows are refreshed in the seconds their part changes.
			foreach (GuiButton row in list.mList)
				if (((Part)row.mTag).mRefresh == Gui.mTime) SetRow(row);
			list.Render();
		}
		else
		{
			foreach (GuiButton button in mGroups)
				button.Render();
		}
		if (Part.mDelivery.Count > 0) mButtonFaster.Render();
	}

	public override void Input(Vector2 input)
	{
		GuiList list = GetList();
		if (list != null)
		{
			list.Input(input);
			GuiButton row = GuiInput.mOver as GuiButton;
			if (GuiInput.mDown)
			{
				mPressed = row;
				mPressedAt = input;
			}
			else if (!GuiInput.mIsDown && mPressed != null)
			{
				// A release on the pressed row, without a drag, opens the purchase.
				if (row == mPressed && row.mActive && Mathf.Abs(input.x - mPressedAt.x) + Mathf.Abs(input.y - mPressedAt.y) < 10)
					Gui.mPartBuy.Show((Part)row.mTag);
				mPressed = null;
			}
		}
		else
		{
			foreach (GuiButton button in mGroups)
				button.Input(input);
		}
		if (Part.mDelivery.Count > 0) mButtonFaster.Input(input);
	}

	private void onClickGroup(GuiButton button, object tag)
	{
		mState = (EGuiWarehouse)tag;
		foreach (GuiButton row in GetList().mList)
			SetRow(row);
	}

	private void onClickFaster(GuiButton button, object tag)
	{
		Gui.mCoins.Set(Part.mDelivery.Count > 1 ? Player.mCoinsDeliveryAll : Player.mCoinsDeliveryOne);
		Gui.mCoins.SetText(Localization.Get(ETranslate.CoinsDelivery, Gui.mCoins.mCount));
		Gui.mCoins.onCoins += onFaster;
		Gui.mCoins.onHide += FasterHide;
		Gui.ShowPopup(Gui.mCoins);
	}

	private void onFaster()
	{
		Player.SetCoins(-Gui.mCoins.mCount);
		for (int i = Part.mDelivery.Count - 1; i >= 0; i--)
			Part.mDelivery[i].DeliveryFaster();
		FasterHide();
	}

	private void FasterHide()
	{
		Gui.mCoins.onCoins -= onFaster;
		Gui.mCoins.onHide -= FasterHide;
		Gui.HidePopup(Gui.mCoins);
	}
}
