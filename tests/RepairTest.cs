using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Repairing a detached yellow part: rubbing it until green and confirming, or tapping it until
/// green and quitting before the confirmation; a repair left early, then finished for coins.
/// </summary>
public class RepairTest
{
	// To the main screen, the service continued from a tap on the machine, the part chosen from
	// the detached list and its repair started from the part panel.
	const string ToRepair = "wait 1\ntap 400 240\nwait 1.5\ntap 400 240\nwait 2\ntap 400 400\nwait 1\ntouch Tractors/{0}/Kolizja 400 300\nwait 1\ntap 259 296\nwait 1\ntap 756 346\nwait 1\ntap 400 193\nwait 1\n";
	const string Repair = "tap 53 174\nwait 1\nscreen\n", Reposition = "tap 45 260\n", Back = "tap 756 174\nwait 1\nscreen\n", Ok = "tap 400 296\nwait 1\nscreen\n";

	/// <summary>
	/// Runs the machine's accepted service whose only damaged part, yellow at 50, is off and diagnosed.
	/// </summary>
	static string Run(string script, int tractor, string code, out string save)
	{
		string tractorDat = "|Service^Tractor:" + tractor + "^Color:200:30:30^Data:A1^Client:0^Level:1^Player:5^Workshop:1^Fast:0^Cash:300^Time:600^Available:600^New:0^Unit:" + code + ":50|Unit^C:" + code + "^S:50^A:0^B:0^D:1:0:1^T:1|Tractor^Continuation:1\n";
		return StartTest.RunHost(script + "quit\n", "|Main^Cash:1234:56^Player:3:40^Workshop:2:4^Tutorial:1:1:1", "en_US.UTF-8", out save, "Tractor.dat", tractorDat);
	}

	/// <summary>
	/// Each start of a repair draws its type at random: the repairs started and left again before
	/// the part first shows the pattern of the given frame (127 tapping, 128 rubbing).
	/// </summary>
	static string Until(string machine, int tractor, string code, int frame)
	{
		string save, again = "tap 53 174\nwait 1\ntap 756 174\nwait 1\n";
		string probe = string.Format(ToRepair, machine);
		for (int i = 0; i < 8; i++) probe += "tap 53 174\nwait 1\nscreen\ntap 756 174\nwait 1\n";
		MatchCollection patterns = Regex.Matches(Run(probe, tractor, code, out save), "image MainMenu (127|128) ");
		int n = 0;
		while (patterns[n].Groups[1].Value != frame.ToString()) n++;
		return string.Format(ToRepair, machine) + new StringBuilder().Insert(0, again, n);
	}

	static string Taps(int count)
	{
		return new StringBuilder().Insert(0, "touch RepairUnits/Chassis/P_Hak/Kolizja 400 200\n", count).ToString();
	}

	static string Last(string output, string from)
	{
		return output.Substring(output.LastIndexOf(from));
	}

	/// <summary>
	/// The part's status in the unit's save group and in the service's list, which gives the
	/// service its yellow count when it is loaded.
	/// </summary>
	static void AssertRepaired(string save, string code, int status, int repaired)
	{
		string tractorDat = File.ReadAllText(Path.Combine(save, "Tractor.dat"));
		Assert.Contains("^Unit:" + code + ":" + status + "^", tractorDat);
		Assert.Contains("|Unit^C:" + code + "^S:" + status + "^A:0^", tractorDat);
		Assert.Contains("^Units:" + repaired + ":0^", File.ReadAllText(Path.Combine(save, "Stats.dat")));
	}

	[Fact]
	public void RubbedUntilGreenAndConfirmed()
	{
		string save;
		string part = "touch RepairUnits/Chassis/P_BLacznikA/Kolizja 300 200 500 250 ";
		string output = Run(Until("BisonDynamic/P_BKoloSprzeglowe", 1, "C26", 128) + Repair +
			Reposition + part + "1\nscreen\n" + Reposition + part + "4\nwait 1\nscreen\n" + Ok, 1, "C26", out save);

		string repair = output.Substring(output.IndexOf("image MainMenu 88 "));
		Assert.Contains("image MainMenu 128 ", repair);
		Assert.Contains("text \"50%\"", repair);
		// Turning the part is no repair.
		string turned = output.Substring(0, output.IndexOf("image MainMenu 56 6 220 "));
		Assert.Contains("text \"50%\"", turned.Substring(turned.LastIndexOf("image MainMenu 88 ")));
		Assert.Contains("text \"Fixed!\"", Last(output, "text \"67%\""));
		// Back at the part, which may go back on the machine.
		string back = Last(output, "text \"Fixed!\"");
		Assert.DoesNotContain("image MainMenu 88 ", back.Substring(back.IndexOf('\n')));
		Assert.Contains("image MainMenu 51 ", back);
		AssertRepaired(save, "C26", 67, 1);
	}

	[Fact]
	public void TappedUntilGreenThenQuitBeforeTheConfirmation()
	{
		string save;
		string output = Run(Until("WT25/S_Alternator", 0, "C6", 127) + Repair + Taps(16) + "screen\n" + Taps(1) + "wait 1\nscreen\n", 0, "C6", out save);

		Assert.Contains("image MainMenu 127 ", output);
		Assert.Contains("text \"66%\"", output);
		Assert.DoesNotContain("text \"Fixed!\"", output.Substring(0, output.IndexOf("text \"67%\"")));
		Assert.Contains("text \"Fixed!\"", Last(output, "text \"67%\""));
		// Quit with "Fixed!" open: started again, the green part counts as repaired.
		StartTest.RunHost("wait 1\ntap 400 240\nwait 1.5\ntap 400 240\nwait 2\ntap 400 400\nwait 1\nquit\n", save, "en_US.UTF-8");
		AssertRepaired(save, "C6", 67, 1);
	}

	[Fact]
	public void LeftEarlyTheRepairStaysUnfinishedThenCoinsFinishIt()
	{
		string save;
		string output = Run(Until("WT25/S_Alternator", 0, "C6", 127) + Repair + Taps(3) + Back + Repair +
			"tap 45 346\nwait 1\nscreen\n" + "tap 259 296\nwait 1\nscreen\n" + "tap 53 174\n", 0, "C6", out save);

		// Left at 53: the part is still to repair, and the work done stays.
		string left = output.Substring(0, output.IndexOf("text \"53%\""));
		Assert.Contains("image MainMenu 49 ", left.Substring(left.LastIndexOf("text \"50%\"")));
		Assert.Contains("text \"Automatic repair\\ncosts 1 Coins.\\nDo you want to proceed?\"", output.Substring(left.Length));
		Assert.Contains("image MainMenu 51 ", Last(output, "Do you want to proceed?"));
		Assert.Contains("^Cash:1234:55^", File.ReadAllText(Path.Combine(save, "Main.dat")));
		// Quit as it goes back on: it is saved off, to be put back (and end the service) again.
		AssertRepaired(save, "C6", 100, 1);
	}
}
