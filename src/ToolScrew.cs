using UnityEngine;

/// <summary>
/// Turning the wrench on a screw; written with the toolbox job.
/// </summary>
public class ToolScrew : MonoBehaviour
{
}
