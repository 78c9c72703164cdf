using UnityEngine;

/// <summary>
/// The tutorial; its steps are written with the tutorial job.
/// </summary>
public class GuiTutorial : GuiWindow
{
	public bool mActive;

	public void Start()
	{
	}

	public void StartRepair()
	{
	}

	public void StartVulcanization()
	{
	}

	/// <summary>
	/// The player did the step named by key.
	/// </summary>
	public void SetNext(string key)
	{
	}
}
