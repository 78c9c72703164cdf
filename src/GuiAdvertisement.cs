/*
 * Shows a panel that fills the host window and offers to turn advertising off. On iPhone it also
 * offers a way to restore purchases. The off button opens the shared message box. Confirming it
 * leaves the options screen and starts the "AdMobOff" purchase. The restore button calls
 * Payment.Restore. The message box's OK and Cancel handlers are attached only while it is shown
 * and removed when it hides, so the shared buttons keep no handlers from this panel between uses.
 */
using UnityEngine;

public class GuiAdvertisement:GuiWindow
{
	// background
	private GuiImage mBackground;
	
	// off
	private GuiText mTextOff;
	private GuiText mTextRestore;
	
	// buttons
	private GuiButton mButtonOff;
	private GuiButton mButtonRestore;
	
	public GuiAdvertisement (GuiWindow window)
	{
		SetPosition (0, 0, (int)window.mRect.width, (int)window.mRect.height);

		// background
		mBackground	= new GuiImage(Content.mTextureMainMenu, 17, 0f, 0f);
		mBackground.SetSize (Gui.mWidth, Gui.mHeight-Gui.mMainHeight);
		
		// off
		mButtonOff	= new GuiButton (Content.mTextureMainMenu, 31, 56);
		// On iPhone the off button is lifted 50 pixels so that it and the restore button, placed
		// 50 below centre, form a centred pair. Elsewhere it sits alone at the centre.
		mButtonOff.SetPosition (mRect, -100, Application.platform == RuntimePlatform.IPhonePlayer ? -50 : 0, EAlign.Center);
		mButtonOff.AddIcon (Content.mTextureMainMenu, 101, 0, -6, EAlign.Center);
		mButtonOff.onClick += onClickOff;
		
		mTextOff	= new GuiText (Content.mFontMedium, TextAnchor.MiddleLeft, 300, 50, Content.mColorText, Localization.Get(ETranslate.AdvertisementOffInfo));
		mTextOff.SetPosition (mButtonOff, 20, -4, EAlign.Left);
		
		// restore
		mButtonRestore = new GuiButton (Content.mTextureMainMenu, 31, 56);
		mButtonRestore.SetPosition (mRect, -100, 50, EAlign.Center);
		mButtonRestore.AddIcon (Content.mTextureMainMenu, 132, 0, -6, EAlign.Center);
		mButtonRestore.onClick += onClickRestore;
		
		mTextRestore = new GuiText (Content.mFontMedium, TextAnchor.MiddleLeft, 300, 50, Content.mColorText, Localization.Get(ETranslate.AdvertisementRestore));
		mTextRestore.SetPosition (mButtonRestore, 20, -4, EAlign.Left);
	}

	public override void Render ()
	{
		Gui.Render();

		GUI.BeginGroup (mRect);
		mBackground.Render();
		
		mButtonOff.Render();
		mTextOff.Render();
		
		// The restore controls are drawn only on iPhone, matching the layout chosen in the
		// constructor.
		if ( Application.platform == RuntimePlatform.IPhonePlayer )
		{
			mButtonRestore.Render();
			mTextRestore.Render();
		}
		GUI.EndGroup ();
	}

	public override void Input (Vector2 input)
	{
		mButtonOff.Input(input);
		
		// Input reaches the restore button only on iPhone, so the undrawn button on other
		// platforms can never be clicked.
		if ( Application.platform == RuntimePlatform.IPhonePlayer )
		{
			mButtonRestore.Input(input);
		}
	}
	
	private void onClickOff (GuiItem sender, object tag)
	{
		MessageShow();
	}

	private void onClickRestore (GuiItem sender, object tag)
	{
		Payment.Restore();
	}

	private void onClickMessageOk(GuiButton button, object tag)
	{
		// The handlers are detached before leaving the screen and starting the purchase.
		MessageHide();

		Gui.mOptions.Back();

		Payment.Buy("AdMobOff");
	}
	
	private void onClickMessageCancel(GuiButton button, object tag)
	{
		MessageHide();
	}

	private void MessageShow()
	{
		Gui.mMessage.SetText(Localization.Get(ETranslate.AdvertisementOff));
		
		// These subscriptions pair with the removals in MessageHide. Every path out of the message
		// goes through MessageHide.
		Gui.mMessage.mButtonOk.onClick += onClickMessageOk;
		Gui.mMessage.mButtonCancel.onClick += onClickMessageCancel;
		Gui.ShowMessage();
	}
	
	private void MessageHide()
	{
		Gui.mMessage.mButtonOk.onClick -= onClickMessageOk;
		Gui.mMessage.mButtonCancel.onClick -= onClickMessageCancel;
		Gui.HideMessage();
	}
}
