/*
 * Office screen with a training row (Career.mList 10 to 12) and an advertising row (13 to 15),
 * laid out like the equipment grid. Career.mTraining and Career.mAdvertisement switch each row's
 * mode. When null, the row's buttons take input and draw. Otherwise the row shows the running
 * item's name, count and remaining time, plus a finish-early button. That button opens the shared
 * Gui.mCoins popup. On payment it deducts coins, completes the item through Career, then
 * unsubscribes and closes the popup.
 */
using UnityEngine;

public class GuiOffice : GuiWindow
{
	GuiButton mButtonTraining1;
	GuiButton mButtonTraining2;
	GuiButton mButtonTraining3;
	GuiButton mButtonAdvertisement1;
	GuiButton mButtonAdvertisement2;
	GuiButton mButtonAdvertisement3;

	/// <summary>
	/// The remaining-time labels are centred on each row's middle button, taking its place while a
	/// job runs.
	/// </summary>
	GuiText mTrainingTime;
	GuiText mAdvertisementTime;
	
	/// <summary>
	/// The finish-early buttons sit over each row's third button, 4 pixels lower.
	/// </summary>
	GuiButton mTrainingFaster;
	GuiButton mAdvertisementFaster;

	/// <summary>
	/// Name and count labels start at the first button's x, at 36 and 60 below its y.
	/// </summary>
	GuiText mTrainingName;
	GuiText mTrainingCount;
	GuiText mAdvertisementName;
	GuiText mAdvertisementCount;

	public GuiOffice(GuiWindow window)
	{
		SetPosition(0, 0, (int)window.mRect.width, (int)window.mRect.height);

		mButtonTraining1 = Career.CreateButton(Career.mList[(int)ECareer.Training1]);
		mButtonTraining2 = Career.CreateButton(Career.mList[(int)ECareer.Training2]);
		mButtonTraining3 = Career.CreateButton(Career.mList[(int)ECareer.Training3]);
		mButtonAdvertisement1 = Career.CreateButton(Career.mList[(int)ECareer.Advertisement1]);
		mButtonAdvertisement2 = Career.CreateButton(Career.mList[(int)ECareer.Advertisement2]);
		mButtonAdvertisement3 = Career.CreateButton(Career.mList[(int)ECareer.Advertisement3]);

		int width = mButtonTraining1.GetWidth();
		int height = (int)(mButtonTraining1.GetHeight() * 0.5f) + 10;

		int backer = (int)(Gui.mBackHeight * 0.5f);

		mButtonTraining1.SetPosition(mRect, -width - 20, -height - backer, EAlign.Center);
		mButtonTraining2.SetPosition(mRect, 0, -height - backer, EAlign.Center);
		mButtonTraining3.SetPosition(mRect, width + 20, -height - backer, EAlign.Center);
		mButtonAdvertisement1.SetPosition(mRect, -width - 20, height - backer, EAlign.Center);
		mButtonAdvertisement2.SetPosition(mRect, 0, height - backer, EAlign.Center);
		mButtonAdvertisement3.SetPosition(mRect, width + 20, height - backer, EAlign.Center);

		mTrainingTime = new GuiText(Content.mFontMedium, TextAnchor.MiddleCenter, 200, 40, Content.mColorText, string.Empty);
		mTrainingTime.SetPosition(mButtonTraining2, 0, 0, EAlign.Center);

		mAdvertisementTime = new GuiText(Content.mFontMedium, TextAnchor.MiddleCenter, 200, 40, Content.mColorText, string.Empty);
		mAdvertisementTime.SetPosition(mButtonAdvertisement2, 0, 0, EAlign.Center);

		mTrainingFaster = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mTrainingFaster.SetPosition(mButtonTraining3, 0, 4, EAlign.Center);
		mTrainingFaster.AddIcon(Content.mTextureMainMenu, 69, 0, -6, EAlign.Center);
		mTrainingFaster.onClick += onTrainingFaster;

		mAdvertisementFaster = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mAdvertisementFaster.SetPosition(mButtonAdvertisement3, 0, 4, EAlign.Center);
		mAdvertisementFaster.AddIcon(Content.mTextureMainMenu, 69, 0, -6, EAlign.Center);
		mAdvertisementFaster.onClick += onAdvertisementFaster;

		mTrainingName = new GuiText(Content.mFontSmall, TextAnchor.MiddleLeft, 400, 40, Content.mColorText, string.Empty);
		mTrainingName.SetPosition(mButtonTraining1.GetX(), mButtonTraining1.GetY() + 36);
	
		mTrainingCount = new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, 200, 40, Content.mColorText, string.Empty);
		mTrainingCount.SetPosition(mButtonTraining1.GetX(), mButtonTraining1.GetY() + 60);

		mAdvertisementName = new GuiText(Content.mFontSmall, TextAnchor.MiddleLeft, 400, 40, Content.mColorText, string.Empty);
		mAdvertisementName.SetPosition(mButtonAdvertisement1.GetX(), mButtonAdvertisement1.GetY() + 36);
		
