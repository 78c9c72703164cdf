using UnityEngine;

/// <summary>
/// The selected unit's action panel; written with the service job.
/// </summary>
public class GuiUnit : GuiWindow
{

}
