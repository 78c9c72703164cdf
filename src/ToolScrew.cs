/*
 * The screw of a part that needs a wrench: the camera comes close to the part with the picked
 * wrench (Player.mTool) on it, and a drag around it turns the key. Only clockwise turns count;
 * a full turn unscrews it and the part comes off. GuiScrew shows how far it is.
 */
using UnityEngine;

public class ToolScrew : MonoBehaviour
{
	private Unit mUnit;
	private float mAngle;
	private float mAngleDone = 360f;
	private float mDistance = 1.5f;
	private bool mRotating;
	private Vector3 mCenter;
	private Vector2 mBegin;
	private Vector2 mEnd;
	private Vector3 mCameraPosition;
	private Quaternion mCameraRotation;

	private void Awake()
	{
		Player.mToolScrew = this;
	}

	private void Start()
	{
		enabled = false;
	}

	public void Show(Unit unit)
	{
		mUnit = unit;
		mAngle = 0;
		mRotating = false;
		enabled = true;
		Tractor.mPlace = EPlace.ToolScrew;
		Player.mTractor.enabled = false;
		Gui.mCar.mUnit.Set(null);
		mCameraPosition = Camera.main.transform.position;
		mCameraRotation = Camera.main.transform.rotation;
		Camera.main.transform.position = unit.transform.position - Camera.main.transform.forward * mDistance;
		Camera.main.transform.LookAt(unit.transform.position);
		mCenter = Camera.main.WorldToScreenPoint(unit.transform.position);
		Player.mTool.SetOnScrew(unit.transform);
		Gui.mCar.mScrew.SetInfo("0%");
		Gui.mCar.mScrew.ShowSilent();
		Gui.mCar.mDisableDiagnostic = true;
		Gui.mCar.mDisableDetached = true;
		if (Gui.mTutorial.mActive) Gui.mTutorial.SetNext("ToolScrew");
	}

	public void Hide()
	{
		enabled = false;
		Tractor.mPlace = EPlace.Group;
		Player.mTractor.enabled = true;
		Gui.mCar.mUnit.Set(mUnit);
		Player.mTool.SetInDrawer();
		Camera.main.transform.position = mCameraPosition;
		Camera.main.transform.rotation = mCameraRotation;
		GuiInput.Clear();
		Gui.mCar.mScrew.HideSilent();
		Gui.mCar.mDisableDiagnostic = false;
		Gui.mCar.mDisableDetached = false;
	}

	private void Update()
	{
		if (Gui.mInput != null || !GuiInput.mIsDown)
		{
			mRotating = false;
			return;
		}
		mEnd.x = GuiInput.mPositionWorld.x - mCenter.x;
		mEnd.y = GuiInput.mPositionWorld.y - mCenter.y;
		// Screen y is up, so a clockwise step has a negative cross product.
		if (mRotating && Vector3.Cross(mBegin, mEnd).z < 0)
		{
			float angle = Vector2.Angle(mBegin, mEnd);
			Player.mTool.transform.RotateAround(mUnit.transform.position, Camera.main.transform.forward, angle);
			mAngle += angle;
			if (mAngle >= mAngleDone)
			{
				if (Gui.mTutorial.mActive) Gui.mTutorial.SetNext("Unscrewed");
				Hide();
				Player.mTractor.DetachUnit(mUnit);
				return;
			}
			Gui.mCar.mScrew.SetInfo((int)(mAngle * 100 / mAngleDone) + "%");
		}
		mBegin = mEnd;
		mRotating = true;
	}
}
