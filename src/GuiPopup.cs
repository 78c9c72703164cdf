/*
 * A stretched panel drawn at the origin of the current group. Full takes nine frames row by row
 * (corners keep their size, edges and centre stretch); Vertical takes top, middle and bottom, and
 * Horizontal left, middle and right, stretching the middle one.
 */
using UnityEngine;

public class GuiPopup
{
	private EPopup mKind;
	private GuiTexture mTexture;
	private int[] mFrames;
	private float mWidth;
	private float mHeight;

	public GuiPopup(EPopup kind, GuiTexture texture, int[] frames, float width, float height)
	{
		mKind = kind;
		mTexture = texture;
		mFrames = frames;
		mWidth = width;
		mHeight = height;
	}

	public void Render()
	{
		switch (mKind)
		{
			case EPopup.Full:
				{
					float left = Width(0), right = Width(2), top = Height(0), bottom = Height(6);
					float[] xs = { 0, left, mWidth - right };
					float[] ws = { left, mWidth - left - right, right };
					float[] ys = { 0, top, mHeight - bottom };
					float[] hs = { top, mHeight - top - bottom, bottom };
					for (int n = 0; n < 9; n++)
						Draw(n, xs[n % 3], ys[n / 3], ws[n % 3], hs[n / 3]);
				}
				break;
			case EPopup.Vertical:
				{
					float top = Height(0), bottom = Height(2);
					Draw(0, 0, 0, mWidth, top);
					Draw(1, 0, top, mWidth, mHeight - top - bottom);
					Draw(2, 0, mHeight - bottom, mWidth, bottom);
				}
				break;
			case EPopup.Horizontal:
				{
					float left = Width(0), right = Width(2);
					Draw(0, 0, 0, left, mHeight);
					Draw(1, left, 0, mWidth - left - right, mHeight);
					Draw(2, mWidth - right, 0, right, mHeight);
				}
				break;
		}
	}

	private float Width(int n)
	{
		return mTexture.GetFrame(mFrames[n]).mWidth;
	}

	private float Height(int n)
	{
		return mTexture.GetFrame(mFrames[n]).mHeight;
	}

	private void Draw(int n, float x, float y, float w, float h)
	{
		mTexture.Draw(mFrames[n], new Rect(x, y, w, h), Color.white);
	}
}
