using UnityEngine;

/// <summary>
/// Buying parts for the warehouse; written with the warehouse job.
/// </summary>
public class GuiPartBuy : GuiWindow
{

}
