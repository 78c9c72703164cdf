/*
 * The result of a diagnosis: "Done!" and the damaged parts it found, each on a panel in the colour
 * of its status. It plays the diagnostics sound as it opens; OK closes it.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuiDiagnostics : GuiWindow
{
	private GuiPopup mPopup;
	private GuiText mTitle;
	private GuiList mItems;
	private GuiButton mButtonOk;
	private float mScale = 1.0f;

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

		switch (mWindowState)
		{
			case EWindowState.Show: Showing(); break;
			case EWindowState.Hide: Hiding(); break;
		}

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

	public void Showing()
	{
		mScale += Gui.mDeltaTime * 5;
		if (mScale >= 1) { SetShowed(); mScale = 1; }
		GUIUtility.ScaleAroundPivot(new Vector2(mScale, mScale), Gui.mCenter);
	}

	public void Hiding()
	{
		mScale -= Gui.mDeltaTime * 5;
		if (mScale <= 0.01f) { SetHided(); mScale = 0.01f; }
		GUIUtility.ScaleAroundPivot(new Vector2(mScale, mScale), Gui.mCenter);
	}

	public override void Show()
	{
		base.Show();
		mScale = 0.01f;
	}

	public override void Hide()
	{
		base.Hide();
		mScale = 1;
	}
}
