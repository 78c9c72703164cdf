/*
 * The tasks screen, a full-screen window under the top bar: a row for each task on offer with
 * its text, its progress (a bar and "progress/goal") and its reward in coins, and Back in the
 * bottom bar. While shown it is on the input stack; showing it clears the new-task highlight.
 */
using UnityEngine;

public class GuiTasks : GuiWindow
{
	private GuiImage mBackground;
	private GuiList mItems;
	private GuiImage mBar;
	private GuiButton mButtonBack;

	public GuiTasks()
	{
		SetPosition(0, Gui.mMainHeight, Gui.mWidth, Gui.mHeight - Gui.mMainHeight);

		mBackground = new GuiImage(Content.mTextureMainMenu, 17);
		mBackground.SetSize((int)mRect.width, (int)mRect.height);

		mItems = new GuiList(true, 20, 20, (int)mRect.width - 40, (int)mRect.height - Gui.mBackHeight - 40, 100);

		mBar = new GuiImage(Content.mTextureMainMenu, 37);
		mBar.SetSize((int)mRect.width, Gui.mBackHeight);
		mBar.SetPosition(mRect, 0, 0, EAlign.LeftDown);

		mButtonBack = new GuiButton(Content.mTextureMainMenu, 16, 75);
		mButtonBack.SetPosition(mRect, 0, 0, EAlign.LeftDown);
		mButtonBack.AddIcon(Content.mTextureMainMenu, 42, 0, 0, EAlign.Center);
		mButtonBack.onClick += onClickBack;
	}

	/// <summary>
	/// Builds the rows from the tasks on offer.
	/// </summary>
	public void Refresh()
	{
		mItems.Clear();
		foreach (Task task in Task.mAvailable)
			mItems.Add(new GuiTaskItem(task, (int)mItems.mRect.width));
	}

	public override void Render()
	{
		if (Gui.mInput == this) Input(GuiInput.mPosition);

		// No transition to run: the window is shown as soon as it draws.
		if (mWindowState == EWindowState.Show) SetShowed();

		Gui.Render();

		GUI.BeginGroup(mRect);
		mBackground.Render();
		mItems.Render();
		mBar.Render();
		mButtonBack.Render();
		GUI.EndGroup();
	}

	public override void Input(Vector2 input)
	{
		input.x -= mRect.x;
		input.y -= mRect.y;

		mItems.Input(input);
		mButtonBack.Input(input);
	}

	public override void Show()
	{
		base.Show();
		Refresh();
		Gui.SetNewTask(false);
		Gui.ShowWindow(this);
	}

	public override void Hide()
	{
		base.Hide();
		Gui.HideWindow(this);
	}

	private void onClickBack(GuiButton sender, object tag)
	{
		Hide();
		SetHided();
		Gui.mState = EGuiState.Main;
		Gui.mWindowShowed = null;
		if (Gui.mTutorial.mActive) Gui.mTutorial.SetNext("Back");
	}

	/// <summary>
	/// One task: its text, progress bar and count, and the coins it pays.
	/// </summary>
	private class GuiTaskItem : GuiItem
	{
		private Task mTask;
		private int mShown = -1;
		private GuiText mText;
		private GuiImage mBar;
		private GuiImage mFill;
		private GuiText mProgress;
		private GuiImage mCoinsIcon;
		private GuiText mCoins;
		private int mBarWidth = 200;

		public GuiTaskItem(Task task, int width)
		{
			mTask = task;
			mRect = new Rect(0, 0, width, 90);

			mText = new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, 0, 0, width - 140, 50, Content.mColorText, task.GetText());
			mBar = new GuiImage(Content.mTextureMainMenu, 93);
			mBar.SetSize(mBarWidth, 12);
			mBar.SetPosition(0, 58);
			mFill = new GuiImage(Content.mTextureMainMenu, 98);
			mFill.SetPosition(0, 58);
			mProgress = new GuiText(Content.mFontSmall, TextAnchor.MiddleLeft, 100, 20, Content.mColorText, string.Empty);
			mProgress.SetPosition(mBar, 10, 0, EAlign.Left);

			mCoinsIcon = new GuiImage(Content.mTextureMainMenu, 26);
			mCoinsIcon.SetPosition(width - 120, 25, EAlign.Left);
			mCoins = new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, 80, 40, Content.mColorCoins, "+" + task.mCoins);
			mCoins.SetPosition(mCoinsIcon, 8, 0, EAlign.Left);
		}

		public override void Render(Color tint)
		{
			// Progress can change while the screen is open (a level reached by a running training).
			if (mShown != mTask.mProgress)
			{
				mShown = mTask.mProgress;
				mFill.SetSize(mBarWidth * mShown / mTask.mGoal, 12);
				mProgress.SetText(mShown + "/" + mTask.mGoal);
			}

			GUI.BeginGroup(mRect);
			mText.Render(tint);
			mBar.Render(tint);
			mFill.Render(tint);
			mProgress.Render(tint);
			mCoinsIcon.Render(tint);
			mCoins.Render(tint);
			GUI.EndGroup();
		}
	}
}
