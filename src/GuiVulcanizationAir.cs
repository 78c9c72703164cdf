/*
 * The pressure gauge of the vulcanization, at the bottom of the screen. While it shows, air fills
 * the tyre and the needle climbs the scale; past the top the tyre is let down and filling starts
 * again. A tap on the scale stops the air: in the green field the tyre is filled and the
 * vulcanization goes on (Vulcanization.AirDone), anywhere else it is let down to fill again.
 */
using UnityEngine;

public class GuiVulcanizationAir : GuiWindow
{
	private GuiPopup mPopup;
	private GuiImage mScale;
	private GuiImage mField;
	private GuiImage mNeedle;
	private float mPressure;

	// The scale's length, the green field as parts of it, and the part filled in a second.
	private int mLength = 240;
	private float mFieldFrom = 0.6f;
	private float mFieldTo = 0.8f;
	private float mSpeed = 0.4f;

	public GuiVulcanizationAir()
	{
		SetPosition(0, -20, mLength + 40, 100, EAlign.Down);

		mPopup = new GuiPopup(EPopup.Full, Content.mTextureMainMenu, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, mRect.width, mRect.height);

		mScale = new GuiImage(Content.mTextureMainMenu, 93);
		mScale.SetSize(mLength, 32);
		mScale.SetPosition(mRect, 0, 0, EAlign.Center);

		mField = new GuiImage(Content.mTextureMainMenu, 98);
		mField.SetSize((int)(mLength * (mFieldTo - mFieldFrom)), 32);
		mField.SetPosition(mScale.GetX() + (int)(mLength * mFieldFrom), mScale.GetY());
		mField.SetColor(Content.mColorUnitGreen);

		mNeedle = new GuiImage(Content.mTextureMainMenu, 96);
	}

	public override void Input(Vector2 input)
	{
		if (mWindowState != EWindowState.Normal) return;

		if (!Sound.mVulcanizationAir.isPlaying)
		{
			Sound.mVulcanizationAir.Play();
		}
		mPressure += Gui.mDeltaTime * mSpeed;
		if (mPressure > 1)
		{
			mPressure = 0;
		}

		input.x -= mRect.x;
		input.y -= mRect.y;
		if (!mScale.Contains(input)) return;

		GuiInput.mOver = this;
		if (!GuiInput.mDown) return;

		if (mPressure >= mFieldFrom && mPressure <= mFieldTo)
		{
			HideSilent();
			Player.mVulcanization.AirDone();
		}
		else
		{
			mPressure = 0;
		}
	}

	public override void Render()
	{
		// No slide: a silent show or hide takes effect at once; each show starts with no air.
		switch (mWindowState)
		{
			case EWindowState.Disabled: return;
			case EWindowState.Show: mPressure = 0; SetShowed(); break;
			case EWindowState.Hide: SetHided(); return;
		}

		mNeedle.SetPosition(mScale.GetX() + (int)(mLength * mPressure), mScale.GetY() + mScale.GetHeight() / 2, EAlign.Center);

		GUI.BeginGroup(mRect);
		mPopup.Render();
		mScale.Render();
		mField.Render();
		mNeedle.Render();
		GUI.EndGroup();
	}
}
