using System.IO;
using Xunit;

/// <summary>
/// A broken part replaced from stock or, with no stock and short cash, paid by the customer; the
/// finished service's summary, its pay (kept over a restart) and level-ups; the summary's bonuses.
/// </summary>
[Collection("InProcess")]
public class ReplaceTest
{
	// Start the service, into the wheels, detach the front wheel, select it in the detached list,
	// diagnose the group (the part panel follows: Attach gives way) and tap Replace (the part
	// panel's first button, then Attach).
	const string ToReplace = "wait 1\ntap 400 240\nwait 1.5\ntap 400 240\nwait 2\ntap 400 400\nwait 1\n" +
		"touch Tractors/WT25/P_Hak/Kolizja 400 300\nwait 1\ntap 259 296\nwait 1\n" +
		"touch Tractors/WT25/K1_KoloP/Kolizja 400 300\ntouch Tractors/WT25/K1_KoloP/Kolizja 400 300\ntap 53 174\nwait 1\n" +
		"tap 756 346\nwait 1\ntap 400 193\nwait 1\ntap 756 260\nwait 1\ntap 259 296\nwait 1\ntap 400 336\nwait 1\ntap 53 174\nwait 1\n";
	const string Attach = "tap 53 174\nwait 2\nscreen\n";

	// An accepted WT25 order, not started: the front wheel ($300) broken; $300, 5 player points,
	// 1 workshop point, 600 s.
	const string Accepted = "|Service^Tractor:0^Color:200:30:30^Data:A1^Client:0^Level:1^Player:5^Workshop:1^Fast:0^Cash:300^Time:600^Available:600^New:0^Unit:WA1:20|Tractor^Continuation:0\n";

	static string Run(string script, string cash, string stock, out string save)
	{
		return StartTest.RunHost(ToReplace + script, "|Main^Cash:" + cash + ":56^Player:1:46^Workshop:1:4", "en_US.UTF-8", out save,
			"Tractor.dat", Accepted, "Parts.dat", "|Parts^W1:" + stock);
	}

	static string Read(string save, string file)
	{
		return File.ReadAllText(Path.Combine(save, file));
	}

	[Fact]
	public void FromStockThenTheSummaryPaysAndRaisesTheLevels()
	{
		string save;
		string output = Run(Attach + "tap 400 336\nwait 1\nscreen\n", "1000", "1", out save);

		Assert.Contains("text \"Service:\" 240 134 200 28\ntext \"$300\"", output);
		Assert.Contains("text \"Parts:\" 240 162 200 28\ntext \"$300\"", output);
		Assert.Contains("text \"Time:\" 240 218 200 28\ntext \"$60\"", output);
		Assert.Contains("text \"Workshop:\" 240 246 200 28\ntext \"$0\"", output);
		Assert.Contains("text \"Summary:\" 240 274 200 28\ntext \"$660\"", output);
		string paid = output.Substring(output.LastIndexOf("image MainMenu 28 "));
		Assert.Contains("text \"Congratulations!\\nNew Player Level: 2\"", paid);
		Assert.Contains("image MainMenu 126 ", paid);
		Assert.Contains("^Cash:1660:55^Player:2:1^Workshop:2:0^", Read(save, "Main.dat"));
		Assert.Contains("^Services:1:0^", Read(save, "Stats.dat"));
		Assert.Contains("^Units:0:1^Cash:660:0^Points:5:1^", Read(save, "Stats.dat"));
		Assert.Contains("^W1:0^", Read(save, "Parts.dat"));
		Assert.DoesNotContain("Service", Read(save, "Tractor.dat"));
	}

	[Fact]
	public void CustomerPaysThePartAndASummaryLeftOpenPaysAfterARestart()
	{
		// Paused while the summary shows: the next start shows it again, and its OK pays.
		string save;
		string output = Run("screen\ntap 279 336\nwait 1\n" + Attach + "pause\n", "100", "0", out save);

		Assert.Contains("text \"Insufficient funds!\\nCustomer will pay for this part.\"", output);
		Assert.Contains("text \"Parts:\" 240 162 200 28\ntext \"$0\"", output);
		Assert.Contains("text \"Summary:\" 240 274 200 28\ntext \"$360\"", output);
		Assert.Contains("^W1:0^", Read(save, "Parts.dat"));
		Assert.Contains("^Cash:100:55^", Read(save, "Main.dat"));

		output = StartTest.RunHost("wait 1\ntap 400 240\nwait 1.5\ntap 400 240\nwait 2\ntap 400 400\nwait 1\nscreen\ntap 400 336\nwait 1\nquit\n", save, "en_US.UTF-8");
		Assert.Contains("text \"Summary:\" 240 274 200 28\ntext \"$360\"", output);
		Assert.Contains("^Cash:460:55^", Read(save, "Main.dat"));
		Assert.Contains("^Services:1:0^", Read(save, "Stats.dat"));
		Assert.DoesNotContain("Service", Read(save, "Tractor.dat"));
	}

	[Fact]
	public void NoTimeBonusAfterTheServiceTimeWorkshopBonusInTheExpandedWorkshop()
	{
		LocalizationEnglish.Prepare();
		Content.mTextureMainMenu.Init();
		Service service = new Service();
		service.mCash = 300;
		Player.mWorkshopSet = 2;
		new GuiServiceComplete().Set(service, 50);
		Player.mWorkshopSet = 1;

		Assert.Equal(300 + 50 + 45, service.mCashSummary);
	}
}
