using UnityEngine;

/// <summary>
/// Progress and result of a diagnosis; written with the diagnostics job.
/// </summary>
public class GuiDiagnostics : GuiWindow
{

}
