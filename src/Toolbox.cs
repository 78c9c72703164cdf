/*
 * The tool cabinet in the workshop; a scene object that registers itself like the vulcanization
 * machine. A part that must be unscrewed brings the camera here (its Pivot child); the player taps
 * a wrench (Tool) in the upper (normal) or middle (socket) drawer. A wrench that does not fit the
 * part is refused, the one that fits goes on to the screw (ToolScrew).
 */
using UnityEngine;

public class Toolbox : MonoBehaviour
{
	private Transform mPivot;
	private Unit mUnit;
	private Vector3 mCameraPosition;
	private Quaternion mCameraRotation;
	private RaycastHit mHit = new RaycastHit();

	private void Awake()
	{
		Player.mToolbox = this;
	}

	private void Start()
	{
		enabled = false;
		mPivot = transform.Find("Pivot");
	}

	public void Show(Unit unit)
	{
		mUnit = unit;
		enabled = true;
		Tractor.mPlace = EPlace.Toolbox;
		Player.mTractor.enabled = false;
		Gui.mCar.mUnit.Set(null);
		Player.mWorkshop.gameObject.SetActive(true);
		mCameraPosition = Camera.main.transform.position;
		mCameraRotation = Camera.main.transform.rotation;
		Camera.main.transform.position = mPivot.position;
		Camera.main.transform.rotation = mPivot.rotation;
		Gui.mCar.mDisableDiagnostic = true;
		Gui.mCar.mDisableDetached = true;
		if (Gui.mTutorial.mActive) Gui.mTutorial.SetNext("Toolbox");
	}

	public void Hide()
	{
		enabled = false;
		Tractor.mPlace = EPlace.Group;
		Player.mTractor.enabled = true;
		Gui.mCar.mUnit.Set(mUnit);
		Player.mWorkshop.gameObject.SetActive(false);
		Camera.main.transform.position = mCameraPosition;
		Camera.main.transform.rotation = mCameraRotation;
		GuiInput.Clear();
		Gui.mCar.mDisableDiagnostic = false;
		Gui.mCar.mDisableDetached = false;
	}

	private void Update()
	{
		if (Gui.mInput != null || !GuiInput.mDown || GuiInput.mOver != null)
		{
			return;
		}
		Physics.Raycast(Camera.main.ScreenPointToRay(GuiInput.mPositionWorld), out mHit);
		Tool tool = mHit.collider == null ? null : (Tool)mHit.collider.GetComponent(typeof(Tool));
		if (tool == null)
		{
			return;
		}
		if (!tool.Fits(mUnit.mService.mData.mPart))
		{
			Gui.mMessage.SetInfo(Localization.Get(ETranslate.WrenchNotCorrect));
			Gui.mMessage.mButtonOk.onClick += onClickMessageOk;
			Gui.ShowMessage();
			return;
		}
		Sound.mTap.Play();
		Player.mTool = tool;
		Hide();
		Player.mToolScrew.Show(mUnit);
	}

	void onClickMessageOk(GuiButton button, object tag)
	{
		Gui.mMessage.mButtonOk.onClick -= onClickMessageOk;
		Gui.HideMessage();
	}
}
