using UnityEngine;

/// <summary>
/// The pressure gauge of the vulcanization; written with the vulcanization job.
/// </summary>
public class GuiVulcanizationAir : GuiWindow
{

}
