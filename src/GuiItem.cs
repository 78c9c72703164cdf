/*
 * Base of every widget: a rectangle in its parent's frame, a tint colour and the layout helpers
 * that place it on the screen, inside a window's rectangle or beside another widget. An align
 * point (for example LeftUp or Center) of the widget goes to the same point of the target.
 */
using UnityEngine;

public class GuiItem
{
	public Rect mRect;
	public Color mColor = Color.white;
	/// <summary>
	/// Key of a child item inside a button; 0 when none is given.
	/// </summary>
	public int mId;
	public object mTag;

	public int GetX() { return (int)mRect.x; }
	public int GetY() { return (int)mRect.y; }
	public int GetWidth() { return (int)mRect.width; }
	public int GetHeight() { return (int)mRect.height; }
	public int GetRight() { return (int)(mRect.x + mRect.width); }
	public int GetDown() { return (int)(mRect.y + mRect.height); }

	/// <summary>
	/// The point of rect r that the alignment names.
	/// </summary>
	public static Vector2 GetPoint(Rect r, EAlign align)
	{
		float x = r.x, y = r.y;
		switch (align)
		{
			case EAlign.Left: case EAlign.CenterV: y += r.height * 0.5f; break;
			case EAlign.Right: x += r.width; y += r.height * 0.5f; break;
			case EAlign.Up: case EAlign.CenterH: x += r.width * 0.5f; break;
			case EAlign.Down: x += r.width * 0.5f; y += r.height; break;
			case EAlign.Center: x += r.width * 0.5f; y += r.height * 0.5f; break;
			case EAlign.RightUp: x += r.width; break;
			case EAlign.LeftDown: y += r.height; break;
			case EAlign.RightDown: x += r.width; y += r.height; break;
		}
		return new Vector2(x, y);
	}

	/// <summary>
	/// Top-left corner that puts the align point of a w x h box on the same point of target.
	/// </summary>
	public static Vector2 Align(Rect target, float w, float h, EAlign align)
	{
		Vector2 to = GetPoint(target, align);
		Vector2 own = GetPoint(new Rect(0, 0, w, h), align);
		return new Vector2(to.x - own.x, to.y - own.y);
	}

	public void SetPosition(int x, int y)
	{
		mRect.x = x;
		mRect.y = y;
	}

	public void SetPosition(int x, int y, EAlign align)
	{
		Vector2 p = Align(new Rect(x, y, 0, 0), mRect.width, mRect.height, align);
		SetPosition((int)p.x, (int)p.y);
	}

	/// <summary>
	/// Aligns inside rect in the rect's own frame: the item is drawn inside GUI.BeginGroup(rect),
	/// so the rect's x and y are left out.
	/// </summary>
	public void SetPosition(Rect rect, int dx, int dy, EAlign align)
	{
		Vector2 p = Align(new Rect(0, 0, rect.width, rect.height), mRect.width, mRect.height, align);
		SetPosition((int)p.x + dx, (int)p.y + dy);
	}

	/// <summary>
	/// Left puts this item's left edge at the other's right edge, Right its right edge at the
	/// other's left edge, both centred vertically; any other alignment aligns within the other.
	/// </summary>
	public void SetPosition(GuiItem item, int dx, int dy, EAlign align)
	{
		switch (align)
		{
			case EAlign.Left: SetPosition(item.GetRight() + dx, (int)GetPoint(item.mRect, align).y + dy, EAlign.Left); break;
			case EAlign.Right: SetPosition(item.GetX() + dx, (int)GetPoint(item.mRect, align).y + dy, EAlign.Right); break;
			default:
				Vector2 p = Align(item.mRect, mRect.width, mRect.height, align);
				SetPosition((int)p.x + dx, (int)p.y + dy);
				break;
		}
	}

	public virtual void SetColor(Color color)
	{
		mColor = color;
	}

	public Color GetColor()
	{
		return mColor;
	}

	public bool Contains(Vector2 input)
	{
		return input.x >= mRect.x && input.x < mRect.x + mRect.width && input.y >= mRect.y && input.y < mRect.y + mRect.height;
	}

	public void Render()
	{
		Render(Color.white);
	}

	/// <summary>
	/// Draws the item with its colour multiplied by tint.
	/// </summary>
	public virtual void Render(Color tint)
	{
	}

	/// <summary>
	/// Marks this item as the one under the pointer.
	/// </summary>
	public virtual void Input(Vector2 input)
	{
		if (Contains(input))
			GuiInput.mOver = this;
	}
}
