using UnityEngine;

/// <summary>
/// The repair overlay: the pattern to follow and the unit's progress; written with the repair job.
/// </summary>
public class GuiUnitRepair : GuiWindow
{
	/// <summary>
	/// 0 repairs by rubbing, 1 by tapping.
	/// </summary>
	public void SetType(int type)
	{
	}

	public void SetStatus(Unit unit)
	{
	}
}
