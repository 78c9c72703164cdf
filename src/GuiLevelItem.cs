/*
 * A list cell that shows one icon, with the object it stands for (a part or a career item) kept
 * in mTag.
 */
using UnityEngine;

public class GuiLevelItem : GuiItem
{
	private GuiImage mIcon;

	public GuiLevelItem(GuiList parent, GuiTexture texture, int frame, object tag)
	{
		mTag = tag;
		mIcon = new GuiImage(texture, frame);
		mRect.width = mIcon.mRect.width;
		mRect.height = mIcon.mRect.height;
	}

	public override void Render(Color tint)
	{
		mIcon.SetPosition(GetX(), GetY());
		mIcon.Render(tint);
	}
}
