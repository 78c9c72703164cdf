/*
 * The statistics screen under the top bar, with Back in a bar at the bottom: the highscore, then
 * one row per Statistics figure in EAchievement order. The figures are read when the screen opens;
 * the playing time is refreshed each second while it is shown.
 */
using UnityEngine;

public class GuiStatistics : GuiWindow
{
	private GuiImage mBackground;
	private GuiImage mBar;
	private GuiButton mButtonBack;
	private GuiText[] mNames = new GuiText[15];
	private GuiText[] mValues = new GuiText[15];

	public GuiStatistics()
	{
		SetPosition(0, Gui.mMainHeight, Gui.mWidth, Gui.mHeight - Gui.mMainHeight);

		mBackground = new GuiImage(Content.mTextureMainMenu, 17, 0f, 0f);
		mBackground.SetSize(Gui.mWidth, (int)mRect.height);

		mBar = new GuiImage(Content.mTextureMainMenu, 37);
		mBar.SetSize(Gui.mWidth, Gui.mBackHeight);
		mBar.SetPosition(mRect, 0, 0, EAlign.LeftDown);

		mButtonBack = new GuiButton(Content.mTextureMainMenu, 16, 75);
		mButtonBack.SetPosition(mRect, 0, 0, EAlign.LeftDown);
		mButtonBack.AddIcon(Content.mTextureMainMenu, 42, 0, 0, EAlign.Center);
		mButtonBack.onClick += onClickBack;

		// StatsHighscore and the Stats keys after it follow the rows.
		int height = ((int)mRect.height - Gui.mBackHeight - 16) / mNames.Length;
		for (int n = 0; n < mNames.Length; ++n)
		{
			mNames[n] = new GuiText(Content.mFontSmall, TextAnchor.MiddleLeft, 60, 8 + n * height, 480, height, Content.mColorText, Localization.Get(ETranslate.StatsHighscore + n));
			mValues[n] = new GuiText(Content.mFontSmall, TextAnchor.MiddleRight, Gui.mWidth - 260, 8 + n * height, 200, height, Content.mColorCash, string.Empty);
		}
	}

	public override void Show()
	{
		base.Show();
		SetShowed();
		Gui.ShowWindow(this);

		int[] values = {
			Highscore.mCount, Statistics.mTasks, Statistics.mServices, Statistics.mServicesFast,
			Statistics.mServicesTractorWT25, Statistics.mServicesTractorBisonDynamic, Statistics.mCash,
			Statistics.mCoins, Statistics.mPlayerPoints, Statistics.mWorkshopPoints, Statistics.mRepaired,
			Statistics.mReplaced, Statistics.mVulcanized, Statistics.mDiagnosed };
		for (int n = 0; n < values.Length; ++n)
			mValues[n].SetText(Helper.ToCash(values[n]));
		mValues[6].SetText(Helper.ToCashSign(Statistics.mCash));
		mValues[14].SetText(Helper.ToHoursTime(Statistics.mPlayingTime));
	}

	public override void Hide()
	{
		base.Hide();
		Gui.HideWindow(this);
	}

	public override void Render()
	{
		if (Gui.mInput == this)
		{
			Input(GuiInput.mPosition);
		}
		if (Statistics.mPlayingTimeRefresh == Gui.mTime)
		{
			mValues[14].SetText(Helper.ToHoursTime(Statistics.mPlayingTime));
		}

		Gui.Render();
		GUI.BeginGroup(mRect);
		mBackground.Render();
		for (int n = 0; n < mNames.Length; ++n)
		{
			mNames[n].Render();
			mValues[n].Render();
		}
		mBar.Render();
		mButtonBack.Render();
		GUI.EndGroup();
	}

	public override void Input(Vector2 input)
	{
		input.x -= mRect.x;
		input.y -= mRect.y;
		mButtonBack.Input(input);
	}

	private void onClickBack(GuiButton sender, object tag)
	{
		Hide();
		SetHided();
		Gui.mState = EGuiState.Main;
		Gui.mWindowShowed = null;
		if (Gui.mTutorial.mActive) Gui.mTutorial.SetNext("Back");
		// The tap that closed the screen must not reach the workshop behind it.
		GuiInput.Clear();
	}
}
