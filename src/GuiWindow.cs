/*
 * Base of every window, pop-up and panel: a rectangle and a show/hide state. Show and Hide start
 * a transition that the subclass animates, SetShowed and SetHided end it. The Silent variants
 * change the state the same way; they are named apart for panels that never take the input stack.
 */
using UnityEngine;

public class GuiWindow
{
	public Rect mRect;
	public EWindowState mWindowState = EWindowState.Disabled;

	public void SetPosition(int x, int y, int w, int h)
	{
		mRect = new Rect(x, y, w, h);
	}

	/// <summary>
	/// Size w x h aligned on the screen.
	/// </summary>
	public void SetPosition(int w, int h, EAlign align)
	{
		SetPosition(0, 0, w, h, align);
	}

	/// <summary>
	/// Size w x h aligned on the screen and moved by x, y.
	/// </summary>
	public void SetPosition(int x, int y, int w, int h, EAlign align)
	{
		Vector2 p = GuiItem.Align(new Rect(0, 0, Gui.mWidth, Gui.mHeight), w, h, align);
		SetPosition((int)p.x + x, (int)p.y + y, w, h);
	}

	public virtual void Render()
	{
	}

	public virtual void Input(Vector2 input)
	{
	}

	public virtual void Show()
	{
		mWindowState = EWindowState.Show;
	}

	public virtual void Hide()
	{
		mWindowState = EWindowState.Hide;
	}

	public virtual void SetShowed()
	{
		mWindowState = EWindowState.Normal;
	}

	public virtual void SetHided()
	{
		mWindowState = EWindowState.Disabled;
	}

	public void ShowSilent()
	{
		mWindowState = EWindowState.Show;
	}

	public void HideSilent()
	{
		mWindowState = EWindowState.Hide;
	}
}
