using UnityEngine;

/// <summary>
/// The warehouse tab of the workshop, the parts shop; written with the warehouse job.
/// </summary>
public class GuiWarehouse : GuiWindow
{
	public GuiWarehouse(GuiWindow window)
	{
		SetPosition(0, 0, (int)window.mRect.width, (int)window.mRect.height);
	}

	public void SetLevelAvailable(bool init)
	{
	}
}
