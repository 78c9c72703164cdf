/*
 * A label that can blink: while flickering it shows for a quarter second and hides for the next.
 */
using UnityEngine;

public class GuiTextFlicker : GuiText
{
	public bool mFlicker;
	private float mFlickerTime;

	public GuiTextFlicker(Font font, TextAnchor anchor, int w, int h, Color color, string text) : base(font, anchor, w, h, color, text)
	{
	}

	public void SetFlicker(bool flicker)
	{
		mFlicker = flicker;
		mFlickerTime = 0;
	}

	public override void Render(Color tint)
	{
		if (mFlicker)
		{
			mFlickerTime += Gui.mDeltaTime;
			if (mFlickerTime % 0.5f >= 0.25f) return;
		}
		base.Render(tint);
	}
}
