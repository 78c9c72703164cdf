using UnityEngine;
using Xunit;

/// <summary>
/// The vulcanization of a wheel, and the rule of its air gauge.
/// </summary>
public class VulcanizationTest
{
	/// <summary>
	/// Fills for the given tenths of the scale and taps the scale at the last one.
	/// </summary>
	static void FillAndStop(GuiVulcanizationAir air, Vector2 scale, int tenths)
	{
		GuiInput.mDown = false;
		for (int n = 1; n < tenths; n++) air.Input(scale);
		GuiInput.mDown = true;
		air.Input(scale);
		GuiInput.mDown = false;
	}

	[Fact]
	public void AirGaugeStoppedOutsideTheGreenFieldLetsTheTyreDownToFillAgain()
	{
		Content.mTextureMainMenu.Init();
		new GameObject("Sound").AddComponent(typeof(Sound));
		GuiVulcanizationAir air = new GuiVulcanizationAir();
		air.ShowSilent();
		air.Render();
		Vector2 scale = new Vector2(air.mRect.x + air.mRect.width / 2, air.mRect.y + air.mRect.height / 2);
		Gui.mDeltaTime = 0.25f;

		// Below the field; then as far again, which is in the field only if the air stayed in;
		// then above the field. No vulcanization is there to go on, and the gauge stays.
		FillAndStop(air, scale, 3);
		FillAndStop(air, scale, 4);
		FillAndStop(air, scale, 9);
		Assert.Equal(EWindowState.Normal, air.mWindowState);
	}
}
