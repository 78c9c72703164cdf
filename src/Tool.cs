using UnityEngine;

/// <summary>
/// The wrench taken from the toolbox; written with the toolbox job.
/// </summary>
public class Tool : MonoBehaviour
{
}
