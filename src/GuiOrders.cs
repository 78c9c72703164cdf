/*
 * The orders screen: one card per available order in a strip under the top bar, and a Back button
 * in the bottom bar. Add gives every arriving order its card; a card whose order is taken or
 * expired (mActive false) leaves the strip. Showing the screen clears the new-order mark, and a
 * tap on a card opens the order's details.
 */
using UnityEngine;

public class GuiOrders : GuiWindow
{
	private GuiImage mBackground;
	private GuiImage mBar;
	private GuiButton mButtonBack;
	private GuiList mItems;

	public GuiOrders()
	{
		SetPosition(0, Gui.mMainHeight, Gui.mWidth, Gui.mHeight - Gui.mMainHeight);

		mBackground = new GuiImage(Content.mTextureMainMenu, 17, 0f, 0f);
		mBackground.SetSize(Gui.mWidth, (int)mRect.height);

		mBar = new GuiImage(Content.mTextureMainMenu, 37);
		mBar.SetSize(Gui.mWidth, Gui.mBackHeight);
		mBar.SetPosition(mRect, 0, 0, EAlign.LeftDown);

		mButtonBack = new GuiButton(Content.mTextureMainMenu, 16, 75);
		mButtonBack.SetPosition(mRect, 20, 0, EAlign.LeftDown);
		mButtonBack.AddIcon(Content.mTextureMainMenu, 42, 0, 0, EAlign.Center);
		mButtonBack.onClick += onClickBack;

		mItems = new GuiList(false, 0, 0, Gui.mWidth, (int)mRect.height - Gui.mBackHeight, 160);
		mItems.SetCentered();
	}

	public void Add(Service service)
	{
		service.mGui = new GuiOrder(service);
		mItems.Add(service.mGui);
	}

	/// <summary>
	/// Lays the cards of the orders still available out again.
	/// </summary>
	private void Refresh()
	{
		mItems.Clear();
		foreach (Service service in Service.mAvailable)
			mItems.Add(service.mGui);
	}

	public override void Render()
	{
		if (mWindowState == EWindowState.Show) SetShowed();
		if (Gui.mInput == this) Input(GuiInput.mPosition);

		if (mItems.mList.Exists(item => !((GuiOrder)item).mActive)) Refresh();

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
		if (mWindowState != EWindowState.Normal) return;

		input.x -= mRect.x;
		input.y -= mRect.y;

		mItems.Input(input);
		mButtonBack.Input(input);
	}

	public override void Show()
	{
		base.Show();
		Gui.ShowWindow(this);
		Gui.SetNewOrder(false);
		foreach (Service service in Service.mAvailable)
			service.mNew = false;
	}

	/// <summary>
	/// Leaving the screen closes the order's details too (the coin shop opens over it).
	/// </summary>
	public override void Hide()
	{
		base.Hide();
		Gui.HideWindow(this);
		if (Gui.mOrderInfo.mWindowState == EWindowState.Show || Gui.mOrderInfo.mWindowState == EWindowState.Normal)
			Gui.HidePopup(Gui.mOrderInfo);
	}

	/// <summary>
	/// Back to the main screen.
	/// </summary>
	public void Close()
	{
		Hide();
		SetHided();
		Gui.mState = EGuiState.Main;
		Gui.mWindowShowed = null;
	}

	private void onClickBack(GuiButton sender, object tag)
	{
		Close();
	}
}
