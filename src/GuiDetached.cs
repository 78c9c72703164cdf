using UnityEngine;

/// <summary>
/// The list of detached units; written with the service job.
/// </summary>
public class GuiDetached : GuiWindow
{
	public void Refresh()
	{
	}

	/// <summary>
	/// A detached unit was diagnosed.
	/// </summary>
	public void SetStatus(Unit unit)
	{
	}
}
