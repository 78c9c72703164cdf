/*
 * The result of a diagnosis: "Done!" and the damaged parts it found, each on a panel in the colour
 * of its status. It plays the diagnostics sound as it opens; OK closes it.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuiDiagnostics : GuiZoomWindow
{
	private GuiPopup mPopup;
	private GuiText mTitle;
	private GuiList mItems;
	private GuiButton mButtonOk;

	public GuiDiagnostics()
	{
		SetPosition(600, 320, EAlign.Center);

		mPopup = new GuiPopup(EPopup.Full, Content.mTextureMainMenu, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, mRect.width, mRect.height);

		mTitle = new GuiText(Content.mFontMedium, TextAnchor.UpperCenter, 0, 20, (int)mRect.width, 40, Content.mColorText, Localization.Get(ETranslate.CarDiagnosed));

		mItems = new GuiList(false, 20, 70, (int)mRect.width - 40, 126, 206);
		mItems.SetCentered();

		mButtonOk = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonOk.SetPosition(mRect, 0, -24, EAlign.Down);
		mButtonOk.AddIcon(Content.mTextureMainMenu, 41, 0, -6, EAlign.Center);
		mButtonOk.onClick += onClickOk;
	}

	/// <summary>
	/// Shows the result for the units just diagnosed; the good ones are not listed.
	/// </summary>
	public void Show(List<Unit> units)
	{
		mItems.Clear();
		foreach (Unit unit in units)
		{
			if (unit.mStatusType != EUnitStatus.Green)
				mItems.Add(GuiDetached.GetCell(unit));
		}
		Sound.mDiagnostics.Play();
		Gui.ShowPopup(this);
	}

	public override void Render()
	{
		if (Gui.mInput == this) Input(GuiInput.mPosition);

		Matrix4x4 matrix = GUI.matrix;

		Zoom();

		GUI.BeginGroup(mRect);
		mPopup.Render();
		mTitle.Render();
		mItems.Render();
		mButtonOk.Render();
		GUI.EndGroup();

		GUI.matrix = matrix;
	}

	public override void Input(Vector2 input)
	{
		if (mWindowState != EWindowState.Normal) return;

		input.x -= mRect.x;
		input.y -= mRect.y;

		mItems.Input(input);
		mButtonOk.Input(input);
	}

	void onClickOk(GuiButton button, object tag)
	{
		Gui.HidePopup(this);
	}
}
