/*
 * One picture of an atlas: a pixel rectangle measured from the atlas's top-left corner, kept as
 * texture coordinates (origin bottom-left) for drawing.
 */
using UnityEngine;

public class GuiFrame
{
	public float mWidth;
	public float mHeight;
	public Rect mCoords;

	public GuiFrame(Texture2D texture, float x, float y, float w, float h)
	{
		mWidth = w;
		mHeight = h;
		mCoords = new Rect(x / texture.width, 1f - (y + h) / texture.height, w / texture.width, h / texture.height);
	}
}
