using UnityEngine;

/// <summary>
/// The options screen (quality, rotation and zoom, music and sound, credits, achievements,
/// highscore, advertisement). Its pages are written with the options job.
/// </summary>
public class GuiOptions : GuiWindow
{
	/// <summary>
	/// Returns from a sub-page to the options' main page.
	/// </summary>
	public void Back()
	{
	}
}
