/*
 * One order's card in the orders strip: the client's portrait, the machine in the order's colour,
 * the groups to fix, the time left (coloured for a fast or urgent order) and the pay. The time is
 * re-formatted when Service.UpdateTime stamps mRefresh; a tap opens the order's details.
 */
using UnityEngine;

public class GuiOrder : GuiItem
{
	public bool mActive = true;
	public int mRefresh;

	private Service mService;
	private GuiPopup mPopup;
	private GuiImage mClient;
	private GuiImage mTractor;
	private GuiImage mTractorColor;
	private GuiImage[] mGroups;
	private GuiImage mTimeIcon;
	private GuiText mTime;
	private GuiText mCash;

	public GuiOrder(Service service)
	{
		mService = service;
		mRect = new Rect(0, 0, 150, 340);

		mPopup = new GuiPopup(EPopup.Full, Content.mTextureMainMenu, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, mRect.width, mRect.height);

		mClient = new GuiImage(Content.mTextureClients, service.mClient);
		mClient.SetPosition(mRect, 0, 10, EAlign.Up);

		mTractor = new GuiImage(Content.mTextureTractors, TractorData.mIcon[(int)service.mTractor]);
		mTractor.SetPosition(mRect, 0, 142, EAlign.Up);
		mTractorColor = new GuiImage(Content.mTextureTractors, TractorData.mIconColor[(int)service.mTractor]);
		mTractorColor.SetPosition(mTractor.GetX(), mTractor.GetY());
		mTractorColor.SetColor(service.mColor);

		mGroups = CreateGroups(service, (int)(mRect.width * 0.5f), 232);

		mTimeIcon = new GuiImage(Content.mTextureMainMenu, 21);
		mTimeIcon.SetPosition(mRect, 20, 270, EAlign.LeftUp);
		mTime = new GuiText(Content.mFontMedium, TextAnchor.MiddleLeft, 100, 32, GetTimeColor(service), string.Empty);
		mTime.SetPosition(mTimeIcon, 6, 0, EAlign.Left);
		mTime.SetTime(service.mAvailableTime);

		mCash = new GuiText(Content.mFontMedium, TextAnchor.MiddleCenter, 0, 302, (int)mRect.width, 30, Content.mColorCash, Helper.ToCashSign(service.mCash));
	}

	/// <summary>
	/// The icons of the order's groups in a row centred on x, from y down.
	/// </summary>
	public static GuiImage[] CreateGroups(Service service, int x, int y)
	{
		GuiImage[] groups = new GuiImage[service.mGroupsCount];
		for (int i = 0; i < groups.Length; i++)
		{
			groups[i] = new GuiImage(Content.mTextureMainMenu, Service.mIcons[service.mGroups[i]]);
			groups[i].SetPosition(x + (i * 2 - (groups.Length - 1)) * 28, y, EAlign.Up);
		}
		return groups;
	}

	/// <summary>
	/// The fast and urgent mark: the time shows in the bonus colour or in red.
	/// </summary>
	public static Color GetTimeColor(Service service)
	{
		switch (service.mFast)
		{
			case 1: return Content.mColorBonus;
			case 2: return Color.red;
		}
		return Content.mColorText;
	}

	public override void Input(Vector2 input)
	{
		if (!Contains(input)) return;
		GuiInput.mOver = this;
		if (GuiInput.mDown) Gui.mOrderInfo.Show(mService);
	}

	public override void Render(Color tint)
	{
		if (mRefresh == Gui.mTime) mTime.SetTime(mService.mAvailableTime);

		GUI.BeginGroup(mRect);
		mPopup.Render();
		mClient.Render(tint);
		mTractor.Render(tint);
		mTractorColor.Render(tint);
		foreach (GuiImage group in mGroups)
			group.Render(tint);
		mTimeIcon.Render(tint);
		mTime.Render(tint);
		mCash.Render(tint);
		GUI.EndGroup();
	}
}
