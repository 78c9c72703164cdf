/*
 * The tractor of the accepted service in the workshop, with its units. Accept puts the machine in
 * the workshop and builds its unit graph; ServiceStart takes the player to it. The places are the
 * three groups (Groups) and one group's parts (Group): a tap enters a group or selects a part, and
 * Back steps out again. GuiCar reads the static state, GuiUnit and GuiDetached call the actions.
 */
using UnityEngine;
using System.Collections.Generic;

public class Tractor : MonoBehaviour
{
	public static EPlace mPlace = EPlace.Groups;
	public static int mUnitsDiagnostics;
	public static int mUnitsDetached;
	public static Transform mSelectedGroup;
	public static Unit mSelectedUnit;

	public Service mService;
	public bool mContinuation;
	/// <summary>
	/// What the parts put in from the player's stock are worth; the customer pays it.
	/// </summary>
	public int mPartsCash;
	public List<Unit> mUnits = new List<Unit>();

	/// <summary>
	/// One node a group, in EPartGroup's order; each unit's mGroup is one of them.
	/// </summary>
	private Transform[] mGroups = new Transform[(int)EPartGroup.Count];

	private bool mTouch;
	private float mRotating;
	private float mX;
	private float mY;
	private RaycastHit mHit = new RaycastHit();

	/// <summary>
	/// What the view turns around and zooms to: the machine's pivot, or the part zoomed on.
	/// </summary>
	private Vector3 mPivot;
	private float mDistanceMin = 1.5f;
	private float mDistanceMax = 8f;
	/// <summary>
	/// When the last tap beside the machine came; a second one within mDoubleTap resets the view.
	/// </summary>
	private float mTapTime = -1f;
	private float mDoubleTap = 0.3f;

	/// <summary>
	/// Takes an accepted order: the model of its machine stands in the workshop with the service,
	/// and the service button and its time show. One tractor at a time. It takes no touch until
	/// the service starts.
	/// </summary>
	public static Tractor Accept(Service service)
	{
		GameObject model = GameObject.Find("Tractors").transform.Find(service.mTractor.ToString()).gameObject;
		model.SetActive(true);
		Tractor tractor = (Tractor)model.AddComponent(typeof(Tractor));
		tractor.mService = service;
		tractor.mContinuation = false;
		tractor.enabled = false;
		Player.mTractor = tractor;
		mPlace = EPlace.Groups;
		mSelectedGroup = null;
		mSelectedUnit = null;
		mUnitsDetached = 0;
		tractor.SetUnits();
		tractor.SetBodyView();
		Gui.SetButtonService(true);
		Gui.mCarTime.SetService(service);
		return tractor;
	}

	/// <summary>
	/// The unit graph: a unit's children are the units that must come off first. All of them are
	/// set before any Unit.Set, which hands the children their parents.
	/// </summary>
	private void SetUnits()
	{
		for (int g = 0; g < mGroups.Length; g++)
		{
			string name = ((EPartGroup)g).ToString();
			mGroups[g] = transform.Find(name);
			if (mGroups[g] == null)
			{
				mGroups[g] = new GameObject(name).transform;
				mGroups[g].parent = transform;
			}
		}

		TractorData data = TractorData.Get(mService.mTractor);
		foreach (UnitData unitData in data.mUnits)
		{
			Transform node = transform.Find(unitData.mName);
			Unit unit = (Unit)node.gameObject.AddComponent(typeof(Unit));
			unit.mCollider = node.Find("Kolizja");
			mUnits.Add(unit);
		}
		for (int i = 0; i < mUnits.Count; i++)
		{
			foreach (string name in data.mUnits[i].mDetached)
				mUnits[i].mChilds.Add(GetUnit(name));
		}
		foreach (List<ServiceUnit> list in new List<ServiceUnit>[] { mService.mChassis, mService.mEngine, mService.mWheel })
		{
			foreach (ServiceUnit serviceUnit in list)
			{
				Unit unit = GetUnit(serviceUnit.mData.mName);
				unit.Set(mGroups[(int)serviceUnit.mData.mPart.mGroup]);
				unit.SetService(serviceUnit);
			}
		}
		SetUnitsDiagnostics();
	}

