/*
 * A horizontal slider for a value from 0 to 100: a bar filled up to the value. A press on it,
 * and the drag that follows, set the value from the pointer and raise onChanged when it changes.
 */
using UnityEngine;

public class GuiSlider : GuiItem
{
	private int mValue;
	private bool mDrag;
	public event EventItemOnChanged onChanged;

	public GuiSlider(int width, int value)
	{
		mRect = new Rect(0, 0, width, Content.mTextureMainMenu.GetFrame(93).mHeight);
		mValue = value;
	}

	public override void Input(Vector2 input)
	{
		if (Contains(input))
		{
			GuiInput.mOver = this;
			if (GuiInput.mDown)
			{
				GuiInput.mDownButton = true;
				mDrag = true;
			}
		}
		if (!GuiInput.mIsDown) mDrag = false;
		if (!mDrag) return;

		// The pointer past either end gives 0 or 100.
		int value = (int)(Mathf.Clamp01((input.x - mRect.x) / mRect.width) * 100 + 0.5f);
		if (value == mValue) return;
		mValue = value;
		if (onChanged != null) onChanged(this, value);
	}

	public override void Render(Color tint)
	{
		Color color = mColor * tint;
		Content.mTextureMainMenu.Draw(93, mRect, color);
		Content.mTextureMainMenu.Draw(98, new Rect(mRect.x, mRect.y, (int)(mRect.width * mValue / 100), mRect.height), color);
	}
}
