using UnityEngine;

/// <summary>
/// The tasks screen; its content is written with the tasks job.
/// </summary>
public class GuiTasks : GuiWindow
{

}
