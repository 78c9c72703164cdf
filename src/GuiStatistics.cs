using UnityEngine;

/// <summary>
/// The statistics screen; its rows are written with the statistics job.
/// </summary>
public class GuiStatistics : GuiWindow
{

}
