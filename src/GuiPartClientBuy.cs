/*
 * Asked when a broken part is out of stock and the player's cash is short: the customer pays for
 * the new part. OK gets it at once at no cost to the player, puts it in and marks the unit as
 * bought by the client; the summary pays only for parts from the player's stock.
 */
using UnityEngine;

public class GuiPartClientBuy : GuiZoomWindow
{
	private GuiPopup mPopup;
	private GuiImage mPanel;
	private GuiImage mIcon;
	private GuiText mText;
	private GuiButton mButtonOk;
	private GuiButton mButtonCancel;
	private Unit mUnit;

	public GuiPartClientBuy()
	{
		SetPosition(360, 320, EAlign.Center);

		mPopup = new GuiPopup(EPopup.Full, Content.mTextureMainMenu, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, mRect.width, mRect.height);

		mPanel = new GuiImage(Content.mTextureMainMenu, 113);
		mPanel.SetPosition(mRect, 0, 20, EAlign.Up);
		mPanel.SetColor(Content.mColorUnitRed);

		mIcon = new GuiImage();

		mText = new GuiText(Content.mFontSmall, TextAnchor.UpperCenter, 0, 0, (int)mRect.width - 32, 60, Content.mColorText, Localization.Get(ETranslate.PartClientBuy));
		mText.SetPosition(16, mPanel.GetDown() + 8);

		mButtonOk = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonOk.SetPosition(mRect, 20, -24, EAlign.LeftDown);
		mButtonOk.AddIcon(Content.mTextureMainMenu, 41, 0, -6, EAlign.Center);
		mButtonOk.onClick += onClickOk;

		mButtonCancel = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonCancel.SetPosition(mRect, -20, -24, EAlign.RightDown);
		mButtonCancel.AddIcon(Content.mTextureMainMenu, 101, 0, -6, EAlign.Center);
		mButtonCancel.onClick += onClickCancel;
	}

	public void Set(Unit unit)
	{
		mUnit = unit;
		mIcon.SetData(Content.mTextureParts, unit.mService.mData.mPart.mIcon, 0, 0);
		mIcon.SetPosition(mPanel, 0, 0, EAlign.Center);
	}

	public override void Render()
	{
		if (Gui.mInput == this) Input(GuiInput.mPosition);

		Matrix4x4 matrix = GUI.matrix;

		Zoom();

		GUI.BeginGroup(mRect);
		mPopup.Render();
		mPanel.Render();
		mIcon.Render();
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
		Gui.HidePopup(this);

		// a free part at once, taken for the client
		Part part = mUnit.mService.mData.mPart;
		part.Buy(1, 0, true);
		part.TakesClient();
		mUnit.mBoughtByClient = 1;
		Player.mTractor.SetReplaced(mUnit);
	}

	void onClickCancel(GuiButton button, object tag)
	{
		Gui.HidePopup(this);
	}

	public override void Show()
	{
		base.Show();
		Sound.mPopup.Play();
	}
}
