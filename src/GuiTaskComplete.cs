/*
 * The notice of a completed task: a centred card with the congratulation, the task's text and the
 * coins it pays. Show(task) fills it and hands it to Gui.ShowPopup; Gui's OK handler calls
 * mTask.Done. It grows and shrinks around Gui.mCenter like the other notices, and once hidden lets
 * the next notice in the queue show.
 */
using UnityEngine;

public class GuiTaskComplete : GuiZoomWindow
{
	private GuiPopup mPopup;
	private GuiText mCongratulations;
	private GuiImage mIcon;
	private GuiText mTitle;
	private GuiImage mCoinsIcon;
	private GuiText mCoins;
	public Task mTask;
	public GuiButton mButtonOk = new GuiButton(Content.mTextureMainMenu, 31, 56);

	public GuiTaskComplete()
	{
		SetPosition(400, 360, EAlign.Center);

		mPopup = new GuiPopup(EPopup.Full, Content.mTextureMainMenu, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, mRect.width, mRect.height);

		mCongratulations = new GuiText(Content.mFontMedium, TextAnchor.UpperCenter, 0, 20, (int)mRect.width, 70, Content.mColorText, Localization.Get(ETranslate.CongratulationsTask));

		mIcon = new GuiImage(Content.mTextureMainMenu, 39);
		mIcon.SetPosition(mRect, 0, 90, EAlign.Up);

		mTitle = new GuiText(Content.mFontMedium, TextAnchor.UpperCenter, 20, 150, (int)mRect.width - 40, 70, Content.mColorText, string.Empty);

		mCoinsIcon = new GuiImage(Content.mTextureMainMenu, 26);
		mCoinsIcon.SetPosition(mRect, -30, 240, EAlign.Up);
		mCoins = new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, 80, 40, Content.mColorCoins, string.Empty);
		mCoins.SetPosition(mCoinsIcon, 8, 0, EAlign.Left);

		mButtonOk.SetPosition(mRect, 20, -24, EAlign.LeftDown);
		mButtonOk.AddIcon(Content.mTextureMainMenu, 57, 0, -6, EAlign.Center);
	}

	public void Show(Task task)
	{
		mTask = task;

		mTitle.SetText(task.GetText());
		mCoins.SetText("+" + task.mCoins);

		Gui.ShowPopup(this);
	}

	public override void Render()
	{
		if (Gui.mInput == this) Input(GuiInput.mPosition);

		// The zoom goes into GUI.matrix; the copy is put back at the end.
		Matrix4x4 matrix = GUI.matrix;

		Zoom();

		GUI.BeginGroup(mRect);
		mPopup.Render();
		mCongratulations.Render();
		mIcon.Render();
		mTitle.Render();
		mCoinsIcon.Render();
		mCoins.Render();
		mButtonOk.Render();
		GUI.EndGroup();

		GUI.matrix = matrix;
	}

	public override void Input(Vector2 input)
	{
		if (mWindowState != EWindowState.Normal) return;

		input.x -= mRect.x;
		input.y -= mRect.y;

		mButtonOk.Input(input);
	}

	public override void Show()
	{
		base.Show();
		Sound.mPopup.Play();
	}

	public override void SetHided()
	{
		base.SetHided();
		Gui.HidePopupInfo();
	}
}
