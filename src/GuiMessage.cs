/*
 * The shared message pop-up. SetText asks a question with OK and Cancel, SetInfo tells something
 * with OK alone. The callers wire the buttons and close it with Gui.HideMessage; the pop-up zooms
 * in and out around the screen centre like the other pop-ups.
 */
using UnityEngine;

public class GuiMessage : GuiZoomWindow
{
	private GuiPopup mPopup;
	private GuiText mText;
	private bool mCancel;

	public GuiButton mButtonOk;
	public GuiButton mButtonCancel;

	public GuiMessage()
	{
		SetPosition(400, 240, EAlign.Center);

		mPopup = new GuiPopup(EPopup.Full, Content.mTextureMainMenu, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, mRect.width, mRect.height);

		mText = new GuiText(Content.mFontMedium, TextAnchor.MiddleCenter, 20, 20, (int)mRect.width - 40, 120, Content.mColorText, string.Empty);

		mButtonOk = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonOk.AddIcon(Content.mTextureMainMenu, 41, 0, -6, EAlign.Center);

		mButtonCancel = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonCancel.SetPosition(mRect, -20, -24, EAlign.RightDown);
		mButtonCancel.AddIcon(Content.mTextureMainMenu, 101, 0, -6, EAlign.Center);
	}

	public void SetText(string text)
	{
		mText.SetText(text);
		mCancel = true;
		mButtonOk.SetPosition(mRect, 20, -24, EAlign.LeftDown);
	}

	public void SetInfo(string text)
	{
		mText.SetText(text);
		mCancel = false;
		mButtonOk.SetPosition(mRect, 0, -24, EAlign.Down);
	}

	public override void Render()
	{
		if (Gui.mInput == this) Input(GuiInput.mPosition);

		Matrix4x4 matrix = GUI.matrix;

		Zoom();

		GUI.BeginGroup(mRect);
		mPopup.Render();
		mText.Render();
		mButtonOk.Render();
		if (mCancel) mButtonCancel.Render();
		GUI.EndGroup();

		GUI.matrix = matrix;
	}

	public override void Input(Vector2 input)
	{
		if (mWindowState != EWindowState.Normal) return;

		input.x -= mRect.x;
		input.y -= mRect.y;

		mButtonOk.Input(input);
		if (mCancel) mButtonCancel.Input(input);
	}

	public override void Show()
	{
		base.Show();
		Sound.mPopup.Play();
	}
}
