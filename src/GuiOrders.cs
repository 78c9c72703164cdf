using UnityEngine;

/// <summary>
/// The orders screen. Add gives every arriving order its card; the screen itself is written with
/// the orders job.
/// </summary>
public class GuiOrders : GuiWindow
{
	public System.Collections.Generic.List<GuiOrder> mOrders = new System.Collections.Generic.List<GuiOrder>();

	public void Add(Service service)
	{
		service.mGui = new GuiOrder(service);
		mOrders.Add(service.mGui);
	}
}
