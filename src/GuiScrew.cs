/*
 * The screw overlay at the left edge: the key and how far the screw is out. Display only; the
 * screw takes the drag itself (ToolScrew). Shown and hidden silently, at once.
 */
using UnityEngine;

public class GuiScrew : GuiWindow
{
	private GuiPopup mPopup;
	private GuiImage mIcon;
	private GuiText mInfo;

	public GuiScrew()
	{
		SetPosition(0, 20, 98, 140, EAlign.Left);

		mPopup = new GuiPopup(EPopup.Vertical, Content.mTextureMainMenu, new int[] { 91, 89, 90 }, mRect.width, mRect.height);

		mIcon = new GuiImage(Content.mTextureMainMenu, 50);
		mIcon.SetPosition(mRect, 0, 24, EAlign.Up);

		mInfo = new GuiText(Content.mFontMedium, TextAnchor.MiddleCenter, (int)mRect.width, 40, Content.mColorText, string.Empty);
		mInfo.SetPosition(mRect, 0, 84, EAlign.Up);
	}

	public void SetInfo(string info)
	{
		mInfo.SetText(info);
	}

	public override void Render()
	{
		switch (mWindowState)
		{
			case EWindowState.Disabled: return;
			case EWindowState.Show: SetShowed(); break;
			case EWindowState.Hide: SetHided(); return;
		}

		GUI.BeginGroup(mRect);
		mPopup.Render();
		mIcon.Render();
		mInfo.Render();
		GUI.EndGroup();
	}
}
