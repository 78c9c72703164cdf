using UnityEngine;

/// <summary>
/// One order's card in the orders list; written with the orders job.
/// </summary>
public class GuiOrder : GuiItem
{
	public bool mActive = true;
	public int mRefresh;
}
