/*
 * Shows a popup for a unit: the unit's part icon on a panel tinted by the unit's status, an info
 * text, and OK and Cancel buttons that are public for the caller to wire up. Set must run before
 * Render or Input, since both read mUnit and its status. Opening and closing are animated by
 * scaling the GUI matrix around Gui.mCenter. Show starts the scale at 0.01 and Hide starts it at
 * 1, and Showing or Hiding moves it each frame until the window state settles. OK is drawn and
 * receives input only for Unknown or Green status.
 */
using UnityEngine;

public class GuiAttachedFirst:GuiWindow
{
	private GuiPopup mPopup;
	
	// image
	private GuiImage mPanel;

	// icon
	private GuiImage mIcon;

	// info
	private GuiText mInfo;

	// parent
	public Unit mUnit;
	
	// buttons
	public GuiButton mButtonOk;
	public GuiButton mButtonCancel;
	
	/// <summary>
	/// This is the animation scale, kept between 0.01 and 1.
	/// </summary>
	private float mScale = 1.0f;
	
	public GuiAttachedFirst ()
	{
		// window
		SetPosition (360, 320, EAlign.Center);
		
		mWindowState = EWindowState.Normal;
		
		// popup
		mPopup	= new GuiPopup (EPopup.Full, Content.mTextureMainMenu, new int[]{0, 1, 2, 3, 4, 5, 6, 7, 8}, mRect.width, mRect.height);

		// panel
		mPanel = new GuiImage (Content.mTextureMainMenu, 113);
		mPanel.SetPosition (mRect, 0, 20, EAlign.Up);
		
		// buttons
		mButtonOk	 	 = new GuiButton (Content.mTextureMainMenu, 31, 56);
		mButtonOk.SetPosition (mRect, 20, -24, EAlign.LeftDown);
		mButtonOk.AddIcon (Content.mTextureMainMenu, 41, 0, -6, EAlign.Center);

		mButtonCancel = new GuiButton (Content.mTextureMainMenu, 31, 56);
		mButtonCancel.SetPosition (mRect, -20, -24, EAlign.RightDown);
		mButtonCancel.AddIcon (Content.mTextureMainMenu, 101, 0, -6, EAlign.Center);

		// icon
		mIcon = new GuiImage ();
		
		// info
		mInfo 		= new GuiText (Content.mFontSmall, TextAnchor.UpperCenter, 0, 0, (int)mRect.width-32, 60, Content.mColorText, string.Empty);
		mInfo.SetPosition (16, mPanel.GetDown()+8);
		mInfo.SetText (Localization.Get(ETranslate.CarUnitAttachedFirst));
	}

	public void Set (Unit unit)
	{
		// init vars
		mUnit					= unit;
		
		// The icon index comes through mUnit.mService.mData.mPart, so that whole chain must be
		// set.
		mIcon.SetData		(Content.mTextureParts, mUnit.mService.mData.mPart.mIcon, 0, 0);
		mIcon.SetPosition(mPanel, 0, 0, EAlign.Center);
	}

	public override void Render ()
	{
		// The window polls input itself each frame. Input ignores it while the show or hide
		// animation runs.
		Input (GuiInput.mPosition);
		
		// save matrix
		Matrix4x4 lMatrix = GUI.matrix;
		
		switch(mWindowState)
		{
		case EWindowState.Hide:
			Hiding();
			break;

		case EWindowState.Show:
			Showing();
			break;
		}

		GUI.BeginGroup (mRect);
		mPopup.Render ();
		
		switch(mUnit.mStatusType)
		{
		case	EUnitStatus.Unknown:
			mPanel.SetColor(Content.mColorUnitNormal);
			break;
		case	EUnitStatus.Red:
			mPanel.SetColor(Content.mColorUnitRed);
			break;

		case	EUnitStatus.Yellow:
			mPanel.SetColor(Content.mColorUnitYellow);
			break;

		case	EUnitStatus.Green:
			mPanel.SetColor(Content.mColorUnitGreen);
			break;
		}

		mPanel.Render();
		mIcon.Render();
		mInfo.Render();

		// OK is hidden for Red and Yellow status. Input uses the same test, so a hidden OK cannot
		// be clicked.
		if(mUnit.mStatusType == EUnitStatus.Unknown || mUnit.mStatusType == EUnitStatus.Green)
		{
			mButtonOk.Render();
		}

		mButtonCancel.Render ();
		
		GUI.EndGroup ();
		
		// restore matrix
		GUI.matrix = lMatrix;
	}

	public override void Input (Vector2 input)
	{
		if (mWindowState != EWindowState.Normal)
			return;
		
		// The buttons are laid out inside the mRect group, so the position is made group-local
		// here.
		input.x -= mRect.x;
		input.y -= mRect.y;

		if(mUnit.mStatusType == EUnitStatus.Unknown || mUnit.mStatusType == EUnitStatus.Green)
		{
			mButtonOk.Input (input);
		}

		mButtonCancel.Input (input);
	}

	public void Showing ()
	{
		// Growing 5 per second takes the scale from 0.01 to 1 in about 0.2 s, roughly 12 frames at
		// 60 fps.
		mScale+=Gui.mDeltaTime*5;

		if (mScale >= 1)
		{
			SetShowed ();
			mScale = 1;
		}
		
		GUIUtility.ScaleAroundPivot (new Vector2 (mScale, mScale), Gui.mCenter);
	}

	public void Hiding ()
	{
		mScale-=Gui.mDeltaTime*5;
		
		// The scale bottoms out at 0.01, not 0.
		if (mScale <= 0.01f)
		{
			SetHided ();
			mScale = 0.01f;
		}
		
		GUIUtility.ScaleAroundPivot (new Vector2 (mScale, mScale), Gui.mCenter);
	}
	
	public override void Show ()
	{
		base.Show ();
		mScale = 0.01f;
	}

	public override void Hide ()
	{
		base.Hide ();
		mScale = 1.0f;
	}
}
