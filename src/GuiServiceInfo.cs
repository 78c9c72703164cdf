using UnityEngine;

/// <summary>
/// The current service's details; written with the service job.
/// </summary>
public class GuiServiceInfo : GuiWindow
{

}
