/*
 * The tutorial: a panel at the foot of the screen, at the top over a pop-up or the air gauge,
 * with a step's text. A step is read to the end and closed with OK, holding the input meanwhile,
 * or it waits for the player to do what its "tap ..." prompt asks; the game tells it with
 * SetNext(key), and a step goes on only on its own key. While a step waits, the menu and car
 * buttons are held off, all but those it leaves free. The main flow runs on the first start, and
 * its end sets Player.mTutorial, so the game is saved from then on. The first repair,
 * vulcanization and wrench each get a short branch once, which sets its own flag and returns to
 * the main flow where it left it.
 */
using UnityEngine;

public class GuiTutorial : GuiWindow
{
	public bool mActive;

	private GuiPopup mPopup;
	private GuiText mText;
	private GuiText mContinue;
	private GuiButton mButtonOk;

	private Step[] mMain;
	private Step[] mRepair;
	private Step[] mVulcanization;
	private Step[] mToolbox;

	/// <summary>
	/// The flow that runs and its step; while a branch runs, mReturn is the main flow's step to
	/// go back to, else -1.
	/// </summary>
	private Step[] mSteps;
	private int mStep;
	private int mReturn = -1;

	public GuiTutorial()
	{
		SetPosition(0, 0, 560, 100, EAlign.Down);

		mPopup = new GuiPopup(EPopup.Full, Content.mTextureMainMenu, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, mRect.width, mRect.height);

		mText = new GuiText(Content.mFontMedium, TextAnchor.MiddleCenter, 20, 8, (int)mRect.width - 120, 60, Content.mColorText, string.Empty);
		mContinue = new GuiText(Content.mFontMedium, TextAnchor.MiddleCenter, 20, 64, (int)mRect.width - 120, 30, Content.mColorNew, string.Empty);

		mButtonOk = new GuiButton(Content.mTextureMainMenu, 31, 56);
		mButtonOk.SetPosition(mRect, -20, 0, EAlign.Right);
		mButtonOk.AddIcon(Content.mTextureMainMenu, 41, 0, -6, EAlign.Center);
		mButtonOk.onClick += onClickOk;

		GuiButton back = Gui.mCar.mButtonBack;
		GuiButton detached = Gui.mCar.mButtonDetached;
		mMain = new Step[]
		{
			new Step(ETranslate.TutorialWelcome),
			new Step(ETranslate.TutorialMainInfo),
			new Step(ETranslate.TutorialOrders, ETranslate.TutorialContinueOrders, "Orders", Gui.mButtonOrders),
			new Step(ETranslate.TutorialOrder, ETranslate.TutorialContinueOrder, "Order", Gui.mButtonOrders),
			// A tap on the machine asks whether to start, and OK starts it.
			new Step(ETranslate.TutorialServiceStart, ETranslate.none, "ServiceStart"),
			new Step(ETranslate.TutorialServiceStart, ETranslate.none, "ServiceStarted"),
			new Step(ETranslate.TutorialServiceDescription),
			new Step(ETranslate.TutorialServiceInfo, ETranslate.TutorialContinueService, "Service", Gui.mButtonService),
			new Step(ETranslate.TutorialServiceInfo, ETranslate.TutorialContinueBack, "Back"),
			new Step(ETranslate.TutorialServiceWheel),
			// A part selected gives its group; Back stays free to leave a wrong group.
			new Step(ETranslate.TutorialServiceDiagnostics, ETranslate.none, "Wheel", back),
			new Step(ETranslate.TutorialWheelSelected, ETranslate.TutorialContinueDiagnostics, "Diagnostics", back, Gui.mCar.mButtonDiagnostics),
			new Step(ETranslate.TutorialWheelDiagnostics),
			new Step(ETranslate.TutorialGroupDiagnostics),
			// The end of the wheel's detach.
			new Step(ETranslate.TutorialWheelDetach, ETranslate.TutorialContinueDetach, "AttachedDetached", back),
			new Step(ETranslate.TutorialWheelDetached, ETranslate.TutorialContinueDetached, "Detached", detached),
			new Step(ETranslate.TutorialWheelDetachedInfo),
			new Step(ETranslate.TutorialWheelReplace, ETranslate.none, "ServiceComplete", back, detached),
			new Step(ETranslate.TutorialServiceComplete),
			new Step(ETranslate.TutorialServiceNext),
			new Step(ETranslate.TutorialServiceImportant),
			new Step(ETranslate.TutorialTasks, ETranslate.TutorialContinueTasks, "Tasks", Gui.mButtonTasks),
			new Step(ETranslate.TutorialTasksCoins, ETranslate.TutorialContinueBack, "Back"),
			new Step(ETranslate.TutorialShopParts, ETranslate.TutorialContinueWorkshop, "Workshop", Gui.mButtonWorkshop),
			// The shop's own Back leaves it; the workshop button opens it again.
			new Step(ETranslate.TutorialShopPartsBuy, ETranslate.none, "Warehouse", Gui.mButtonWorkshop),
			new Step(ETranslate.TutorialShopWheelBuy, ETranslate.none, "Bought", Gui.mButtonWorkshop),
			new Step(ETranslate.TutorialShopWheelBought, ETranslate.TutorialContinueBack, "Back"),
			new Step(ETranslate.TutorialStatistics, ETranslate.TutorialContinueStatistics, "Statistics", Gui.mMain.mButton),
			new Step(ETranslate.TutorialStatistics, ETranslate.TutorialContinueBack, "Back"),
			new Step(ETranslate.TutorialComplete)
		};
		mRepair = new Step[]
		{
			new Step(ETranslate.TutorialRepairInfo),
			new Step(ETranslate.TutorialRepair, ETranslate.none, "Repaired")
		};
		mVulcanization = new Step[]
		{
			new Step(ETranslate.TutorialVulcanizationTireOut, ETranslate.none, "TireIn"),
			new Step(ETranslate.TutorialVulcanizationTireIn, ETranslate.none, "Air"),
			new Step(ETranslate.TutorialVulcanizationAir, ETranslate.none, "AirDone"),
			new Step(ETranslate.TutorialVulcanizationBalancing, ETranslate.none, "Balanced")
		};
		// It ends as the screw comes off, before the detach that the main flow may wait for.
		mToolbox = new Step[]
		{
			new Step(ETranslate.TutorialToolBoxInfo),
			new Step(ETranslate.TutorialToolBoxKey, ETranslate.none, "Toolbox"),
			new Step(ETranslate.TutorialToolBoxChoose, ETranslate.none, "ToolScrew"),
			new Step(ETranslate.TutorialToolScrew, ETranslate.none, "Unscrewed")
		};
	}

