/*
 * Base of the pop-ups that zoom in and out around the screen centre, as the level and
 * achievement notices do: Show starts the zoom from nothing, Hide from full size, and Zoom, called
 * in Render before the drawing, advances it and scales what is drawn after it.
 */
using UnityEngine;

public class GuiZoomWindow : GuiWindow
{
	private float mScale = 1.0f;

	public void Zoom()
	{
		switch (mWindowState)
		{
			case EWindowState.Show:
				mScale += Gui.mDeltaTime * 5;
				if (mScale >= 1) { SetShowed(); mScale = 1; }
				GUIUtility.ScaleAroundPivot(new Vector2(mScale, mScale), Gui.mCenter);
				break;
			case EWindowState.Hide:
				mScale -= Gui.mDeltaTime * 5;
				if (mScale <= 0.01f) { SetHided(); mScale = 0.01f; }
				GUIUtility.ScaleAroundPivot(new Vector2(mScale, mScale), Gui.mCenter);
				break;
		}
	}

	public override void Show()
	{
		base.Show();
		mScale = 0.01f;
	}

	public override void Hide()
	{
		base.Hide();
		mScale = 1;
	}
}
