/*
 * A button drawn from atlas frames (normal, pressed, inactive) with child icons and texts kept by
 * id. A press that lands on it raises onClick once, while it is active and takes input.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Draws a button from one atlas and raises onClick on a press that starts over it. Input runs
/// before Render each frame: it records that the pointer is over the button and whether it is held
/// there, and claims a new press through GuiInput.mDownButton. Render picks the frame from that
/// state and then clears it, so a frame without Input draws the button unpressed. Child icons and
/// texts are found by id.
/// </summary>
public class GuiButton : GuiItem
{
	private GuiTexture mTexture;
	private int mFrameNormal;
	private int mFramePressed;
	private int mFrameInactive;
	private bool mPressed;
	private List<GuiItem> mItems = new List<GuiItem>();

	public bool mActive = true;
	public bool mInput = true;
	public event EventButtonOnClick onClick;

	/// <summary>
	/// The inactive frame is the normal frame, so an inactive button shows no change unless its
	/// caller tints it.
	/// </summary>
	public GuiButton(GuiTexture texture, int frameNormal, int framePressed) : this(texture, frameNormal, framePressed, frameNormal)
	{
	}

	public GuiButton(GuiTexture texture, int frameNormal, int framePressed, int frameInactive)
	{
		SetView(texture, frameNormal, framePressed);
		mFrameInactive = frameInactive;
	}

	public void SetView(GuiTexture texture, int frameNormal, int framePressed)
	{
		mTexture = texture;
		mFrameNormal = frameNormal;
		mFramePressed = framePressed;
		// The size comes from the normal frame alone. The pressed and inactive frames are drawn
		// into the same rectangle.
		GuiFrame frame = texture.GetFrame(frameNormal);
		mRect.width = frame.mWidth;
		mRect.height = frame.mHeight;
	}

	public void SetActive(bool active)
	{
		mActive = active;
	}

	public void AddIcon(GuiTexture texture, int frame, int dx, int dy, EAlign align)
	{
		AddIcon(texture, frame, dx, dy, align, 0);
	}

	public void AddIcon(GuiTexture texture, int frame, int dx, int dy, EAlign align, int id)
	{
		GuiImage icon = new GuiImage(texture, frame);
		icon.SetPosition(mRect, dx, dy, align);
		icon.mId = id;
		mItems.Add(icon);
	}

	public void AddText(Font font, TextAnchor anchor, int w, int h, Color color, string text, int dx, int dy, EAlign align, int id)
	{
		GuiText label = new GuiText(font, anchor, w, h, color, text);
		label.SetPosition(mRect, dx, dy, align);
		label.mId = id;
		mItems.Add(label);
	}

	public GuiItem GetItem(int id)
	{
		// Returns the first child with that id, or null. Icons added without an id all share id 0.
		return mItems.Find(item => item.mId == id);
	}

	public void RemoveItem(int id)
	{
		mItems.RemoveAll(item => item.mId == id);
	}

	public void SetIcon(int id, GuiTexture texture, int frame)
	{
		GuiImage icon = GetItem(id) as GuiImage;
		if (icon != null) icon.SetImage(texture, frame);
	}

	/// <summary>
	/// Tints icon 1.
	/// </summary>
	public void SetIcon(Color color)
	{
		GuiItem icon = GetItem(1);
		if (icon != null) icon.SetColor(color);
	}

	public void SetText(int id, Color color)
	{
		GuiText text = GetItem(id) as GuiText;
		if (text != null) text.SetColor(color);
	}

	public override void Input(Vector2 input)
	{
		mPressed = false;
		if (!Contains(input)) return;
		GuiInput.mOver = this;
		mPressed = GuiInput.mIsDown;
		if (GuiInput.mDown)
		{
			// The press is claimed even when the button is inactive or takes no input.
			GuiInput.mDownButton = true;
			if (mActive && mInput && onClick != null) onClick(this, mTag);
		}
	}

	public override void Render(Color tint)
	{
		// Inactivity wins over pressing: an inactive button held down still shows mFrameInactive.
		int frame = !mActive ? mFrameInactive : (mPressed ? mFramePressed : mFrameNormal);
		mTexture.Draw(frame, mRect, mColor * tint);
		mPressed = false;

		// Children are drawn inside a group at mRect, so their positions are relative to the
		// button's corner.
		GUI.BeginGroup(mRect);
		foreach (GuiItem item in mItems)
			item.Render(tint);
		GUI.EndGroup();
	}
}
