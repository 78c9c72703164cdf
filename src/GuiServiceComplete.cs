using UnityEngine;

/// <summary>
/// The summary of a finished service; written with the service job.
/// </summary>
public class GuiServiceComplete : GuiWindow
{

}