	private Unit GetUnit(string name)
	{
		return mUnits.Find(unit => unit.name == name);
	}

	public void ServiceStart()
	{
		mContinuation = true;
		enabled = true;
		mTouch = false;
		ResetView();
		Gui.mCar.SetService(mService);
		ShowGroups();
	}

	private void Update()
	{
		// An open window takes the touch, and a press on a widget is not the machine's.
		if (Gui.mInput != null)
		{
			mTouch = false;
			return;
		}
		if (!mTouch && GuiInput.mIsDown && GuiInput.mOver == null && !GuiInput.mDownButton)
		{
			mTouch = true;
			mRotating = 0;
		}
		else if (mTouch && !GuiInput.mIsDown)
		{
			mTouch = false;
			// A release after little movement is a tap on what lies under it; a drag turns the view.
			if (mRotating < 10 && Physics.Raycast(Camera.main.ScreenPointToRay(GuiInput.mPositionWorld), out mHit) && mHit.collider != null)
				Touch(mHit.collider.transform);
			// Two taps beside the machine in quick succession put the view back where it began.
			else if (mRotating < 10)
			{
				if (Player.mResetPosition && Time.time - mTapTime < mDoubleTap)
					ResetView();
				mTapTime = Time.time;
			}
		}
		else if (mTouch)
		{
			mRotating += Mathf.Abs(GuiInput.mPositionWorld.x - mX) + Mathf.Abs(GuiInput.mPositionWorld.y - mY);
			Camera.main.transform.RotateAround(mPivot, Vector3.up, (GuiInput.mPositionWorld.x - mX) / Gui.mRatio * Time.deltaTime * (Player.mSpeedRotation + Player.mFasterRotation * Player.mSpeedRotationFaster));
		}
		mX = GuiInput.mPositionWorld.x;
		mY = GuiInput.mPositionWorld.y;
		// The wheel or a pinch moves the camera to or from what it turns around, a positive
		// offset nearer, at the repair view's speed.
		if (GuiInput.mZoom)
		{
			float speed = Time.deltaTime * (Player.mSpeedZoom + Player.mFasterZoom * Player.mSpeedZoomFaster);
			float distance = (Camera.main.transform.position - mPivot).magnitude - GuiInput.mZoomOffset + (GuiInput.mZoomOffset > 0 ? -speed : speed);
			Camera.main.transform.position = mPivot - Camera.main.transform.forward * Mathf.Clamp(distance, mDistanceMin, mDistanceMax);
		}
	}

	/// <summary>
	/// The view the service starts with: the workshop's camera turned to the machine.
	/// </summary>
	private void ResetView()
	{
		Camera.main.transform.position = Gui.mCameraPosition;
		Camera.main.transform.LookAt(Gui.mCameraPivot.position);
		Player.mWorkshop.SetCarView();
		mPivot = Gui.mCameraPivot.position;
	}

	/// <summary>
	/// In Groups a tap on a part (its Kolizja) enters its group; in a group a tap on one of its
	/// parts selects it.
	/// </summary>
	private void Touch(Transform hit)
	{
		Unit unit = (Unit)hit.parent.GetComponent(typeof(Unit));
		if (mPlace == EPlace.Groups && unit != null)
			ShowGroup(unit.mGroup);
		else if (mPlace == EPlace.Group && unit != null && unit.mGroup == mSelectedGroup)
			Select(unit);
	}

	/// <summary>
	/// The whole machine with its three groups; detached parts show in place, faded.
	/// </summary>
	public void ShowGroups()
	{
		Deselect();
		mPlace = EPlace.Groups;
		mSelectedGroup = null;
		foreach (Unit unit in mUnits)
			unit.ShowGroups();
		SetUnitsDiagnostics();
	}

	/// <summary>
	/// One group's parts that are on the machine; the rest is hidden.
	/// </summary>
	public void ShowGroup(Transform group)
	{
		Deselect();
		mPlace = EPlace.Group;
		mSelectedGroup = group;
		foreach (Unit unit in mUnits)
		{
			if (unit.mDetachingAttaching)
				unit.SetAttachedDetached();
			bool shown = unit.mGroup == group && unit.mAttached;
			unit.SetVisibility(shown);
			if (shown)
			{
				unit.SetPosition();
				unit.SetColor();
			}
		}
		SetUnitsDiagnostics();
	}

