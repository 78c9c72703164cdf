/*
 * The top bar of the main screen: cash, player level, workshop level (each level with its
 * progress) and coins over a panel button that opens the statistics. The constructor reads the
 * player's values; the Set methods refresh them when they change.
 */
using UnityEngine;

public class GuiMain : GuiWindow
{
	public GuiButton mButton;

	private GuiImage mCashIcon;
	private GuiText mCash;
	private GuiImage mCoinsIcon;
	private GuiText mCoins;
	private GuiLevelBar mPlayer;
	private GuiLevelBar mWorkshop;

	public GuiMain()
	{
		SetPosition(0, 0, Gui.mWidth, Gui.mMainHeight);
		int middle = Gui.mMainHeight / 2;
		// The bar is split into four equal columns: cash, player level, workshop level and coins,
		// each group starting 16 px into its column; for a width of 1024 the quarter is 256, so
		// the groups start at 16, 272, 528 and 784.
		int quarter = Gui.mWidth / 4;

		// Sized to the whole bar, so a tap anywhere on it opens the statistics.
		mButton = new GuiButton(Content.mTextureMainMenu, 27, 27);
		mButton.mRect.width = Gui.mWidth;
		mButton.mRect.height = Gui.mMainHeight;
		mButton.onClick += onClickMain;

		mCashIcon = new GuiImage(Content.mTextureMainMenu, 24);
		mCashIcon.SetPosition(16, middle, EAlign.Left);
		mCash = new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, quarter - 60, 40, Content.mColorCash, string.Empty);
		// Left alignment puts the text's left edge 8 px right of the icon, centred on the icon
		// vertically.
		mCash.SetPosition(mCashIcon, 8, 0, EAlign.Left);

		mPlayer = new GuiLevelBar(23, quarter + 16, middle);
		mWorkshop = new GuiLevelBar(25, quarter * 2 + 16, middle);

		mCoinsIcon = new GuiImage(Content.mTextureMainMenu, 26);
		mCoinsIcon.SetPosition(quarter * 3 + 16, middle, EAlign.Left);
		mCoins = new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, quarter - 60, 40, Content.mColorCoins, string.Empty);
		mCoins.SetPosition(mCoinsIcon, 8, 0, EAlign.Left);

		// The values are read once here; later changes show only when the matching Set method is
		// called.
		SetCash();
		SetCoins();
		SetPlayerLevel();
		SetWorkshopLevel();
	}

	public void SetCash()
	{
		mCash.SetText(Helper.ToCashSign(Player.mCash));
	}

	public void SetCoins()
	{
		mCoins.SetText(Helper.ToCash(Player.mCoins));
	}

	public void SetPlayerLevel()
	{
		mPlayer.Set(Player.mLevel, Player.mLevelProgress, Player.mLevelNext);
	}

	public void SetWorkshopLevel()
	{
		mWorkshop.Set(Player.mWorkshopLevel, Player.mWorkshopProgress, Player.mWorkshopNext);
	}

	public override void Input(Vector2 input)
	{
		// Only the button takes the pointer; the icons and texts drawn over it pass taps through
		// to it.
		mButton.Input(input);
	}

	public override void Render()
	{
		// Drawn first so the icons and texts appear over the button.
		mButton.Render();
		mCashIcon.Render();
		mCash.Render();
		mPlayer.Render();
		mWorkshop.Render();
		mCoinsIcon.Render();
		mCoins.Render();
	}

	private void onClickMain(GuiButton sender, object tag)
	{
		Gui.ShowStatistics();
	}

	/// <summary>
	/// A level with its icon, number, progress bar and progress text.
	/// </summary>
	private class GuiLevelBar
	{
		private GuiImage mIcon;
		private GuiText mLevel;
		private GuiImage mBar;
		private GuiImage mFill;
		private GuiText mProgress;
		/// <summary>
		/// Full bar width in pixels, also the cap for the fill and the width of the progress text.
		/// </summary>
		private int mWidth = 100;

		public GuiLevelBar(int icon, int x, int y)
		{
			mIcon = new GuiImage(Content.mTextureMainMenu, icon);
			mIcon.SetPosition(x, y, EAlign.Left);
			mLevel = new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, 40, 40, Content.mColorText, string.Empty);
			mLevel.SetPosition(mIcon, 6, 0, EAlign.Left);
			mBar = new GuiImage(Content.mTextureMainMenu, 93);
			mBar.SetSize(mWidth, 12);
			mBar.SetPosition(mLevel, 0, 0, EAlign.Left);
			mFill = new GuiImage(Content.mTextureMainMenu, 98);
			// The fill shares the bar's top-left corner, so it grows from the left.
			mFill.SetPosition(mBar.GetX(), mBar.GetY());
			mProgress = new GuiText(Content.mFontSmall, TextAnchor.UpperCenter, mWidth, 20, Content.mColorText, string.Empty);
			mProgress.SetPosition(mBar.GetX(), mBar.GetDown());
		}

		public void Set(int level, int progress, int next)
		{
			mLevel.SetText(level.ToString());
			// Multiplying before dividing keeps integer precision: progress 30 of 120 gives 100 *
			// 30 / 120 = 25 px; progress past next is capped at 100, and next of 0 or less gives
			// an empty fill instead of dividing by zero.
			mFill.SetSize(next > 0 ? Mathf.Min(mWidth, mWidth * progress / next) : 0, 12);
			mProgress.SetText(progress + "/" + next);
		}

		public void Render()
		{
			mIcon.Render();
			mLevel.Render();
			// The bar is drawn before the fill so the fill lies on top.
			mBar.Render();
			mFill.Render();
			mProgress.Render();
		}
	}
}
