using System.IO;
using Xunit;

/// <summary>
/// The tutorial of a new player: the whole first run, saved only from its end on; a step that goes
/// on only on its own key, the other buttons held off meanwhile; and branches that coins end too.
/// </summary>
public class TutorialTest
{
	const string ToMain = "wait 1\ntap 400 240\nwait 1.5\ntap 400 240\nwait 2\ntap 400 400\nwait 1\n";
	// OK on the tutorial's panel; the top bar's tasks and orders; the back bar's Back.
	const string Ok = "tap 621 431\nwait 0.5\n", Tasks = "tap 400 90\nwait 0.5\n", Orders = "tap 500 90\nwait 0.5\n", Back = "tap 70 455\nwait 0.5\n";
	// OK on the panel over a pop-up; a tap on the front wheel; the part panel's first button.
	const string OkTop = "tap 621 50\nwait 0.5\n", Wheel = "touch Tractors/WT25/K1_KoloP/Kolizja 400 300\n", Part = "tap 53 174\nwait 1\n";
	const string Panel = "image MainMenu 0 120 381 ", Welcome = "text \"Welcome to \\nFarmFix Simulator 2014.\"";

	[Fact]
	public void NewPlayerIsLedThroughTheFirstRunWhichIsSavedFromItsEnd()
	{
		string save;
		string script = ToMain + "screen\n" + Ok + Ok
			// The first order accepted, the machine started, the service screen and back.
			+ Orders + "tap 200 220\nwait 1\ntap 159 356\nwait 1\ntouch Tractors/WT25/P_Hak/Kolizja 400 300\nwait 1\ntap 259 296\nwait 1\n" + Ok
			+ "tap 612 92\nwait 1\n" + Back + Ok
			// The wheels, the front wheel, its group diagnosed for a coin, two notes over the result.
			+ Wheel + Wheel + "tap 756 260\nwait 1\ntap 259 296\nwait 1\n" + OkTop + OkTop + "tap 400 336\nwait 1\n"
			// Detached, the list with a note, the wheel replaced from stock and put back.
			+ Part + "wait 1\ntap 756 346\nwait 1\n" + OkTop + "tap 400 193\nwait 1\n" + Part + Part + "wait 1\n"
			// Three notes over the summary and its OK; the tasks; in the shop a front wheel bought.
			+ OkTop + OkTop + OkTop + "tap 400 336\nwait 1\n" + Tasks + Back
			+ "tap 298 90\nwait 0.5\ntap 174 168\nwait 0.5\ntap 626 241\nwait 0.5\ntap 300 100\nwait 1\ntap 219 336\nwait 1\n" + Back + Back + Back
			// The statistics, and the last note.
			+ "tap 400 27\nwait 1\n" + Back + "screen\n" + Ok + "screen\nquit\n";
		string[] screens = StartTest.RunHost(script, null, "en_US.UTF-8", out save).Split("image MainMenu 27 ");

		Assert.Contains(Welcome, screens[1]);
		Assert.Contains("text \"That's all you need to start your adventure as a mechanic.\\n Good luck!\"", screens[2]);
		Assert.DoesNotContain(Panel, screens[3]);
		// The service paid $432 and a coin went on diagnostics; the wheel cost $300.
		Assert.Contains("^Cash:1132:24^", File.ReadAllText(Path.Combine(save, "Main.dat")));

		string again = StartTest.RunHost(ToMain + "screen\nquit\n", save, "en_US.UTF-8");
		Assert.Contains("text \"$1.132\"", again);
		Assert.DoesNotContain(Welcome, again);
		Assert.DoesNotContain(Panel, again);
	}

	[Fact]
	public void StepGoesOnOnlyOnItsOwnKeyWithTheOtherButtonsHeldOff()
	{
		string save;
		// Tasks does not open while the orders are asked for. Back from the orders, the orders
		// button sends its key again, which the order's step ignores.
		string[] screens = StartTest.RunHost(ToMain + Ok + Ok + Tasks + "screen\n" + Orders + Back + Orders + "screen\nquit\n", null, "en_US.UTF-8", out save).Split("image MainMenu 27 ");

		Assert.Contains("text \"Click for a list of available jobs\"", screens[1]);
		Assert.DoesNotContain("image MainMenu 17 ", screens[1]);
		Assert.Contains("text \"Select the first order, read about what the customer asks for and accept it.\"", screens[2]);
		Assert.Contains("text \"Click on the first job\"", screens[2]);
		Assert.Contains("image MainMenu 17 ", screens[2]);
		Assert.False(File.Exists(Path.Combine(save, "Main.dat")));
	}

	[Fact]
	public void RepairAndVulcanizationBranchesEndWhenCoinsFinishThePart()
	{
		// A yellow hook and a yellow wheel off the machine, for a player who has seen only the
		// wrench branch: each is finished for coins in the middle of its branch.
		string save, coins = "wait 1\ntap 259 296\nwait 1\n", list = "tap 756 346\nwait 1\n";
		string tractor = "|Service^Tractor:0^Data:A1^Time:600^Unit:C6:50^Unit:WA1:50|Unit^C:C6^S:50^A:0^D:1:0:1^T:1|Unit^C:WA1^S:50^A:0^D:0:0:1^T:1|Tractor^Continuation:1";
		string output = StartTest.RunHost(ToMain + "touch Tractors/WT25/S_Alternator/Kolizja 400 300\nwait 1\ntap 259 296\nwait 1\n" + list + "tap 297 193\nwait 1\n" + Part + Ok + "tap 45 346\n" + coins
			+ list + "tap 503 193\nwait 1\n" + Part + "tap 49 310\n" + coins + "screen\nquit\n", "|Main^Cash:1234:56^Player:3:40^Workshop:2:4^Tutorial:0:0:1", "en_US.UTF-8", out save, "Tractor.dat", tractor);

		Assert.DoesNotContain(Panel, output);
		Assert.Contains("^Tutorial:1:1:1^", File.ReadAllText(Path.Combine(save, "Main.dat")));
	}
}
