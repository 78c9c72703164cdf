using System.IO;
using Xunit;

/// <summary>
/// The workshop shop: parts from the warehouse, a career item, a training, coins, and the rules
/// that lock parts above the player's level and refuse purchases without the cash.
/// </summary>
public class ShopTest
{
	// The taps: the Workshop button, then tabs (Warehouse 174 168, Coins 400 168, Building 174 314,
	// Office 626 314), the first career button or group (174 168 / 174 240), rows from y 100 in
	// steps of 72, the popups' left button (179 346 career, 219 336 parts, 259 296 message).
	const string ToShop = "wait 1\ntap 400 240\nwait 1.5\ntap 400 240\nwait 2\ntap 400 400\nwait 1\ntap 298 92\nwait 0.5\n";

	static string Run(string script, string mainDat, out string save)
	{
		return StartTest.RunHost(ToShop + script + "quit\n", mainDat, "en_US.UTF-8", out save);
	}

	static string Saved(string save, string file)
	{
		return File.ReadAllText(Path.Combine(save, file));
	}

	[Fact]
	public void BoughtPartsArriveAfterThirtySecondsWithDiscountFromFive()
	{
		string save;
		string output = Run("tap 174 168\nwait 0.5\ntap 174 240\nwait 0.5\ntap 300 100\nwait 0.5\ntap 467 190\ntap 467 190\ntap 467 190\ntap 467 190\nwait 0.2\nscreen\ntap 219 336\nwait 1\nscreen\nwait 30\nscreen\n", "|Main^Cash:1234:56^Player:1:0^Workshop:1:0", out save);

		// Five at $50 with 20% off.
		Assert.Contains("text \"$200\"", output);
		Assert.Contains("text \"Discount: 20%\"", output);
		Assert.Contains("text \"+5  0:29\"", output);
		Assert.Contains("text \"Side link (left)\" 100 70 300 30\ntext \"6\"", output);
		Assert.Contains("^C1:6^", Saved(save, "Parts.dat"));
		Assert.Contains("^Cash:1034:56^", Saved(save, "Main.dat"));
	}

	[Fact]
	public void BoughtWorkshopIsChosen()
	{
		string save;
		string output = Run("tap 174 314\nwait 0.5\ntap 513 241\nwait 0.5\ntap 179 346\nwait 0.5\nscreen\ntap 179 346\nwait 0.5\n", "|Main^Cash:300000:25^Player:1:0^Workshop:2:0", out save);

		Assert.Contains("text \"Do you want to choose this workshop?\"", output);
		Assert.Contains("^B2:1^", Saved(save, "Careers.dat"));
		Assert.Contains("^Cash:50000:25^", Saved(save, "Main.dat"));
		Assert.Contains("|Set^Workshop:2^", Saved(save, "Main.dat"));
	}

	[Fact]
	public void ToolboxBoughtForCashWithItsTaskOnOfferLeavesTheShopAnswering()
	{
		// Equipment (400 314), the toolbox for cash; the task's OK (259 356), choose (179 346), Back twice.
		string save;
		string output = StartTest.RunHost(ToShop + "tap 400 314\nwait 0.5\ntap 400 168\nwait 0.5\ntap 179 346\nwait 1\ntap 259 356\nwait 1\ntap 179 346\nwait 1\ntap 71 455\nwait 0.5\ntap 71 455\nwait 0.5\nscreen\nquit\n",
			"|Main^Cash:300000:25^Player:5:0^Workshop:3:0", "en_US.UTF-8", out save, "Tasks.dat", "|Task^Type:1:0^Goal:1:10^Progress:0|Task^Type:0:12^Goal:20:2^Progress:7|Task^Type:0:15^Goal:3:3^Progress:1");

		Assert.DoesNotContain("image MainMenu 17 ", output);
		Assert.Contains("^Cash:275000:35^", Saved(save, "Main.dat"));
		Assert.Contains("^Toolbox:2^", Saved(save, "Main.dat"));
	}

	[Fact]
	public void TrainingRaisesThePlayerLevelWhenItEnds()
	{
		string save;
		string output = Run("tap 626 314\nwait 0.5\ntap 174 168\nwait 0.5\ntap 179 346\nwait 181\nscreen\n", "|Main^Cash:30000:25^Player:1:40^Workshop:2:0", out save);

		Assert.Contains("text \"Congratulations!\\nNew Player Level: 2\"", output);
		Assert.Contains("^Cash:0:25^Player:2:90^", Saved(save, "Main.dat"));
	}

	[Fact]
	public void FasterTrainingAsksItsCoinsInChinese()
	{
		// The office (626 314), the running training's faster button (626 172).
		string save;
		string output = StartTest.RunHost(ToShop + "tap 626 314\nwait 0.5\ntap 626 172\nwait 0.5\nscreen\nquit\n", "|Main^Cash:1234:56^Player:3:40^Workshop:2:4", "zh_CN.UTF-8", out save,
			"Careers.dat", "|Working^Training:R1:100");

		Assert.Contains("text \"更快的训练\\n5Coins.\\n你想加快吗？\"", output);
	}

	[Fact]
	public void UnpaidCoinsDoNotArrive()
	{
		string save;
		string output = Run("tap 400 168\nwait 0.5\ntap 174 168\nwait 0.5\nscreen\ntap 259 296\nwait 2\n", "|Main^Cash:100:25^Player:1:0^Workshop:1:0", out save);

		Assert.Contains("text \"Are you sure you want to\\nbuy 50 Coins?\"", output);
		Assert.Contains("^Cash:100:25^", Saved(save, "Main.dat"));
	}

	[Fact]
	public void LockedPartsAndPurchasesWithoutCashAreRefused()
	{
		// A level 2 wheel for a level 1 player; a $50 part and the $250.000 workshop with $40.
		string save;
		string output = Run("tap 174 168\nwait 0.5\ntap 626 240\nwait 0.5\ntap 300 316\nwait 0.5\nscreen\ntap 71 455\nwait 0.2\ntap 174 240\nwait 0.5\ntap 300 100\nwait 0.5\ntap 219 336\nwait 0.5\nscreen\n"
			+ "tap 581 336\nwait 0.5\ntap 71 455\nwait 0.2\ntap 71 455\nwait 0.2\ntap 174 314\nwait 0.5\ntap 513 241\nwait 0.5\ntap 179 346\nwait 0.5\n", "|Main^Cash:40:25^Player:1:0^Workshop:2:0", out save);

		Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "Are you sure you want to buy it"));
		Assert.Contains("^C1:1^", Saved(save, "Parts.dat"));
		Assert.Contains("^W8:0^", Saved(save, "Parts.dat"));
		Assert.Contains("^B2:0^", Saved(save, "Careers.dat"));
		Assert.Contains("^Cash:40:25^", Saved(save, "Main.dat"));
	}
}
