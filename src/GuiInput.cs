/*
 * The pointer as the GUI reads it, filled once per OnGUI call from the mouse: mPosition in layout
 * units with y down, mPositionWorld in screen pixels with y up (for camera rays). mDown is true in
 * the call a press starts, mIsDown while it is held; widgets under the pointer set mOver. The
 * wheel gives the zoom. Clear cancels the current press until it is released.
 */
using UnityEngine;

public class GuiInput
{
	public static Vector2 mPosition;
	public static Vector2 mPositionWorld;
	public static bool mDown;
	public static bool mIsDown;
	public static bool mDownButton;
	public static object mOver;
	public static bool mZoom;
	public static float mZoomOffset;

	private static bool mHeld;
	private static bool mCleared;

	public static void Process()
	{
		bool held = UnityEngine.Input.GetMouseButton(0);
		mDown = held && !mHeld;
		mHeld = held;
		if (!held)
		{
			mCleared = false;
			mDownButton = false;
		}
		if (mCleared) mDown = false;
		mIsDown = held && !mCleared;
		mOver = null;

		Vector3 mouse = UnityEngine.Input.mousePosition;
		mPositionWorld = new Vector2(mouse.x, mouse.y);
		mPosition = new Vector2(mouse.x / Gui.mRatio, (Screen.height - mouse.y) / Gui.mRatio);

		mZoomOffset = UnityEngine.Input.GetAxis("Mouse ScrollWheel");
		mZoom = mZoomOffset != 0;
	}

	public static void Clear()
	{
		mDown = false;
		mIsDown = false;
		mCleared = true;
	}
}