	/// <summary>
	/// Selects a part, on the machine or detached, in its own group: its name shows and GuiUnit
	/// offers what can be done with it.
	/// </summary>
	public void Select(Unit unit)
	{
		if (mSelectedGroup != unit.mGroup)
			ShowGroup(unit.mGroup);
		else
			Deselect();
		mSelectedUnit = unit;
		if (unit.mAttached)
		{
			unit.Select();
			// The view comes close to the part and turns around it.
			if (Player.mAutomaticZoom)
			{
				mPivot = unit.transform.position;
				Camera.main.transform.position = mPivot - Camera.main.transform.forward * mDistanceMin;
				Camera.main.transform.LookAt(mPivot);
			}
		}
		Gui.SetPartName(Localization.Get(unit.mService.mData.mPart.mTranslate));
		Gui.mCar.mUnit.Set(unit);
		// The tutorial hears of the part's group ("Wheel").
		if (Gui.mTutorial.mActive) Gui.mTutorial.SetNext(unit.mGroup.name);
	}

	public void Deselect()
	{
		if (mSelectedUnit == null)
			return;
		// A unit that has started to come off is no longer selected and keeps running.
		if (mSelectedUnit.mSelected)
			mSelectedUnit.Deselect();
		mSelectedUnit = null;
		Gui.SetPartName(string.Empty);
		Gui.mCar.mUnit.Set(null);
	}

	/// <summary>
	/// Detaches the selected part when nothing sits on it any more.
	/// </summary>
	public void Detach()
	{
		Unit unit = mSelectedUnit;
		unit.SetCanBeDetached();
		if (!unit.mCanBeDetached)
		{
			Gui.mMessage.SetInfo(Localization.Get(ETranslate.CarUnitDetachedFirst));
			Gui.mMessage.mButtonOk.onClick += onClickMessageOk;
			Gui.ShowMessage();
			return;
		}
		unit.SetDetachedByScrew();
		// A part that needs a wrench offers the key instead: the toolbox and the screw end in
		// DetachUnit.
		if (unit.mDetachByScrew)
		{
			Gui.mCar.mUnit.Set(unit);
			if (!Player.mTutorialToolbox)
				Gui.mTutorial.StartToolbox();
			return;
		}
		DetachUnit(unit);
	}

	public void DetachUnit(Unit unit)
	{
		// The detach runs in the unit's Update, and it ends without telling the tractor.
		unit.enabled = true;
		unit.Detach();
		Deselect();
		mUnitsDetached++;
		Sound.mDetach.Play();
	}

	/// <summary>
	/// Puts the selected part back, or asks for the detached part under it first.
	/// </summary>
	public void Attach()
	{
		Unit unit = mSelectedUnit;
		Unit first = unit.GetFirstAttached();
		if (first != null)
		{
			Gui.mCar.mUnit.ShowAttachedFirst(first);
			return;
		}
		Deselect();
		unit.Attach();
	}

	/// <summary>
	/// A new part for the selected broken one: from stock, else bought in the warehouse, or paid
	/// by the customer when the cash is short and none is on its way.
	/// </summary>
	public void Replace()
	{
		Unit unit = mSelectedUnit;
		Part part = unit.mService.mData.mPart;
		if (part.mCount > 0)
		{
			part.Take();
			mPartsCash += part.mPrice;
			SetReplaced(unit);
		}
		else if (Player.mCash >= part.mPrice || part.mDeliveryCount > 0)
		{
			Gui.mPartBuy.Show(part);
		}
		else
		{
			Gui.mPartClientBuy.Set(unit);
			Gui.ShowPopup(Gui.mPartClientBuy);
		}
	}

	/// <summary>
	/// The unit is new and good, also in the service's own record that Tractor.dat keeps.
	/// </summary>
	public void SetReplaced(Unit unit)
	{
		unit.SetStatus(100);
		unit.mService.mStatus = 100;
		mService.SetReplaced((int)unit.Group);
		Player.SetReplaced(unit);
		Select(unit);
	}

	/// <summary>
	/// The end of an attach; it may finish the service.
	/// </summary>
	public void AttachedUnit(Unit unit)
	{
		mUnitsDetached--;
		Sound.mAttach.Play();
		Finish();
	}

