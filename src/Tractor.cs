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