	/// <summary>
	/// The main flow, on the first start. Orders keep their time until it ends.
	/// </summary>
	public void Start()
	{
		Service.mTimeFreeze = true;
		mReturn = -1;
		Run(mMain);
	}

	public void StartRepair()
	{
		StartBranch(mRepair);
	}

	public void StartVulcanization()
	{
		StartBranch(mVulcanization);
	}

	public void StartToolbox()
	{
		StartBranch(mToolbox);
	}

	/// <summary>
	/// A branch started in the main flow returns to its step; one left midway starts again.
	/// </summary>
	private void StartBranch(Step[] steps)
	{
		if (mActive && mSteps == mMain)
			mReturn = mStep;
		Run(steps);
	}

	private void Run(Step[] steps)
	{
		mActive = true;
		mSteps = steps;
		SetStep(0);
	}

	/// <summary>
	/// The player did the step named by key; any other key leaves the step as it is.
	/// </summary>
	public void SetNext(string key)
	{
		if (mActive && mSteps[mStep].mKey == key)
			Next();
	}

	private void Next()
	{
		int next = mStep + 1;
		// A balancer that turns by itself (the third) leaves the balancing out.
		if (next < mSteps.Length && mSteps[next].mText == ETranslate.TutorialVulcanizationBalancing && Player.mVulcanizationSet == 3)
			next++;

		if (next < mSteps.Length)
		{
			SetStep(next);
			return;
		}
		if (mSteps == mRepair)
			Player.mTutorialRepair = true;
		else if (mSteps == mVulcanization)
			Player.mTutorialVulcanization = true;
		else if (mSteps == mToolbox)
			Player.mTutorialToolbox = true;
		else
		{
			Player.mTutorial = true;
			Service.mTimeFreeze = false;
		}

		if (mSteps != mMain && mReturn >= 0)
		{
			mSteps = mMain;
			SetStep(mReturn);
			mReturn = -1;
			return;
		}
		mActive = false;
		Gui.HideWindow(this);
		Gui.SetInput(true);
		Gui.mCar.SetInput(true);
		Gui.Save();
	}

	/// <summary>
	/// Shows the step; a step that waits holds the other buttons off, one read to the end takes
	/// the input until OK.
	/// </summary>
	private void SetStep(int step)
	{
		mStep = step;
		Step current = mSteps[step];
		mText.SetText(Localization.Get(current.mText));
		mContinue.SetText(current.mContinue != ETranslate.none ? Localization.Get(current.mContinue) : string.Empty);

		Gui.SetInput(false);
		Gui.mCar.SetInput(false);
		foreach (GuiButton button in current.mButtons)
			button.mInput = true;

		Gui.HideWindow(this);
		if (current.mKey == null)
			Gui.ShowWindow(this);
	}

	public override void Render()
	{
		if (!mActive)
			return;
		// Over a pop-up or the air gauge it moves to the top, off their buttons.
		mRect.y = (Gui.mPopups.Count > 0 || Gui.mCar.mVulcanizationAir.mWindowState != EWindowState.Disabled) ? 0 : Gui.mHeight - mRect.height;

		if (Gui.mInput == this) Input(GuiInput.mPosition);
		if (!mActive)
			return;

		GUI.BeginGroup(mRect);
		mPopup.Render();
		mText.Render();
		mContinue.Render();
		if (mSteps[mStep].mKey == null)
			mButtonOk.Render();
		GUI.EndGroup();
	}

	public override void Input(Vector2 input)
	{
		input.x -= mRect.x;
		input.y -= mRect.y;

		mButtonOk.Input(input);
	}

	void onClickOk(GuiButton button, object tag)
	{
		// The tap must not reach what lies beneath.
		GuiInput.Clear();
		Next();
	}

	/// <summary>
	/// A step: its text, and for one that waits its prompt, the key that ends it and the buttons
	/// it leaves free. With no key, OK ends it.
	/// </summary>
	private class Step
	{
		public ETranslate mText;
		public ETranslate mContinue;
		public string mKey;
		public GuiButton[] mButtons;

		public Step(ETranslate text, ETranslate prompt = ETranslate.none, string key = null, params GuiButton[] buttons)
		{
			mText = text;
			mContinue = prompt;
			mKey = key;
			mButtons = buttons;
		}
	}
}
