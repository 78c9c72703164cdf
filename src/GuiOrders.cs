using UnityEngine;

/// <summary>
/// The orders screen. Add gives every arriving order its card; the screen itself is written with
/// the orders job.
/// </summary>
public class GuiOrders : GuiWindow
{
	public void Add(Service service)
	{
		service.mGui = new GuiOrder();
	}
}
