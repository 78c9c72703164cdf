using UnityEngine;

/// <summary>
/// An order's details and its acceptance; written with the orders job.
/// </summary>
public class GuiOrderInfo : GuiWindow
{

}
