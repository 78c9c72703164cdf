using UnityEngine;

/// <summary>
/// The notice of a completed task; written with the tasks job.
/// </summary>
public class GuiTaskComplete : GuiWindow
{
	public Task mTask;
	public GuiButton mButtonOk = new GuiButton(Content.mTextureMainMenu, 31, 56);

	public void Show(Task task)
	{
		mTask = task;
	}
}
