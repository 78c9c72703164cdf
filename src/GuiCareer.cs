using UnityEngine;

/// <summary>
/// Buying or choosing a career item; written with the workshop job.
/// </summary>
public class GuiCareer : GuiWindow
{
	public void Show(GuiButton button, Career career)
	{
	}
}
