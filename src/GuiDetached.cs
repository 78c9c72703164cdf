/*
 * The list of detached parts, a pop-up opened from GuiCar: one cell a part, its icon on a panel in
 * the colour of its status. A tap on a cell selects that part, so GuiUnit offers what can be done
 * with it; Cancel closes the list.
 */
using UnityEngine;

public class GuiDetached : GuiZoomWindow
{
	private GuiPopup mPopup;
	private GuiList mItems;
	private GuiButton mButtonCancel;

	public GuiDetached()
	{
		SetPosition(600, 300, EAlign.Center);

		mPopup = new GuiPopup(EPopup.Full, Content.mTextureMainMenu, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, mRect.width, mRect.height);

		mItems = new GuiList(false, 20, 40, (int)mRect.width - 40, 126, 206);
		mItems.SetCentered();

		mButtonCancel = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonCancel.SetPosition(mRect, 0, -24, EAlign.Down);
		mButtonCancel.AddIcon(Content.mTextureMainMenu, 101, 0, -6, EAlign.Center);
		mButtonCancel.onClick += onClickCancel;
	}

	public void Refresh()
	{
		mItems.Clear();
		foreach (Unit unit in Player.mTractor.mUnits)
		{
			if (unit.mAttached)
				continue;
			GuiButton cell = GetCell(unit);
			cell.onClick += onClickUnit;
			mItems.Add(cell);
		}
	}

	/// <summary>
	/// A detached unit was diagnosed.
	/// </summary>
	public void SetStatus(Unit unit)
	{
		foreach (GuiItem item in mItems.mList)
		{
			if (item.mTag == unit)
				item.SetColor(GetColor(unit));
		}
	}

	/// <summary>
	/// A part's cell: its icon on a panel in the colour of its status, the unit in mTag.
	/// </summary>
	public static GuiButton GetCell(Unit unit)
	{
		GuiButton cell = new GuiButton(Content.mTextureMainMenu, 113, 113);
		cell.AddIcon(Content.mTextureParts, unit.mService.mData.mPart.mIcon, 0, 0, EAlign.Center);
		cell.mTag = unit;
		cell.SetColor(GetColor(unit));
		return cell;
	}

	public static Color GetColor(Unit unit)
	{
		switch (unit.mStatusType)
		{
			case EUnitStatus.Red: return Content.mColorUnitRed;
			case EUnitStatus.Yellow: return Content.mColorUnitYellow;
			case EUnitStatus.Green: return Content.mColorUnitGreen;
		}
		return Content.mColorUnitNormal;
	}

	public override void Render()
	{
		if (Gui.mInput == this) Input(GuiInput.mPosition);

		Matrix4x4 matrix = GUI.matrix;

		Zoom();

		GUI.BeginGroup(mRect);
		mPopup.Render();
		mItems.Render();
		mButtonCancel.Render();
		GUI.EndGroup();

		GUI.matrix = matrix;
	}

	public override void Input(Vector2 input)
	{
		if (mWindowState != EWindowState.Normal) return;

		input.x -= mRect.x;
		input.y -= mRect.y;

		mItems.Input(input);
		mButtonCancel.Input(input);
	}

	void onClickUnit(GuiButton button, object tag)
	{
		Gui.HidePopup(this);
		Player.mTractor.Select((Unit)tag);
	}

	void onClickCancel(GuiButton button, object tag)
	{
		Gui.HidePopup(this);
	}

	public override void Show()
	{
		base.Show();
		Sound.mPopup.Play();
	}
}
