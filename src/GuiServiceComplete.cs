/*
 * The summary of a finished service. Set works out what the customer pays: the service, the
 * parts put in from the player's stock, a time bonus while the service time lasts and the
 * expanded workshop's bonus, and keeps the sum in the service's mCashSummary. OK pays it through
 * the Tractor, which ends the service.
 */
using UnityEngine;

public class GuiServiceComplete : GuiZoomWindow
{
	private GuiPopup mPopup;
	private GuiText mTitle;
	private GuiText[] mLabels = new GuiText[6];
	private GuiText[] mValues = new GuiText[6];

	public GuiButton mButtonOk;

	// time bonus and Building2's "15% higher income", in percent of the service
	public static int mBonusTime = 20;
	public static int mBonusWorkshop = 15;

	public GuiServiceComplete()
	{
		SetPosition(400, 320, EAlign.Center);

		mPopup = new GuiPopup(EPopup.Full, Content.mTextureMainMenu, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, mRect.width, mRect.height);

		mTitle = new GuiText(Content.mFontMedium, TextAnchor.MiddleCenter, 0, 16, (int)mRect.width, 30, Content.mColorText, Localization.Get(ETranslate.Congratulations));

		Color[] colors = { Content.mColorCash, Content.mColorParts, Content.mColorBonus, Content.mColorBonus, Content.mColorBonus, Content.mColorCash };
		for (int n = 0; n < mLabels.Length; n++)
		{
			mLabels[n] = new GuiText(Content.mFontSmall, TextAnchor.MiddleLeft, 40, 54 + n * 28, 200, 28, Content.mColorText, Localization.Get(ETranslate.ServiceCash + n));
			mValues[n] = new GuiText(Content.mFontSmall, TextAnchor.MiddleRight, 200, 54 + n * 28, 160, 28, colors[n], string.Empty);
		}

		mButtonOk = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonOk.SetPosition(mRect, 0, -24, EAlign.Down);
		mButtonOk.AddIcon(Content.mTextureMainMenu, 41, 0, -6, EAlign.Center);
		mButtonOk.onClick += onClickOk;
	}

	/// <summary>
	/// The amounts for a finished service whose parts from stock are worth parts.
	/// </summary>
	public void Set(Service service, int parts)
	{
		int time = service.mTime > 0 ? service.mCash * mBonusTime / 100 : 0;
		int workshop = Player.mWorkshopSet == 2 ? service.mCash * mBonusWorkshop / 100 : 0;
		service.mCashSummary = service.mCash + parts + time + workshop;

		mValues[0].SetText(Helper.ToCashSign(service.mCash));
		mValues[1].SetText(Helper.ToCashSign(parts));
		mValues[3].SetText(Helper.ToCashSign(time));
		mValues[4].SetText(Helper.ToCashSign(workshop));
		mValues[5].SetText(Helper.ToCashSign(service.mCashSummary));
	}

	public override void Render()
	{
		if (Gui.mInput == this) Input(GuiInput.mPosition);

		Matrix4x4 matrix = GUI.matrix;

		Zoom();

		GUI.BeginGroup(mRect);
		mPopup.Render();
		mTitle.Render();
		for (int n = 0; n < mLabels.Length; n++)
		{
			mLabels[n].Render();
			mValues[n].Render();
		}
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

	void onClickOk(GuiButton button, object tag)
	{
		Gui.HidePopup(this);
		Player.mTractor.ServiceComplete();
	}

	public override void Show()
	{
		base.Show();
		Sound.mServiceComplete.Play();
	}
}
