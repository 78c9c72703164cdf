/*
 * A strip of equal cells, horizontal or vertical, inside its own rectangle. Items are laid out in
 * the order they are added; a drag scrolls the strip, and a centred list that fits is centred.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuiList
{
	public List<GuiItem> mList = new List<GuiItem>();
	public Rect mRect;
	public bool mVertical;
	public int mItemSize;
	private bool mCentered;
	private float mScroll;
	private bool mDrag;
	private float mDragFrom;

	public GuiList(bool vertical, int x, int y, int w, int h, int itemSize)
	{
		mVertical = vertical;
		mRect = new Rect(x, y, w, h);
		mItemSize = itemSize;
	}

	public void SetCentered()
	{
		mCentered = true;
	}

	public void Clear()
	{
		mList.Clear();
		mScroll = 0;
	}

	/// <summary>
	/// Places the item in the next cell, centred in it.
	/// </summary>
	public void Add(GuiItem item)
	{
		Rect cell = mVertical ? new Rect(0, mList.Count * mItemSize, mRect.width, mItemSize) : new Rect(mList.Count * mItemSize, 0, mItemSize, mRect.height);
		Vector2 p = GuiItem.Align(cell, item.mRect.width, item.mRect.height, EAlign.Center);
		item.SetPosition((int)p.x, (int)p.y);
		mList.Add(item);
	}

	private float GetLength()
	{
		return mVertical ? mRect.height : mRect.width;
	}

	/// <summary>
	/// Offset of the strip: centred when it fits and the list is centred, else the scroll.
	/// </summary>
	private float GetOffset()
	{
		float content = mList.Count * mItemSize;
		if (content <= GetLength()) return mCentered ? (GetLength() - content) * 0.5f : 0;
		return mScroll;
	}

	public void Render()
	{
		GUI.BeginGroup(mRect);
		float offset = GetOffset();
		GUI.BeginGroup(mVertical ? new Rect(0, offset, mRect.width, mList.Count * mItemSize) : new Rect(offset, 0, mList.Count * mItemSize, mRect.height));
		foreach (GuiItem item in mList)
			item.Render();
		GUI.EndGroup();
		GUI.EndGroup();
	}

	/// <summary>
	/// Takes input in the parent's frame: scrolls on a drag inside the strip and passes the
	/// pointer on to the items.
	/// </summary>
	public void Input(Vector2 input)
	{
		input.x -= mRect.x;
		input.y -= mRect.y;
		float along = mVertical ? input.y : input.x;
		bool inside = input.x >= 0 && input.y >= 0 && input.x < mRect.width && input.y < mRect.height;
		if (GuiInput.mDown && inside)
		{
			mDrag = true;
			mDragFrom = along;
		}
		if (!GuiInput.mIsDown) mDrag = false;
		if (mDrag)
		{
			mScroll = Mathf.Clamp(mScroll + along - mDragFrom, Mathf.Min(0, GetLength() - mList.Count * mItemSize), 0);
			mDragFrom = along;
		}
		if (!inside) return;
		float offset = GetOffset();
		if (mVertical) input.y -= offset; else input.x -= offset;
		foreach (GuiItem item in mList)
			item.Input(input);
	}
}
