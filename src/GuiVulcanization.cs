using UnityEngine;

/// <summary>
/// The vulcanization overlay: a step icon and a progress text; written with the vulcanization job.
/// </summary>
public class GuiVulcanization : GuiWindow
{
	public void SetInfo(string info)
	{
	}

	public void ShowIcon(int frame)
	{
	}

	public void HideIcon()
	{
	}
}
