/*
 * Orbits the main camera around the shared Gui.mCameraPivot: with no press it spins slowly, and
 * while a press is held the horizontal drag turns it and the vertical drag moves the pivot between
 * fixed heights. A press released after little movement, over any collider while a tractor
 * stands in the workshop, opens a start-or-continue message. MessageShow hooks the OK and Cancel handlers and MessageHide unhooks
 * them. OK disables this object until Show runs again.
 */
using UnityEngine;

public class Workshop : MonoBehaviour
{
	public	bool			mTouch;
	
	/// <summary>
	/// Sum of |dx|+|dy| over the current press; a release below mRotatingSelect counts as a tap, so
	/// moves of 3 and 4 units in two frames give 14 and select nothing.
	/// </summary>
	private float			mRotating;
	private float			mRotatingSelect = 10f;

	private float			mX;
	private float			mY;

	/// <summary>
	/// Idle spin in degrees per second, a full turn in 36 seconds.
	/// </summary>
	private float			mSpeed		= 10f;
	private float			mSlow		= 0.5f;

	/// <summary>
	/// Bounds for the pivot's height after each drag step; SetCarView puts it at the lower one.
	/// </summary>
	private float			mMoveUpMax		= 2.5f;
	private float			mMoveDownMin	= 0.75f;
	
	private RaycastHit		mHit		= new RaycastHit();

	private void Awake()
	{
		Player.mWorkshop = this;
	}
	
	private void Start()
	{
		Camera.main.transform.LookAt(Gui.mCameraPivot.transform.position);
	}
	
	public void Show()
	{
		Camera.main.transform.position = Gui.mCameraPosition;
		Camera.main.transform.LookAt(Gui.mCameraPivot.transform.position);
		enabled = true;
		gameObject.SetActive(true);
	}
	
	private void Update()
	{
		// While Gui.mInput is set, any press is dropped and the camera only idles.
		if(Gui.mInput != null)
		{
			mTouch = false;
			Camera.main.transform.RotateAround(Gui.mCameraPivot.transform.position, Vector3.down, Time.deltaTime*mSpeed);
			return;
		}
		if(mTouch == false && GuiInput.mIsDown && GuiInput.mOver == null && GuiInput.mDownButton == false)
		{
			mTouch = true;
			mRotating = 0f;
			mX = GuiInput.mPositionWorld.x;
			mY = GuiInput.mPositionWorld.y;
		}
		else if(mTouch == true && GuiInput.mIsDown == false)
		{
			mTouch = false;
			if(mRotating < mRotatingSelect)
			{
				// Any collider hit under the release point opens the prompt, once a tractor stands here.
				if(Physics.Raycast(Camera.main.ScreenPointToRay(GuiInput.mPositionWorld), out mHit) == true && mHit.collider != null && Player.mTractor != null)
				{
					if(Gui.mTutorial.mActive == true)
					{
						Gui.mTutorial.SetNext("ServiceStart");
					}
					Sound.mTap.Play();
					Gui.mMessage.SetText(((Player.mTractor.mContinuation == false)?(Localization.Get(ETranslate.ServiceStart)):(Localization.Get(ETranslate.ServiceContinue))));
					MessageShow();
				}
			}
		}
		// During the tutorial this block never runs, so mRotating stays 0 and every release counts
		// as a tap.
		if(mTouch == true && Gui.mTutorial.mActive == false)
		{
			mRotating += Mathf.Abs(GuiInput.mPositionWorld.x - mX)+Mathf.Abs(GuiInput.mPositionWorld.y - mY);
			float speed = Time.deltaTime*(Player.mSpeedRotation+Player.mFasterRotation*Player.mSpeedRotationFaster);
			Camera.main.transform.RotateAround(Gui.mCameraPivot.transform.position, Vector3.up, (GuiInput.mPositionWorld.x - mX)/Gui.mRatio*speed);
			// Example: pivot at 2.4, dy 40 and deltaTime 0.02 add 0.4, giving 2.8, which the clamp
			// cuts to 2.5.
			Gui.mCameraPivot.transform.Translate(Vector3.up*(GuiInput.mPositionWorld.y - mY)*Time.deltaTime*mSlow);
			if(Gui.mCameraPivot.transform.position.y < mMoveDownMin || Gui.mCameraPivot.transform.position.y > mMoveUpMax)
			{
				Gui.mCameraPivot.transform.position = new Vector3(Gui.mCameraPivot.transform.position.x, Mathf.Clamp(Gui.mCameraPivot.transform.position.y, mMoveDownMin, mMoveUpMax), Gui.mCameraPivot.transform.position.z);
			}
			Camera.main.transform.LookAt(Gui.mCameraPivot.transform.position);
			mX = GuiInput.mPositionWorld.x;
			mY = GuiInput.mPositionWorld.y;
		}
		else
		{
			Camera.main.transform.RotateAround(Gui.mCameraPivot.transform.position, Vector3.down, Time.deltaTime*mSpeed);
		}
	}
	
	public void SetCarView()
	{
		// Example: yaw 100 gives 240 more degrees, ending at 340.
		float angle = 340f - Camera.main.transform.eulerAngles.y;
		Camera.main.transform.RotateAround(Gui.mCameraPivot.transform.position, Vector3.up, angle);
		Gui.mCameraPivot.transform.position = new Vector3(Gui.mCameraPivot.transform.position.x, mMoveDownMin, Gui.mCameraPivot.transform.position.z);
		Camera.main.transform.LookAt(Gui.mCameraPivot.transform.position);
	}
	
	void onClickMessageOk(GuiButton button, object tag)
	{
		enabled = false;
		gameObject.SetActive(false);
		Player.mTractor.ServiceStart();
		MessageHide();
		if(Gui.mTutorial.mActive == true)
		{
			Gui.mTutorial.SetNext("ServiceStarted");
		}
	}

	void onClickMessageCancel(GuiButton button, object tag)
	{
		MessageHide();
	}

	/// <summary>
	/// Each call adds the handlers again, so MessageHide must run before the next tap or OK would
	/// fire twice.
	/// </summary>
	void MessageShow()
	{
		Gui.mMessage.mButtonOk.onClick += onClickMessageOk;
		Gui.mMessage.mButtonCancel.onClick += onClickMessageCancel;
		Gui.ShowMessage();
	}
	
	void MessageHide()
	{
		Gui.mMessage.mButtonOk.onClick -= onClickMessageOk;
		Gui.mMessage.mButtonCancel.onClick -= onClickMessageCancel;
		Gui.HideMessage();
	}
}