		mAdvertisementCount = new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, 200, 40, Content.mColorText, string.Empty);
		mAdvertisementCount.SetPosition(mButtonAdvertisement1.GetX(), mButtonAdvertisement1.GetY() + 60);

		SetWorkshopAvailable(true);

		// An item already running when the screen is built gets its labels filled at once.
		// Otherwise the labels stay empty until SetTraining or SetAdvertisement is called.
		if (Career.mTraining != null) SetTraining(Career.mTraining);
		if (Career.mAdvertisement != null) SetAdvertisement(Career.mAdvertisement);
	}

	public override void Input(Vector2 input)
	{
		// While a job runs, only its finish-early button takes input, so another job in that row
		// cannot be bought from this screen.
		if (Career.mTraining == null)
		{
			mButtonTraining1.Input(input);
			mButtonTraining2.Input(input);
			mButtonTraining3.Input(input);
		}
		else
		{
			mTrainingFaster.Input(input);
		}
		
		if (Career.mAdvertisement == null)
		{
			mButtonAdvertisement1.Input(input);
			mButtonAdvertisement2.Input(input);
			mButtonAdvertisement3.Input(input);
		}
		else
		{
			mAdvertisementFaster.Input(input);
		}
	}

	public override void Render()
	{	
		if (Career.mTraining == null)
		{
			mButtonTraining1.Render();
			mButtonTraining2.Render();
			mButtonTraining3.Render();
		}
		else
		{
			mTrainingName.Render();
			mTrainingCount.Render();
			
			// The time text is updated only on frames where mRefresh equals Gui.mTime. Between
			// those frames it keeps its last value.
			if (Career.mTraining.mRefresh == Gui.mTime)
				mTrainingTime.SetTime(Career.mTraining.mWorkingTime);
			mTrainingTime.Render();
			
			mTrainingFaster.Render();
		}

		if (Career.mAdvertisement == null)
		{
			mButtonAdvertisement1.Render();
			mButtonAdvertisement2.Render();
			mButtonAdvertisement3.Render();
		}
		else
		{
			mAdvertisementName.Render();
			mAdvertisementCount.Render();

			if (Career.mAdvertisement.mRefresh == Gui.mTime)
				mAdvertisementTime.SetTime(Career.mAdvertisement.mWorkingTime);
			mAdvertisementTime.Render();
			
			mAdvertisementFaster.Render();
		}
	}

	void onTrainingFaster(GuiButton button, object tag)
	{
		// Puts the item's mCoinsFaster cost into the popup's text before opening it.
		Gui.mCoins.SetText(Localization.Get(ETranslate.CoinsTraining, Career.mTraining.mCoinsFaster));
		// Index 1 marks training and 2 marks advertising. onFaster switches on this value.
		FasterShow(Career.mTraining, 1);
	}

	void onAdvertisementFaster(GuiButton button, object tag)
	{
		Gui.mCoins.SetText(Localization.Get(ETranslate.CoinsAdvertisement, Career.mAdvertisement.mCoinsFaster));
		FasterShow(Career.mAdvertisement, 2);		
	}

	public void SetTraining(Career career)
	{
		mTrainingName.SetText(Localization.Get(career.mName));
		mTrainingCount.SetText(career.mCount.ToString());
	}

	public void SetAdvertisement(Career career)
	{
		mAdvertisementName.SetText(Localization.Get(career.mName));
		mAdvertisementCount.SetText(career.mCount.ToString());
	}

	/// <summary>
	/// Unlike the other screens, all six buttons, first tiers included, go through
	/// Career.SetAvailable.
	/// </summary>
	public void SetWorkshopAvailable(bool init)
	{
		Career.SetAvailable(init, mButtonTraining1, ECareer.Training1);
		Career.SetAvailable(init, mButtonTraining2, ECareer.Training2);
		Career.SetAvailable(init, mButtonTraining3, ECareer.Training3);
		Career.SetAvailable(init, mButtonAdvertisement1, ECareer.Advertisement1);
		Career.SetAvailable(init, mButtonAdvertisement2, ECareer.Advertisement2);
		Career.SetAvailable(init, mButtonAdvertisement3, ECareer.Advertisement3);
	}

	void FasterShow(Career career, int index)
	{
		
		// The index and career are stored on the shared popup so onFaster knows what to charge and
		// which job to finish.
		Gui.mCoins.mIndex = index;
		Gui.mCoins.SetCareer(career);
		// Both onDone and onHide lead to FasterHide, which removes all three handlers. Otherwise
		// each press would add another set to the shared popup, and later events would run them
		// repeatedly.
		Gui.mCoins.onDone += onHide;
		Gui.mCoins.onCoins += onFaster;
		Gui.mCoins.onHide += onHide;
		Gui.ShowPopup(Gui.mCoins);

	}

	void FasterHide()
	{
		Gui.mCoins.onDone -= onHide;
		Gui.mCoins.onCoins -= onFaster;
		Gui.mCoins.onHide -= onHide;
		Gui.HidePopup(Gui.mCoins);
	}

	void onFaster()
	{
		// Passes the cost as a negative amount, so an mCoinsFaster of 5 becomes
		// Player.SetCoins(-5).
		Player.SetCoins(-Gui.mCoins.mCareer.mCoinsFaster);

		switch (Gui.mCoins.mIndex)
		{
		case 1:
			Career.TrainingDone();
			break;
		case 2:
			Career.AdvertisementDone();
			break;
		}

		// The popup is unsubscribed and closed after the job is completed, whichever index was
		// set.
		FasterHide();
	}

	void onHide()
	{
		FasterHide();
	}

}
