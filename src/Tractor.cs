using UnityEngine;

/// <summary>
/// The tractor of the accepted service in the workshop, with its units. The service's flow is
/// written with the service job; GuiCar reads the static state.
/// </summary>
public class Tractor : MonoBehaviour
{
	public static EPlace mPlace = EPlace.Groups;
	public static int mUnitsDiagnostics;
	public static int mUnitsDetached;
	public static Transform mSelectedGroup;

	public Service mService;
	public bool mContinuation;

	/// <summary>
	/// Takes an accepted order: the model of its machine stands in the workshop with the service,
	/// and the service button and its time show. One tractor at a time.
	/// </summary>
	public static Tractor Accept(Service service)
	{
		GameObject model = GameObject.Find("Tractors").transform.Find(service.mTractor.ToString()).gameObject;
		model.SetActive(true);
		Tractor tractor = (Tractor)model.AddComponent(typeof(Tractor));
		tractor.mService = service;
		tractor.mContinuation = false;
		Player.mTractor = tractor;
		mPlace = EPlace.Groups;
		Gui.SetButtonService(true);
		Gui.mCarTime.SetService(service);
		return tractor;
	}

	public static void Save()
	{
	}

	public static void Load()
	{
	}

	public void ServiceStart()
	{
	}

	public void SetBodyView()
	{
	}

	public void AttachedUnit(Unit unit)
	{
	}

	public void SetRepaired(Unit unit)
	{
	}

	public void SetVulcanized(Unit unit)
	{
	}

	public void ShowBack()
	{
	}

	public void Diagnostics()
	{
	}

	public void ServiceResignation()
	{
	}
}
