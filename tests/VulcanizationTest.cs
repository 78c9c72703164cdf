using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The vulcanization of a wheel, by hand and for coins, and the rule of its air gauge.
/// </summary>
[Collection("InProcess")]
public class VulcanizationTest
{
	// To the main screen, on with the service, the detached parts, the wheel, and to the machine.
	const string ToMachine = "wait 1\ntap 400 240\nwait 1.5\ntap 400 240\nwait 2\ntap 400 400\nwait 1\n" +
		"touch Tractors/WT25/P_Hak/Kolizja 400 300\nwait 1\ntap 259 296\nwait 1\ntap 756 346\nwait 1\ntap 400 193\nwait 1\n";

	// Drags across the rim, whose centre is at 400 240: above it rightwards and below it leftwards
	// turn it clockwise, a little less than half a turn each. Then down the balancer's wheel.
	const string Rim = "touch Warsztat_1/Vulcanization/WheelUp/Tire/Kolizja ";
	const string Above = Rim + "100 200 700 200 0.5\n", Below = Rim + "700 280 100 280 0.5\n";
	const string AboveBack = Rim + "700 200 100 200 0.5\n", BelowBack = Rim + "100 280 700 280 0.5\n";
	const string Down = "touch Warsztat_1/Vulcanization/WheelSide/Kolizja 400 160 400 470 0.5\n";

	/// <summary>
	/// Runs a started WT25 service whose front wheel is off and diagnosed with the given status.
	/// </summary>
	static string Run(string script, int status, out string save)
	{
		string tractor = "|Service^Tractor:0^Color:200:30:30^Data:A1^Client:0^Level:1^Player:5^Workshop:1^Fast:0^Cash:300^Time:600^Available:600^New:0^Unit:WA1:" + status +
			"|Unit^C:WA1^S:" + status + "^A:0^B:0^D:0:0:1^T:1|Tractor^Continuation:1\n";
		// A red wheel offers Replace first, then Vulcanize.
		return StartTest.RunHost(ToMachine + (status < Service.mRed ? "tap 53 254\n" : "tap 53 174\n") + "wait 1\n" + script, "|Main^Cash:1234:56^Player:3:40^Workshop:2:4^Tutorial:1:1:1", "en_US.UTF-8", out save, "Tractor.dat", tractor);
	}

	static string Read(string save, string file)
	{
		return File.ReadAllText(Path.Combine(save, file));
	}

	[Fact]
	public void RedWheelTyreOffTyreOnAirAndBalanceTurnsGreenAndCountsAsReplaced()
	{
		string save;
		string output = Run(Above + "screen\n" + Below + Above + "wait 1.2\n" + AboveBack + BelowBack + AboveBack +
			"wait 1.4\nscreen\ntap 400 411\nwait 1\n" + Down + Down + Down + Down + "wait 9\nscreen\n", 20, out save);

		Assert.Contains("image MainMenu 131 23 174 52 52\ntext \"45%\"", output);
		// The air gauge with its needle; at the end the wheel may go back on.
		Assert.Contains("image MainMenu 96 ", output.Substring(output.IndexOf("image MainMenu 142 ")));
		Assert.Contains("image MainMenu 51 ", output.Substring(output.LastIndexOf("image MainMenu 27 0 0 ")));
		Assert.Contains("^Units:0:1^Cash:0:0^Points:0:0^Tasks:0^Vulcanized:1^", Read(save, "Stats.dat"));
		Assert.Contains("|Unit^C:WA1^S:100^A:0^", Read(save, "Tractor.dat"));
	}

	[Fact]
	public void YellowWheelForCoinsTurnsGreenAndCountsAsRepaired()
	{
		string save;
		string output = Run("tap 49 310\nwait 1\nscreen\ntap 259 296\nwait 1\n", 50, out save);

		Assert.Contains("text \"Automatic vulcanization\\ncosts 2 Coins.\\nDo you want to proceed?\"", output);
		Assert.Contains("^Cash:1234:54^", Read(save, "Main.dat"));
		Assert.Contains("^Units:1:0^Cash:0:0^Points:0:0^Tasks:0^Vulcanized:1^", Read(save, "Stats.dat"));
		Assert.Contains("|Unit^C:WA1^S:100^A:0^", Read(save, "Tractor.dat"));
	}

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
