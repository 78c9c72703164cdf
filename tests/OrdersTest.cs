using System.IO;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Orders: the list, an order's details, accepting one and the service screen; expiry; the
/// reservation for coins and the one-machine rule.
/// </summary>
public class OrdersTest
{
	const string Main = "|Main^Cash:1234:56^Player:3:40^Workshop:2:4";
	const string ToMain = "wait 1\ntap 400 240\nwait 1.5\ntap 400 240\nwait 2\ntap 400 400\nwait 1\n";
	// The orders button, the first of three or four cards, and the details' accept, reserve and
	// the coins question's OK and cancel.
	const string Orders = "tap 500 90\nwait 1\n", Card = "tap 200 220\nwait 1\n", Accept = "tap 159 356\nwait 1\n";
	const string Reserve = "tap 400 356\nwait 1\n", CoinsOk = "tap 259 296\nwait 1\n", CoinsCancel = "tap 541 296\nwait 1\n";

	/// <summary>
	/// Each piece holds one screen from its top bar on (and the next screen's menu buttons).
	/// </summary>
	static string[] Screens(string output)
	{
		return output.Split("image MainMenu 27 ");
	}

	/// <summary>
	/// Starts with the given orders, if any, and no new one for 300 s.
	/// </summary>
	static string[] Run(string script, string main, string services, out string save)
	{
		string[] files = services == null ? new string[0] : new string[] { "Services.dat", services + "|Data^Time:300" };
		return Screens(StartTest.RunHost(ToMain + script, main, "en_US.UTF-8", out save, files));
	}

	[Fact]
	public void AcceptedOrderLeavesTheListAndShowsOnTheServiceScreen()
	{
		string save;
		string[] screens = Run("wait 3\n" + Orders + "screen\ntap 240 220\nwait 1\nscreen\n" + Accept
			+ "screen\ntap 612 92\nwait 1\nscreen\ntap 90 455\nwait 1\n" + Orders + "screen\n", Main, null, out save);

		Assert.Equal(6, screens.Length);
		Assert.Contains("image MainMenu 126 ", screens[0]);
		Match info = Regex.Match(screens[2], "image Clients (\\d+) 120 80 128 128\ntext (\".*\") 268 80 ");
		Assert.True(info.Success);
		string client = "image Clients " + info.Groups[1].Value + " ";
		Assert.Contains(client, screens[1]);
		Assert.Contains("image MainMenu 125 ", screens[2]);
		Assert.DoesNotContain("image MainMenu 31 ", screens[3]);
		Assert.Contains("text " + info.Groups[2].Value + " 168 74 ", screens[4]);
		Assert.DoesNotContain(client, screens[5]);
		Assert.Contains("image Clients ", screens[5]);
	}

	[Fact]
	public void OrderRunsOutOfTimeAndTakesItsReservationQuestionAlong()
	{
		// The only card, its details, the reservation's question open as the order runs out.
		string save;
		string[] screens = Run(Orders + "screen\ntap 400 220\nwait 1\n" + Reserve + "wait 2\nscreen\n" + CoinsOk + "quit\n", Main, "|Service^Tractor:0^Data:A1^Client:1^Cash:77^Available:4", out save);

		Assert.Contains("text \"$77\" ", screens[1]);
		Assert.Contains("text \"0:03\" ", screens[1]);
		Assert.DoesNotContain("text \"$77\" ", screens[2]);
		Assert.DoesNotContain("Reservation", screens[2]);
		Assert.Contains("^Cash:1234:56^", File.ReadAllText(Path.Combine(save, "Main.dat")));
	}

	[Fact]
	public void ReservationCostsCoinsAndOneMachineAtATime()
	{
		string save;
		string[] screens = Run(Orders + Card + Reserve + "screen\n" + CoinsOk + "screen\n" + Reserve + "screen\n" + CoinsCancel
			+ Accept + Orders + Card + Accept + "screen\n", "|Main^Cash:1234:1^Player:3:40^Workshop:2:4",
			"|Service^Tractor:0^Data:A1^Client:1^Cash:88^Available:600|Service^Tractor:1^Data:A2^Client:2^Cash:99^Available:600"
			+ "|Service^Tractor:0^Data:A3^Client:3^Available:600|Service^Tractor:0^Data:A4^Client:4^Available:600", out save);

		Assert.Contains("text \"Reservation\\ncosts 1 Coins.\\nDo you want to proceed?\"", screens[1]);
		Assert.Contains("text \"0\" 658 7 ", screens[2]);
		Assert.Matches("text \"14:5\\d\" 318 218 ", screens[2]);
		Assert.Contains("text \"You do not have enough Coins!", screens[3]);
		Assert.Contains("text \"0\" 658 7 ", screens[3]);
		Assert.Matches("text \"14:5\\d\" 318 218 ", screens[3]);
		Assert.Contains("text \"$99\" 280 260 ", screens[4]);
		Assert.DoesNotContain("Cash:88", File.ReadAllText(Path.Combine(save, "Services.dat")));
	}
}
