/*
 * Draws one atlas frame, or a whole raw texture, at its rectangle, tinted by mColor; the alpha of
 * mColor fades it. SetSize stretches it. An image without data draws nothing.
 */
using UnityEngine;

public class GuiImage : GuiItem
{
	private GuiTexture mTexture;
	private int mFrame;
	private Texture2D mData;

	public GuiImage()
	{
	}

	public GuiImage(GuiTexture texture, int frame)
	{
		SetImage(texture, frame);
	}

	public GuiImage(GuiTexture texture, int frame, float x, float y)
	{
		SetImage(texture, frame);
		SetPosition((int)x, (int)y);
	}

	/// <summary>
	/// Shows a frame at its own size.
	/// </summary>
	public void SetImage(GuiTexture texture, int frame)
	{
		mTexture = texture;
		mFrame = frame;
		mData = null;
		GuiFrame data = texture.GetFrame(frame);
		if (data != null)
		{
			mRect.width = data.mWidth;
			mRect.height = data.mHeight;
		}
	}

	public void SetData(Texture2D texture, int x, int y)
	{
		mTexture = null;
		mData = texture;
		mRect = new Rect(x, y, texture.width, texture.height);
	}

	public void SetData(GuiTexture texture, int frame, int x, int y)
	{
		SetImage(texture, frame);
		SetPosition(x, y);
	}

	public void SetSize(int w, int h)
	{
		mRect.width = w;
		mRect.height = h;
	}

	public override void Render(Color tint)
	{
		Color color = mColor * tint;
		if (mTexture != null)
		{
			mTexture.Draw(mFrame, mRect, color);
		}
		else if (mData != null)
		{
			Color old = GUI.color;
			GUI.color = color;
			GUI.DrawTexture(mRect, mData);
			GUI.color = old;
		}
	}
}
