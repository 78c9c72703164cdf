/*
 * The shared "spend coins?" pop-up. The caller sets the price (Set, or SetCareer for a career's
 * faster finish) and the question, hooks its handlers and shows it with Gui.ShowPopup. OK with
 * enough coins raises onCoins, and the caller charges and closes it; every close raises onHide.
 * With too few coins it says so, and OK opens the coin shop. onDone tells that the career job it
 * asks about has finished by itself while it was open.
 */
using UnityEngine;

public class GuiCoins : GuiZoomWindow
{
	private GuiPopup mPopup;
	private GuiText mText;
	private GuiButton mButtonOk;
	private GuiButton mButtonCancel;
	private bool mNotEnough;

	public int mCount;
	public int mIndex;
	public Career mCareer;
	public event EventItem onCoins;
	public event EventItem onHide;
	public event EventItem onDone;

	public GuiCoins()
	{
		SetPosition(400, 240, EAlign.Center);

		mPopup = new GuiPopup(EPopup.Full, Content.mTextureMainMenu, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, mRect.width, mRect.height);

		mText = new GuiText(Content.mFontMedium, TextAnchor.MiddleCenter, 20, 20, (int)mRect.width - 40, 120, Content.mColorText, string.Empty);

		mButtonOk = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonOk.SetPosition(mRect, 20, -24, EAlign.LeftDown);
		mButtonOk.AddIcon(Content.mTextureMainMenu, 41, 0, -6, EAlign.Center);
		mButtonOk.onClick += onClickOk;

		mButtonCancel = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonCancel.SetPosition(mRect, -20, -24, EAlign.RightDown);
		mButtonCancel.AddIcon(Content.mTextureMainMenu, 101, 0, -6, EAlign.Center);
		mButtonCancel.onClick += onClickCancel;
	}

	public void Set(int count)
	{
		mCount = count;
		mCareer = null;
	}

	public void SetCareer(Career career)
	{
		mCareer = career;
		mCount = career.mCoinsFaster;
	}

	public void SetText(string text)
	{
		mText.SetText(text);
	}

	public override void Render()
	{
		if (Gui.mInput == this) Input(GuiInput.mPosition);

		// A training or advertisement that ends while the question is open needs no more coins.
		if (mWindowState == EWindowState.Normal && mCareer != null && Career.mTraining != mCareer && Career.mAdvertisement != mCareer && onDone != null)
			onDone();

		Matrix4x4 matrix = GUI.matrix;

		Zoom();

		GUI.BeginGroup(mRect);
		mPopup.Render();
		mText.Render();
		mButtonOk.Render();
		mButtonCancel.Render();
		GUI.EndGroup();

		GUI.matrix = matrix;
	}

	public override void Input(Vector2 input)
	{
		if (mWindowState != EWindowState.Normal) return;

		input.x -= mRect.x;
		input.y -= mRect.y;

		mButtonOk.Input(input);
		mButtonCancel.Input(input);
	}

	void onClickOk(GuiButton button, object tag)
	{
		if (mNotEnough)
		{
			Gui.HidePopup(this);
			Gui.ShowWorkshopCoins();
		}
		else if (onCoins != null)
		{
			onCoins();
		}
	}

	void onClickCancel(GuiButton button, object tag)
	{
		Gui.HidePopup(this);
	}

	public override void Show()
	{
		base.Show();
		// The price is checked when the question opens.
		mNotEnough = Player.mCoins < mCount;
		if (mNotEnough) mText.SetText(Localization.Get(ETranslate.CoinsNotEnought));
		Sound.mPopup.Play();
	}

	public override void Hide()
	{
		base.Hide();
		// The callers' handlers unhook themselves and hide it again, which raises nothing more.
		if (onHide != null) onHide();
	}
}
