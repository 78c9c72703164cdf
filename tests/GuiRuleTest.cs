using UnityEngine;
using Xunit;

/// <summary>
/// The button rule the menus rest on: one click per press that lands on it, only while active
/// and taking input.
/// </summary>
[Collection("InProcess")]
public class GuiRuleTest
{
	static void Frame(GuiButton button, float x, float y, bool held)
	{
		Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		Input.mouseButton = held;
		GuiInput.Process();
		button.Input(GuiInput.mPosition);
	}

	[Fact]
	public void ButtonClicksOncePerPressOnlyWhileActiveAndTakingInput()
	{
		Content.mTextureMainMenu.Init();
		GuiButton button = new GuiButton(Content.mTextureMainMenu, 28, 72);
		button.SetPosition(100, 100);
		int clicks = 0;
		button.onClick += (sender, tag) => clicks++;

		Frame(button, 10, 10, true);
		Frame(button, 10, 10, false);
		Assert.Equal(0, clicks);
		Assert.Null(GuiInput.mOver);

		Frame(button, 150, 130, true);
		Frame(button, 150, 130, true);
		Assert.Equal(1, clicks);
		Assert.Same(button, GuiInput.mOver);
		Frame(button, 150, 130, false);

		button.mActive = false;
		Frame(button, 150, 130, true);
		Frame(button, 150, 130, false);
		button.mActive = true;
		button.mInput = false;
		Frame(button, 150, 130, true);
		Frame(button, 150, 130, false);
		Assert.Equal(1, clicks);
	}
}
