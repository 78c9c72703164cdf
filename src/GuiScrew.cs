using UnityEngine;

/// <summary>
/// Display of the wrench step; written with the toolbox job.
/// </summary>
public class GuiScrew : GuiWindow
{

}
