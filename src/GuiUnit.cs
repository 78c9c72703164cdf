/*
 * The selected part's panel at the left edge, drawn by GuiCar in screen coordinates: one button
 * for each thing that can be done with the part now, each calling one Tractor action. Set lays
 * out the buttons that apply, top down. It also owns GuiAttachedFirst, shown when the part under
 * a detached part must go back first.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuiUnit : GuiWindow
{
	private GuiPopup mPopup;
	private List<GuiButton> mButtons = new List<GuiButton>();

	public GuiButton mButtonDetach;
	public GuiButton mButtonAttach;
	public GuiButton mButtonKey;
	public GuiButton mButtonRepair;
	public GuiButton mButtonReplace;
	public GuiButton mButtonVulcanize;
	public GuiAttachedFirst mAttachedFirst;

	public GuiUnit()
	{
		SetPosition(0, 20, 98, 300, EAlign.Left);

		mPopup = new GuiPopup(EPopup.Vertical, Content.mTextureMainMenu, new int[] { 91, 89, 90 }, mRect.width, mRect.height);

		mButtonDetach = AddButton(45, onClickDetach);
		mButtonAttach = AddButton(51, onClickAttach);
		mButtonKey = AddButton(50, onClickKey);
		mButtonRepair = AddButton(49, onClickRepair);
		mButtonReplace = AddButton(50, onClickReplace);
		mButtonVulcanize = AddButton(131, onClickVulcanize);

		mAttachedFirst = new GuiAttachedFirst();
		mAttachedFirst.mButtonOk.onClick += onClickAttachedFirstOk;
		mAttachedFirst.mButtonCancel.onClick += onClickAttachedFirstCancel;
	}

	private GuiButton AddButton(int icon, EventButtonOnClick onClick)
	{
		GuiButton button = new GuiButton(Content.mTextureMainMenu, 31, 56);
		button.AddIcon(Content.mTextureMainMenu, icon, 0, -6, EAlign.Center);
		button.onClick += onClick;
		return button;
	}

	/// <summary>
	/// Shows the buttons that apply to the unit, or hides the panel for none. Only a part found
	/// good, or not diagnosed, goes back on.
	/// </summary>
	public void Set(Unit unit)
	{
		mButtons.Clear();
		if (unit == null)
		{
			SetHided();
			return;
		}
		if (unit.mAttached)
			mButtons.Add(unit.mDetachByScrew ? mButtonKey : mButtonDetach);
		else if (unit.mStatusType == EUnitStatus.Unknown || unit.mStatusType == EUnitStatus.Green)
			mButtons.Add(mButtonAttach);
		else if (unit.mStatusType == EUnitStatus.Yellow && unit.mService.mData.mPart.mRepair == EPartRepair.Normal)
			mButtons.Add(mButtonRepair);
		if (!unit.mAttached && unit.mStatusType == EUnitStatus.Red)
			mButtons.Add(mButtonReplace);
		// A wheel found worn is vulcanized off the machine.
		if (!unit.mAttached && (unit.mStatusType == EUnitStatus.Red || unit.mStatusType == EUnitStatus.Yellow) && unit.mService.mData.mPart.mRepair == EPartRepair.Vulcanization)
			mButtons.Add(mButtonVulcanize);

		for (int i = 0; i < mButtons.Count; i++)
			mButtons[i].SetPosition(mRect, 4, 24 + i * (mButtons[i].GetHeight() + 6), EAlign.Up);
		SetShowed();
	}

	public void ShowAttachedFirst(Unit unit)
	{
		mAttachedFirst.Set(unit);
		Gui.ShowPopup(mAttachedFirst);
	}

	public override void Render()
	{
		if (mWindowState == EWindowState.Disabled)
			return;

		GUI.BeginGroup(mRect);
		mPopup.Render();
		foreach (GuiButton button in mButtons)
			button.Render();
		GUI.EndGroup();
	}

	public override void Input(Vector2 input)
	{
		if (mWindowState != EWindowState.Normal)
			return;

		input.x -= mRect.x;
		input.y -= mRect.y;
		// An action may change the buttons while they take input.
		for (int i = 0; i < mButtons.Count; i++)
			mButtons[i].Input(input);
	}

	void onClickDetach(GuiButton button, object tag)
	{
		Player.mTractor.Detach();
	}

	void onClickKey(GuiButton button, object tag)
	{
		Player.mToolbox.Show(Tractor.mSelectedUnit);
	}

	void onClickAttach(GuiButton button, object tag)
	{
		Player.mTractor.Attach();
	}

	void onClickRepair(GuiButton button, object tag)
	{
		Player.mTractor.Repair();
	}

	void onClickReplace(GuiButton button, object tag)
	{
		Player.mTractor.Replace();
	}

	void onClickVulcanize(GuiButton button, object tag)
	{
		Player.mTractor.Vulcanize();
	}

	void onClickAttachedFirstOk(GuiButton button, object tag)
	{
		Gui.HidePopup(mAttachedFirst);
		Player.mTractor.Select(mAttachedFirst.mUnit);
		Player.mTractor.Attach();
	}

	void onClickAttachedFirstCancel(GuiButton button, object tag)
	{
		Gui.HidePopup(mAttachedFirst);
	}
}
