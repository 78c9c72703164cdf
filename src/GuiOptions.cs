/*
 * The options screen under the top bar, with Back in a bar at the bottom. The main page picks a
 * page: music and sound volume, parameters (graphics quality, faster rotation and zooming,
 * automatic zoom, tap twice to reset), credits and advertisement; achievements and highscore open
 * the platform's own screens. Back returns from a page to the main page and from there to the
 * main screen. The settings are kept in Player and saved with it.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuiOptions : GuiWindow
{
	private EGuiOptionsState mState = EGuiOptionsState.Main;
	private List<GuiItem>[] mPages = new List<GuiItem>[7];
	private GuiCheck[] mQuality = new GuiCheck[4];

	private GuiImage mBackground;
	private GuiImage mBar;
	private GuiButton mButtonBack;
	private GuiAdvertisement mAdvertisement;

	public GuiOptions()
	{
		SetPosition(0, Gui.mMainHeight, Gui.mWidth, Gui.mHeight - Gui.mMainHeight);
		for (int n = 0; n < mPages.Length; ++n)
			mPages[n] = new List<GuiItem>();

		mBackground = new GuiImage(Content.mTextureMainMenu, 17, 0f, 0f);
		mBackground.SetSize(Gui.mWidth, (int)mRect.height);

		mBar = new GuiImage(Content.mTextureMainMenu, 37);
		mBar.SetSize(Gui.mWidth, Gui.mBackHeight);
		mBar.SetPosition(mRect, 0, 0, EAlign.LeftDown);

		mButtonBack = new GuiButton(Content.mTextureMainMenu, 16, 75);
		mButtonBack.SetPosition(mRect, 0, 0, EAlign.LeftDown);
		mButtonBack.AddIcon(Content.mTextureMainMenu, 42, 0, 0, EAlign.Center);
		mButtonBack.onClick += onClickBack;

		// main: one button a page, in the order of the states
		int[] icons = { 114, 38, 118, 137, 139, 117 };
		for (int n = 0; n < icons.Length; ++n)
		{
			GuiButton button = new GuiButton(Content.mTextureMainMenu, 31, 56);
			button.SetPosition(mRect, (int)((n - 2.5f) * 118), -Gui.mBackHeight / 2, EAlign.Center);
			button.AddIcon(Content.mTextureMainMenu, icons[n], 0, -6, EAlign.Center);
			button.mTag = (EGuiOptionsState)(n + 1);
			button.onClick += onClickPage;
			mPages[(int)EGuiOptionsState.Main].Add(button);
		}

		// music
		GuiSlider slider = new GuiSlider(300, Player.mMusic);
		slider.onChanged += onChangedMusic;
		AddRow(EGuiOptionsState.Music, 1, ETranslate.Music, slider);
		slider = new GuiSlider(300, Player.mSound);
		slider.onChanged += onChangedSound;
		AddRow(EGuiOptionsState.Music, 2, ETranslate.Sound, slider);

		// parameters: the four quality levels under their title
		AddRow(EGuiOptionsState.Parameters, 0, ETranslate.GraphicsQuality, null);
		for (int n = 0; n < mQuality.Length; ++n)
		{
			mQuality[n] = new GuiCheck(n == Player.mQuality);
			mQuality[n].SetPosition(60 + n * 180, 75);
			mQuality[n].mTag = n;
			mQuality[n].onChecked += onCheckedQuality;
			mPages[(int)EGuiOptionsState.Parameters].Add(mQuality[n]);
			GuiText text = new GuiText(Content.mFontSmall, TextAnchor.MiddleLeft, 130, 40, Content.mColorText, Localization.Get(ETranslate.GraphicsQualityFastest + n));
			text.SetPosition(mQuality[n], 8, 0, EAlign.Left);
			mPages[(int)EGuiOptionsState.Parameters].Add(text);
		}
		slider = new GuiSlider(300, (int)(100 * Player.mFasterRotation + 0.5f));
		slider.onChanged += onChangedRotation;
		AddRow(EGuiOptionsState.Parameters, 2, ETranslate.RotationFaster, slider);
		slider = new GuiSlider(300, (int)(100 * Player.mFasterZoom + 0.5f));
		slider.onChanged += onChangedZoom;
		AddRow(EGuiOptionsState.Parameters, 3, ETranslate.ZoomFaster, slider);
		GuiCheck check = new GuiCheck(Player.mAutomaticZoom);
		check.onChecked += onCheckedAutomaticZoom;
		AddRow(EGuiOptionsState.Parameters, 4, ETranslate.AutomaticZoom, check);
		check = new GuiCheck(Player.mResetPosition);
		check.onChecked += onCheckedResetPosition;
		AddRow(EGuiOptionsState.Parameters, 5, ETranslate.DoubleTapResetPosition, check);

		// credits
		GuiText credits = new GuiText(Content.mFontSmall, TextAnchor.MiddleCenter, 0, 0, Gui.mWidth, (int)mRect.height - Gui.mBackHeight, Content.mColorText, Localization.Get(ETranslate.Credits));
		mPages[(int)EGuiOptionsState.Credits].Add(credits);

		// advertisement: it draws the main layer itself, then its page in the same place as the others
		mAdvertisement = new GuiAdvertisement(this);
		mAdvertisement.mRect.y = mRect.y;
	}

	/// <summary>
	/// A label in the given row of a page, with the control beside it.
	/// </summary>
	private void AddRow(EGuiOptionsState page, int row, ETranslate text, GuiItem control)
	{
		GuiText label = new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, 360, 50, Content.mColorText, Localization.Get(text));
		label.SetPosition(60, 20 + row * 55);
		mPages[(int)page].Add(label);
		if (control == null) return;
		control.SetPosition(label, 20, 0, EAlign.Left);
		mPages[(int)page].Add(control);
	}

	/// <summary>
	/// Returns from a sub-page to the options' main page.
	/// </summary>
	public void Back()
	{
		mState = EGuiOptionsState.Main;
	}

	public override void Show()
	{
		base.Show();
		SetShowed();
		Gui.ShowWindow(this);
		Back();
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

		if (mState == EGuiOptionsState.Advertisement)
		{
			mAdvertisement.Render();
		}
		else
		{
			Gui.Render();
			GUI.BeginGroup(mRect);
			mBackground.Render();
			foreach (GuiItem item in mPages[(int)mState])
				item.Render();
			GUI.EndGroup();
		}

		GUI.BeginGroup(mRect);
		mBar.Render();
		mButtonBack.Render();
		GUI.EndGroup();
	}

	public override void Input(Vector2 input)
	{
		input.x -= mRect.x;
		input.y -= mRect.y;

		if (mState == EGuiOptionsState.Advertisement)
		{
			mAdvertisement.Input(input);
		}
		else
		{
			foreach (GuiItem item in mPages[(int)mState])
				item.Input(input);
		}
		mButtonBack.Input(input);
	}

	private void onClickBack(GuiButton sender, object tag)
	{
		if (mState != EGuiOptionsState.Main)
		{
			Back();
			return;
		}
		Hide();
		SetHided();
		Gui.mState = EGuiState.Main;
		Gui.mWindowShowed = null;
		// The tap that closed the screen must not reach the workshop behind it.
		GuiInput.Clear();
	}

	private void onClickPage(GuiButton sender, object tag)
	{
		switch ((EGuiOptionsState)tag)
		{
			case EGuiOptionsState.Achievements: GameCenter.ShowAchievements(); break;
			case EGuiOptionsState.Highscore: GameCenter.ShowLeaderboard(); break;
			default: mState = (EGuiOptionsState)tag; break;
		}
	}

	private void onChangedMusic(GuiItem sender, int value)
	{
		Player.mMusic = value;
		Camera.main.audio.volume = value * 0.01f;
	}

	private void onChangedSound(GuiItem sender, int value)
	{
		Player.SetSound(value);
	}

	private void onChangedRotation(GuiItem sender, int value)
	{
		Player.mFasterRotation = value * 0.01f;
	}

	private void onChangedZoom(GuiItem sender, int value)
	{
		Player.mFasterZoom = value * 0.01f;
	}

	private void onCheckedQuality(GuiItem sender, bool value)
	{
		// One level is always checked: the one tapped last.
		Player.SetQuality((int)sender.mTag);
		foreach (GuiCheck check in mQuality)
			check.mChecked = check == sender;
	}

	private void onCheckedAutomaticZoom(GuiItem sender, bool value)
	{
		Player.mAutomaticZoom = value;
	}

	private void onCheckedResetPosition(GuiItem sender, bool value)
	{
		Player.mResetPosition = value;
	}
}
