/*
 * A check box: a box with a tick while it is checked. A press on it flips the value and raises
 * onChecked.
 */
using UnityEngine;

public class GuiCheck : GuiItem
{
	public bool mChecked;
	private GuiImage mTick = new GuiImage(Content.mTextureMainMenu, 55);
	public event EventItemOnChecked onChecked;

	public GuiCheck(bool value)
	{
		GuiFrame frame = Content.mTextureMainMenu.GetFrame(18);
		mRect = new Rect(0, 0, frame.mWidth, frame.mHeight);
		mChecked = value;
	}

	public override void Input(Vector2 input)
	{
		if (!Contains(input)) return;
		GuiInput.mOver = this;
		if (!GuiInput.mDown) return;
		GuiInput.mDownButton = true;
		mChecked = !mChecked;
		if (onChecked != null) onChecked(this, mChecked);
	}

	public override void Render(Color tint)
	{
		Content.mTextureMainMenu.Draw(18, mRect, mColor * tint);
		if (!mChecked) return;
		mTick.SetPosition(this, 0, 0, EAlign.Center);
		mTick.Render(tint);
	}
}
