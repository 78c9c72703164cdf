/*
 * A label in a w x h box, placed by its anchor inside the box, in the given font and colour.
 */
using UnityEngine;

public class GuiText : GuiItem
{
	public TextAnchor mAnchor;
	protected string mText;
	private GUIStyle mStyle = new GUIStyle();

	public GuiText(Font font, TextAnchor anchor, int w, int h, Color color, string text) : this(font, anchor, 0, 0, w, h, color, text)
	{
	}

	public GuiText(Font font, TextAnchor anchor, int x, int y, int w, int h, Color color, string text)
	{
		mStyle.font = font;
		mStyle.wordWrap = true;
		mAnchor = anchor;
		mRect = new Rect(x, y, w, h);
		mColor = color;
		mText = text;
	}

	public void SetText(string text)
	{
		mText = text;
	}

	/// <summary>
	/// Shows seconds as minutes and seconds, for example 1:05.
	/// </summary>
	public void SetTime(int seconds)
	{
		mText = Helper.ToTime(seconds);
	}

	public override void Render(Color tint)
	{
		if (string.IsNullOrEmpty(mText)) return;
		mStyle.alignment = mAnchor;
		mStyle.normal.textColor = mColor * tint;
		GUI.Label(mRect, mText, mStyle);
	}
}