	/// <summary>
	/// With nothing broken or worn left and every part on, the service is finished and its
	/// summary shows; its OK pays.
	/// </summary>
	private void Finish()
	{
		if (mUnitsDetached == 0 && mService.mUnitsRedCount == 0 && mService.mUnitsYellowCount == 0)
		{
			mService.mFinished = true;
			Gui.mServiceComplete.Set(mService, mPartsCash);
			Gui.ShowPopup(Gui.mServiceComplete);
			if (Gui.mTutorial.mActive) Gui.mTutorial.SetNext("ServiceComplete");
		}
	}

	/// <summary>
	/// The summary's OK: the machine leaves, then the service is paid.
	/// </summary>
	public void ServiceComplete()
	{
		ServiceEnd();
		Player.SetService(mService);
	}

	/// <summary>
	/// Repairs the selected detached part in the repair view; the machine takes no touch meanwhile.
	/// </summary>
	public void Repair()
	{
		mPlace = EPlace.Repairing;
		enabled = false;
		Gui.mCar.mUnit.SetHided();
		Gui.mCar.mDisableDiagnostic = true;
		Gui.mCar.mDisableDetached = true;
		UnitRepair.Set(mSelectedUnit);
	}

	/// <summary>
	/// The repaired part counts for the service, and its status is kept with the service's.
	/// </summary>
	public void SetRepaired(Unit unit)
	{
		unit.mService.mStatus = unit.mStatus;
		mService.SetRepaired((int)unit.Group);
		Player.SetRepaired(unit);
	}

	/// <summary>
	/// Takes the selected detached wheel to the vulcanization machine, which takes the touch until
	/// it is done or Back is tapped. The wheel stays selected to come back to.
	/// </summary>
	public void Vulcanize()
	{
		mPlace = EPlace.Vulcanization;
		enabled = false;
		Gui.mCar.mUnit.Set(null);
		Player.mVulcanization.Show(mSelectedUnit);
	}

	/// <summary>
	/// A vulcanized wheel counts as replaced when it was red and as repaired when it was yellow.
	/// Its service status follows, so a reload keeps the counts.
	/// </summary>
	public void SetVulcanized(Unit unit)
	{
		Player.SetVulcanized();
		if (unit.mStatusBaseType != EUnitStatus.Red)
		{
			SetRepaired(unit);
			return;
		}
		unit.mService.mStatus = unit.mStatus;
		mService.SetReplaced((int)unit.Group);
		Player.SetReplaced(unit);
	}

	/// <summary>
	/// One step out of the current place.
	/// </summary>
	public void ShowBack()
	{
		switch (mPlace)
		{
			case EPlace.Vulcanization:
				// After a vulcanization the machine hides itself once more; a second Hide is harmless.
				Player.mVulcanization.Hide();
				mPlace = EPlace.Group;
				enabled = true;
				Select(mSelectedUnit);
				break;
			case EPlace.Group:
				if (mSelectedUnit != null)
					Deselect();
				else
					ShowGroups();
				break;
			case EPlace.Toolbox:
				Player.mToolbox.Hide();
				break;
			case EPlace.ToolScrew:
				Player.mToolScrew.Hide();
				break;
			case EPlace.Repairing:
				// A repair left early keeps what was done; the part stays selected.
				UnitRepair.mRepair.Back();
				mPlace = EPlace.Group;
				enabled = true;
				Gui.mCar.mDisableDiagnostic = false;
				Gui.mCar.mDisableDetached = false;
				Gui.mCar.mUnit.Set(mSelectedUnit);
				break;
		}
	}

	/// <summary>
	/// Diagnoses the parts not yet diagnosed in the whole machine, or in the selected group.
	/// </summary>
	public void Diagnostics()
	{
		List<Unit> units = mUnits.FindAll(ToDiagnose);
		foreach (Unit unit in units)
			unit.SetDiagnosed();
		// The selected part's actions follow its new status: a detached part found broken goes
		// back on no more.
		Gui.mCar.mUnit.Set(mSelectedUnit);
		mUnitsDiagnostics = 0;
		Player.SetDiagnosed(units.Count);
		Gui.mDiagnostics.Show(units);
		if (Gui.mTutorial.mActive) Gui.mTutorial.SetNext("Diagnostics");
	}

