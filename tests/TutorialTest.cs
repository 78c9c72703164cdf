using System.IO;
using Xunit;

/// <summary>
/// The tutorial of a new player: the whole first run, saved only from its end on; and a step that
/// goes on only on its own key, the other buttons held off meanwhile.
/// </summary>
public class TutorialTest
{
	const string ToMain = "wait 1\ntap 400 240\nwait 1.5\ntap 400 240\nwait 2\ntap 400 400\nwait 1\n";
	// OK on the tutorial's panel; the top bar's tasks and orders; the back bar's Back.
	const string Ok = "tap 621 431\nwait 0.5\n", Tasks = "tap 400 90\nwait 0.5\n", Orders = "tap 500 90\nwait 0.5\n", Back = "tap 60 455\nwait 0.5\n";

	[Fact]
	public void StepGoesOnOnlyOnItsOwnKeyWithTheOtherButtonsHeldOff()
	{
		string save;
		// Tasks does not open while the orders are asked for. Back from the orders, the orders
		// button sends its key again, which the order's step ignores.
		string[] s = StartTest.RunHost(ToMain + Ok + Ok + Tasks + "screen\n" + Orders + Back + Orders + "screen\nquit\n", null, "en_US.UTF-8", out save).Split("image MainMenu 27 ");

		Assert.Contains("text \"Click for a list of available jobs\"", s[1]);
		Assert.DoesNotContain("image MainMenu 17 ", s[1]);
		Assert.Contains("text \"Select the first order, read about what the customer asks for and accept it.\"", s[2]);
		Assert.Contains("text \"Click on the first job\"", s[2]);
		Assert.Contains("image MainMenu 17 ", s[2]);
		Assert.False(File.Exists(Path.Combine(save, "Main.dat")));
	}
}
