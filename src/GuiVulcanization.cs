/*
 * The vulcanization overlay at the left edge: the icon of the current step (tyre off, tyre on,
 * air, balancing) with its progress, and the automatic vulcanization, which finishes the wheel at
 * once for coins through the shared Gui.mCoins question. Shown and hidden silently, so the wheel
 * behind it keeps its touches.
 */
using UnityEngine;

public class GuiVulcanization : GuiWindow
{
	private GuiPopup mPopup;
	private GuiImage mIcon;
	private GuiText mInfo;
	private GuiButton mButtonCoins;
	private bool mIconShowed;

	public GuiVulcanization()
	{
		SetPosition(0, 20, 98, 220, EAlign.Left);

		mPopup = new GuiPopup(EPopup.Vertical, Content.mTextureMainMenu, new int[] { 91, 89, 90 }, mRect.width, mRect.height);

		mIcon = new GuiImage(Content.mTextureMainMenu, 131);
		mIcon.SetPosition(mRect, 0, 24, EAlign.Up);

		mInfo = new GuiText(Content.mFontMedium, TextAnchor.MiddleCenter, (int)mRect.width, 40, Content.mColorText, string.Empty);
		mInfo.SetPosition(mRect, 0, 84, EAlign.Up);

		mButtonCoins = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonCoins.SetPosition(mRect, 0, -20, EAlign.Down);
		mButtonCoins.AddIcon(Content.mTextureMainMenu, 69, 0, -6, EAlign.Center);
		mButtonCoins.onClick += onClickCoins;
	}

	public void SetInfo(string info)
	{
		mInfo.SetText(info);
	}

	public void ShowIcon(int frame)
	{
		mIcon.SetImage(Content.mTextureMainMenu, frame);
		mIconShowed = true;
	}

	public void HideIcon()
	{
		mIconShowed = false;
	}

	public override void Input(Vector2 input)
	{
		if (mWindowState != EWindowState.Normal) return;

		input.x -= mRect.x;
		input.y -= mRect.y;

		mButtonCoins.Input(input);
	}

	public override void Render()
	{
		// No slide: a silent show or hide takes effect at once.
		switch (mWindowState)
		{
			case EWindowState.Disabled: return;
			case EWindowState.Show: SetShowed(); break;
			case EWindowState.Hide: SetHided(); return;
		}

		GUI.BeginGroup(mRect);
		mPopup.Render();
		if (mIconShowed) mIcon.Render();
		mInfo.Render();
		mButtonCoins.Render();
		GUI.EndGroup();
	}

	void onClickCoins(GuiButton button, object tag)
	{
		Gui.mCoins.Set(Player.mCoinsVulcanization);
		Gui.mCoins.SetText(Localization.Get(ETranslate.CoinsVulcanization, Player.mCoinsVulcanization));
		Gui.mCoins.onCoins += onCoins;
		Gui.mCoins.onHide += onCoinsHide;
		Gui.ShowPopup(Gui.mCoins);
	}

	void onCoins()
	{
		CoinsHide();
		Player.SetCoins(-Gui.mCoins.mCount);
		// The tutorial's vulcanization branch, at any of its steps, is done with the wheel too.
		foreach (string key in new string[] { "TireIn", "Air", "AirDone", "Balanced" })
			Gui.mTutorial.SetNext(key);
		Player.mVulcanization.Done();
	}

	void onCoinsHide()
	{
		CoinsHide();
	}

	void CoinsHide()
	{
		Gui.mCoins.onCoins -= onCoins;
		Gui.mCoins.onHide -= onCoinsHide;
		Gui.HidePopup(Gui.mCoins);
	}
}