	private bool ToDiagnose(Unit unit)
	{
		return (mSelectedGroup == null || unit.mGroup == mSelectedGroup) && unit.mStatusType == EUnitStatus.Unknown;
	}

	private void SetUnitsDiagnostics()
	{
		mUnitsDiagnostics = mUnits.FindAll(ToDiagnose).Count;
	}

	/// <summary>
	/// The service is given up: lost, nothing paid.
	/// </summary>
	public void ServiceResignation()
	{
		ServiceEnd();
	}

	/// <summary>
	/// The workshop comes back and the machine leaves it, its parts on and unpainted.
	/// </summary>
	public void ServiceEnd()
	{
		Deselect();
		Player.mWorkshop.Show();
		Gui.mCar.EndService();
		Gui.mCarTime.EndService();
		Gui.SetButtonService(false);
		Player.mTractor = null;
		foreach (Unit unit in mUnits)
		{
			unit.mStatusType = EUnitStatus.Unknown;
			unit.SetAttached();
			DestroyObject(unit);
		}
		gameObject.SetActive(false);
		DestroyObject(this);
	}

	/// <summary>
	/// The body paint: plain at the lowest quality, else reflecting the workshop it stands in, in
	/// the service's colour.
	/// </summary>
	public void SetBodyView()
	{
		Material paint = Player.mQuality == 0 ? Content.mMaterialTractor : (Player.mWorkshopSet == 1 ? Content.mMaterialTractorW1 : Content.mMaterialTractorW2);
		paint.color = mService.mColor;
		renderer.material = paint;
	}

	void onClickMessageOk(GuiButton button, object tag)
	{
		Gui.mMessage.mButtonOk.onClick -= onClickMessageOk;
		Gui.HideMessage();
	}

	/// <summary>
	/// Writes Tractor.dat, without a tractor too, so an ended service does not come back. A
	/// finished one is kept until its summary's OK pays it.
	/// </summary>
	public static void Save()
	{
		Data.Prepare();
		if (Player.mTractor != null)
		{
			Player.mTractor.mService.SaveData();
			foreach (Unit unit in Player.mTractor.mUnits)
				unit.SaveData();
			Data.AddGroup("Tractor");
			Data.AddData("Continuation", Player.mTractor.mContinuation);
			Data.AddData("Parts", Player.mTractor.mPartsCash);
		}
		Data.Save("Tractor.dat");
	}

	/// <summary>
	/// Brings the accepted service back as it was: the service, then each unit by its code.
	/// </summary>
	public static void Load()
	{
		if (!Data.Load("Tractor.dat"))
			return;
		Tractor tractor = null;
		foreach (DataGroup group in Data.mGroups)
		{
			switch (group.mName)
			{
				case "Service":
					tractor = Accept(new Service(group));
					break;
				case "Unit":
					string code = group.mItems[0].GetString(0);
					tractor.mUnits.Find(unit => unit.mService.mData.mCode == code).LoadData(group);
					break;
				case "Tractor":
					tractor.mContinuation = group.mItems[0].GetBool(0);
					foreach (DataItem item in group.mItems)
						if (item.GetName() == "Parts")
							tractor.mPartsCash = item.GetInt(0);
					break;
			}
		}
		if (tractor == null)
			return;
		// A detached part stays off the machine, and may go back once its parents are on.
		foreach (Unit unit in tractor.mUnits)
		{
			if (!unit.mAttached)
			{
				unit.SetCanBeAttached();
				unit.SetVisibility(false);
				mUnitsDetached++;
			}
			// A repair that turned green before the game stopped, with its "Fixed!" not yet
			// confirmed, counts now; else the service would keep a yellow part it cannot fix.
			if (unit.mService != null && unit.mStatusType == EUnitStatus.Green && unit.mService.mStatus >= Service.mRed && unit.mService.mStatus < Service.mYellow)
				tractor.SetRepaired(unit);
		}
		tractor.SetUnitsDiagnostics();
		// A service finished before the game stopped shows its summary again, to be paid.
		tractor.Finish();
	}
}
