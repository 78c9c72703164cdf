using UnityEngine;

/// <summary>
/// A part the client pays for when cash runs short; written with the replacement job.
/// </summary>
public class GuiPartClientBuy : GuiWindow
{

}
