using System.IO;
using Xunit;

/// <summary>
/// The service on the tractor: start, diagnostics, a group and its parts, detach and attach in
/// the order the parts sit, quit and continue; and resignation when coins are short.
/// </summary>
public class ServiceTest
{
	const string ToMain = "wait 1\ntap 400 240\nwait 1.5\ntap 400 240\nwait 2\ntap 400 400\nwait 1\n";

	// The tap on the machine, then OK on the question (at 259 296, as on every two-button pop-up).
	const string Start = "touch Tractors/WT25/P_Hak/Kolizja 400 300\nwait 1\nscreen\ntap 259 296\nwait 1\n";

	// An accepted WT25 order, not started: the alternator red, the hitch yellow, the rest good.
	const string Accepted = "|Service^Tractor:0^Color:200:30:30^Data:A1^Client:0^Level:1^Player:5^Workshop:1^Fast:0^Cash:300^Time:600^Available:600^New:0^Unit:E4:20^Unit:C6:50|Tractor^Continuation:0\n";

	// The car panel's slots: back or resignation, diagnostics, detached; the part panel's first button.
	const string Back = "tap 756 174\nwait 1\n", Diagnostics = "tap 756 260\nwait 1\n", Detached = "tap 756 346\nwait 1\n", Part = "tap 53 174\nwait 1\n";

	static string Read(string save, string file)
	{
		return File.ReadAllText(Path.Combine(save, file));
	}

	/// <summary>
	/// The save group of the unit with the given code in Tractor.dat.
	/// </summary>
	static string UnitGroup(string tractorDat, string code)
	{
		int at = tractorDat.IndexOf("|Unit^C:" + code + "^");
		return tractorDat.Substring(at, tractorDat.IndexOf('|', at + 1) - at);
	}

	[Fact]
	public void DiagnoseDetachInOrderQuitAndContinue()
	{
		string save;
		string output = StartTest.RunHost(ToMain + Start +
			Diagnostics + "tap 259 296\nwait 1\nscreen\ntap 400 336\nwait 1\n" +
			// Into the wheels, the knuckle first: the wheel still sits on it.
			"touch Tractors/WT25/K1_Zwrotnica/Kolizja 400 300\ntouch Tractors/WT25/K1_Zwrotnica/Kolizja 400 300\n" + Part + "screen\ntap 400 296\nwait 1\n" +
			"touch Tractors/WT25/K1_KoloP/Kolizja 400 300\n" + Part + "touch Tractors/WT25/K1_Zwrotnica/Kolizja 400 300\n" + Part,
			"|Main^Cash:1234:56^Player:3:40^Workshop:2:4", "en_US.UTF-8", out save, "Tractor.dat", Accepted);

		Assert.Contains("text \"Do you want to start the service?\"", output);
		string diagnosed = output.Substring(output.IndexOf("text \"Done!\""));
		Assert.Contains("text \"53\"", diagnosed);
		Assert.Contains("image Parts 10 ", diagnosed);
		Assert.Contains("image Parts 23 ", diagnosed);
		Assert.Contains("image MainMenu 113 ", diagnosed);
		Assert.Contains("text \"Dismantle\\nthis part first!\"", output);
		Assert.Contains("^Diagnosed:50^", Read(save, "Stats.dat"));
		Assert.Contains("^Cash:1234:53^", Read(save, "Main.dat"));
		string tractorDat = Read(save, "Tractor.dat");
		Assert.Contains("^A:0^", UnitGroup(tractorDat, "WA1"));
		Assert.Contains("^A:0^", UnitGroup(tractorDat, "WA2"));

		// Started again: the same service continues with the wheel and its knuckle off. The wheel
		// cannot go back before the knuckle; OK on that question puts the knuckle back first.
		output = StartTest.RunHost(ToMain + Start + Detached + "screen\ntap 297 193\nwait 1\n" + Part + "screen\ntap 279 336\nwait 1.5\n" +
			Detached + "tap 400 193\nwait 1\n" + Part, save, "en_US.UTF-8");

		Assert.Contains("text \"Do you want to continue the service?\"", output);
		string detached = output.Substring(output.IndexOf("image MainMenu 113 "));
		Assert.Contains("image Parts 37 ", detached);
		Assert.Contains("image Parts 4 ", detached);
		Assert.Contains("text \"Install\\nthis part first!\"", output);
		tractorDat = Read(save, "Tractor.dat");
		Assert.Contains("^A:1^", UnitGroup(tractorDat, "WA1"));
		Assert.Contains("^A:1^", UnitGroup(tractorDat, "WA2"));
		Assert.Contains("|Tractor^Continuation:1", tractorDat);
	}

	[Fact]
	public void ShortOfCoinsOnlyTheGroupIsDiagnosedThenResignationLosesTheService()
	{
		string save;
		// A tap on a wrench in the workshop asks nothing before an order is taken; then the first
		// order on offer, a WT25, accepted from the orders screen.
		string output = StartTest.RunHost(ToMain + "touch Warsztat_1/Toolbox/Upper/Normal14 400 300\nwait 3\ntap 500 90\nwait 1\ntap 240 220\nwait 1\ntap 159 356\nwait 1\n" + Start +
			Diagnostics + "screen\ntap 541 296\nwait 1\n" +
			"touch Tractors/WT25/P_Hak/Kolizja 400 300\n" + Diagnostics + "screen\ntap 259 296\nwait 1\ntap 400 336\nwait 1\n" +
			Back + Back + "tap 259 296\nwait 1\nscreen\n",
			"|Main^Cash:1234:2^Player:3:40^Workshop:2:4", "en_US.UTF-8", out save);

		Assert.Contains("text \"You do not have enough Coins!\\nDo you want to buy more Coins?\"", output);
		Assert.Contains("text \"Partial diagnostics\\ncosts 1 Coins.\\n\\nDo you want to proceed?\"", output);
		string ended = output.Substring(output.LastIndexOf("image MainMenu 28 "));
		Assert.Contains("image MainMenu 126 ", ended);
		Assert.DoesNotContain("image MainMenu 125 ", ended);
		Assert.Contains("^Diagnosed:20^", Read(save, "Stats.dat"));
		Assert.Contains("^Cash:1234:1^", Read(save, "Main.dat"));
		Assert.DoesNotContain("Service", Read(save, "Tractor.dat"));
	}
}
