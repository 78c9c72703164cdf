using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// A detach that needs a wrench: the tool cabinet, the wrench that fits, the screw.
/// </summary>
[Collection("InProcess")]
public class WrenchTest
{
	const string ToHook = "wait 1\ntap 400 240\nwait 1.5\ntap 400 240\nwait 2\ntap 400 400\nwait 1\ntouch Tractors/WT25/P_Hak/Kolizja 400 240\nwait 1\ntap 259 296\nwait 1\ntouch Tractors/WT25/P_Hak/Kolizja 400 240\nwait 0.5\ntouch Tractors/WT25/P_Hak/Kolizja 400 240\nwait 0.5\n";
	const string Key = "tap 53 174\nwait 0.5\n";
	const string Back = "tap 756 174\nwait 0.5\n";
	// A little past a quarter turn, so the shown percentage does not hang on rounding.
	const string Quarter = "drag 500 240 395 340 0.5\n";
	const string Turn = Quarter + "drag 400 340 300 240 0.5\ndrag 300 240 400 140 0.5\ndrag 400 140 500 240 0.5\nwait 1\n";

	static string Wrench(string name)
	{
		return "touch Warsztat_1/Toolbox/Middle/" + name + " 400 240\nwait 0.5\n";
	}

	[Fact]
	public void WrongWrenchIsRefusedAndTheRightOneTurnedClockwiseDetachesThePart()
	{
		// The hook (socket 19) of a started service has been found to need a wrench.
		string save;
		string tractor = "|Service^Tractor:0^Data:A1^Unit:C6:20|Unit^C:C6^S:20^A:1^D:1:1:0|Tractor^Continuation:1\n";
		string script = ToHook + Key + Wrench("Secket17") + "screen\ntap 400 296\nwait 0.5\n" + Wrench("Secket19") + Quarter + "screen\n" + Back + "screen\n" + Key + Wrench("Secket19") + Turn + "screen\nquit\n";
		string[] screens = StartTest.RunHost(script, "|Main^Cash:1234:56^Player:3:40^Workshop:2:4", "en_US.UTF-8", out save, "Tractor.dat", tractor).Split("image MainMenu 27 ");

		Assert.Contains("text \"Wrong wrench!\"", screens[1]);
		Assert.Contains("text \"25%\"", screens[2]);
		// Back leaves the screw with the part on and the key offered again.
		Assert.DoesNotContain("%\"", screens[3]);
		Assert.Contains("image MainMenu 50 28 143 ", screens[3]);
		Assert.DoesNotContain("image MainMenu 50 ", screens[4]);
		Assert.Contains("^C:C6^S:20^A:0", File.ReadAllText(Path.Combine(save, "Tractor.dat")));
	}

	[Fact]
	public void OnlyTheWrenchOfThePartsTypeAndSizeFits()
	{
		Tool tool = (Tool)new GameObject("Tool").AddComponent(typeof(Tool));
		foreach (string code in new string[] { "X", "N6", "N8", "N10", "N12", "N14", "S11", "S13", "S15", "S17", "S19" })
		{
			Part part = new Part("P_Hak", "C6", 5, 10, 150, 40, 0, 10, code, 'N', ETranslate.PartP6);
			Part.mParts.Remove(part);
			foreach (EPartWrench wrench in new EPartWrench[] { EPartWrench.Normal, EPartWrench.Secket })
			{
				for (tool.mSize = 6; tool.mSize <= 19; tool.mSize++)
				{
					tool.mWrench = wrench;
					Assert.Equal(code == (wrench == EPartWrench.Normal ? "N" : "S") + tool.mSize, tool.Fits(part));
				}
			}
		}
	}
}
