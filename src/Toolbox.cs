using UnityEngine;

/// <summary>
/// The toolbox in the workshop; a scene object that registers itself like the vulcanization
/// machine. Its use is written with the toolbox job.
/// </summary>
public class Toolbox : MonoBehaviour
{
	private void Awake()
	{
		Player.mToolbox = this;
	}
}
