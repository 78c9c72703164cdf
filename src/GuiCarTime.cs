/*
 * Shows a timer tab that slides sideways out of a service button and counts down the attached
 * service's time. SetService attaches a service and slides the tab out when time remains and no
 * tutorial is active. EndService detaches it and slides the tab back. Render refreshes the time
 * only on frames where mService.mRefresh equals Gui.mTime. The text turns red and flickers at 10
 * or less, and the tab hides at 0. SetHided sets the Disabled state, which stops all rendering.
 */
using UnityEngine;

public class GuiCarTime : GuiWindow
{
	// background
	private GuiImage mImage;
	
	// time
	private	GuiTextFlicker 	mTime;
	private	GuiImage 		mTimeIcon;
	
	// service
	private Service mService;
	
	private int mLeft;
	private int mRight;

	public GuiCarTime(GuiButton serviceButton)
	{
		// background
		mImage		= new GuiImage(Content.mTextureMainMenu, 30);
		mLeft		= serviceButton.GetX();
		// The tab rests 20 pixels short of the button's right edge when fully out.
		mRight		= serviceButton.GetRight()-20;

		SetPosition (serviceButton.GetX(), serviceButton.GetY() - 20, mImage.GetWidth(), mImage.GetHeight ());

		// time
		mTimeIcon = new GuiImage(Content.mTextureMainMenu, 21);
		mTimeIcon.SetPosition(mRect, 18, 2, EAlign.Left);

		mTime = new GuiTextFlicker(Content.mFontSmall, TextAnchor.MiddleLeft, 100, (int)mRect.height, Content.mColorText, "0:00");
		mTime.SetPosition(mTimeIcon, 4, 0, EAlign.Left);
	}

	public void SetService(Service service)
	{
		mService = service;
		mTime.SetColor(Content.mColorText);
		mTime.SetTime(mService.mTime);

		// Colour and flicker are reset so a previous service's red warning does not carry over.
		mTime.SetFlicker(false);

		if(!Gui.mTutorial.mActive && mService.mTime > 0)
			ShowSilent();
	}

	public void EndService()
	{
		mService = null;
		HideSilent();
	}
	
	public override void Render()
	{
		if (mWindowState == EWindowState.Disabled)
			return;
		
		if (mService != null && mService.mRefresh == Gui.mTime)
		{
			if (mService.mTime > 0)
			{
				mTime.SetTime(mService.mTime);
				
				// The !mFlicker check makes the red flicker switch on once when the time crosses
				// 10, not every refresh.
				if (mService.mTime <= 10 && !mTime.mFlicker)
				{
					mTime.SetColor(Color.red);
					mTime.SetFlicker (true);
				}
			}
			else if(mService.mTime == 0)
			{
				mTime.SetTime (mService.mTime);
				mTime.SetFlicker (false);
				
				HideSilent();
			}
		}

		switch (mWindowState)
		{
		case	EWindowState.Hide:
			Hiding ();
			break;

		case	EWindowState.Show:
			Showing ();
			break;
		}

		GUI.BeginGroup(mRect);
			mImage.Render();
			mTimeIcon.Render();

			if(mService != null)
			{
				mTime.Render();
			}
		GUI.EndGroup();
	}

	public void Showing ()
	{
		// At 250 px/s the tab moves about 4.2 px per frame at 60 fps. It may overshoot mRight, but
		// SetShowed snaps it back.
		mRect.x += 250*Gui.mDeltaTime;

		if (mRect.x > mRight)
		{
			SetShowed ();
		}
	}

	public void Hiding ()
	{
		mRect.x -= 250*Gui.mDeltaTime;

		if (mRect.x < mLeft)
		{
			SetHided ();
		}
	}
	
	public override void SetShowed ()
	{
		mRect.x = mRight;
		mWindowState = EWindowState.Normal;
	}

	public override void SetHided ()
	{
		mRect.x = mLeft;
		mWindowState = EWindowState.Disabled;
	}
}
