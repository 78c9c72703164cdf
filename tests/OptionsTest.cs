using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Options and statistics: settings kept over a restart, the statistics screen with an achievement
/// notice, the advertisement page with the billing unpaid, and the slider's range.
/// </summary>
[Collection("InProcess")]
public class OptionsTest
{
	const string Main = "|Main^Cash:1234:56^Player:3:40^Workshop:2:4";
	const string ToMain = "wait 1\ntap 400 240\nwait 1.5\ntap 400 240\nwait 2\ntap 400 400\nwait 1\n";
	const string ToOptions = ToMain + "tap 187 92\nwait 0.2\n";
	const string Back = "tap 71 455\n";
	const string Music = "tap 105 241\nwait 0.2\n";
	const string Parameters = "tap 223 241\nwait 0.2\n";

	[Fact]
	public void VolumeAndQualityAreKeptOverARestart()
	{
		string save;
		// Music at 70% of the slider, sound at 20%, quality Good, faster rotation 60% and zooming
		// 10%, then back to the main screen.
		StartTest.RunHost(ToOptions + Music + "tap 650 154\ntap 500 209\n" + Back + Parameters + "tap 442 151\ntap 620 209\ntap 470 264\n" + Back + Back + "quit\n", Main, "en_US.UTF-8", out save);
		Assert.Contains("|Options^Music:70^Sound:20^Quality:2^FastRot:60^FastZoom:10^", File.ReadAllText(Path.Combine(save, "Main.dat")));

		string output = StartTest.RunHost(ToOptions + Music + "screen\n" + Back + Parameters + "screen\nquit\n", save, "en_US.UTF-8");
		Assert.Contains("text \"Music\" 60 129 ", output);
		Assert.Contains("image MainMenu 98 440 138 210 32", output);
		Assert.Contains("image MainMenu 98 440 193 60 32", output);
		Assert.Contains("text \"Good\" 472 131 ", output);
		Assert.Contains("image MainMenu 55 423 132 ", output);
		Assert.Contains("image MainMenu 98 440 193 180 32", output);
		Assert.Contains("image MainMenu 98 440 248 30 32", output);
		Assert.Contains("^FastRot:60^FastZoom:10^", File.ReadAllText(Path.Combine(save, "Main.dat")));
	}

	[Fact]
	public void StatisticsShowTheSavedFiguresAndThePlayingTimeCountsUp()
	{
		string save;
		string output = StartTest.RunHost(ToMain + "tap 400 27\nwait 0.2\nscreen\nwait 10\nscreen\nquit\n", Main, "en_US.UTF-8", out save,
			"Stats.dat", "|Stats^Services:12:3^ServicesTractor:10:2^Units:40:25^Cash:123456:78^Points:900:45^Tasks:7^Vulcanized:5^Diagnosed:60^Time:863990");

		Assert.Contains("text \"Total Points\" 60 62 ", output);
		Assert.Contains("text \"1.490\" 541 62 ", output);
		Assert.Contains("text \"Number of performed combine services\" 60 177 ", output);
		Assert.Contains("text \"2\" 541 177 ", output);
		Assert.Contains("text \"Cash earned\" 60 200 ", output);
		Assert.Contains("text \"$123.456\" 541 200 ", output);
		Assert.Contains("text \"Number of diagnostics\" 60 361 ", output);
		Assert.Contains("text \"60\" 541 361 ", output);
		// The ten days of play are reached while the screen is open, and their notice shows.
		int before = output.IndexOf("text \"239:59:5");
		Assert.InRange(before, 0, output.IndexOf("text \"240:00:0"));
		Assert.Contains("text \"Fierce Player\"", output.Substring(before));
	}

	[Fact]
	public void AdvertisementStaysOnWhenTheBillingAnswersUnpaid()
	{
		string save;
		// The advertisement page, its Off button, then OK on the question.
		string output = StartTest.RunHost(ToOptions + "tap 695 241\ntap 300 267\nwait 0.5\nscreen\ntap 259 296\nwait 1\nscreen\nquit\n", Main, "en_US.UTF-8", out save);

		Assert.Contains("text \"Do you want to disable in-game advertisement?\"", output);
		// Back on the options' main page, with its advertisement button.
		Assert.Contains("image MainMenu 117 666 210 ", output);
		Assert.Contains("^AdvertOff:0|", File.ReadAllText(Path.Combine(save, "Main.dat")));
	}

	[Fact]
	public void SliderKeepsTheVolumeFrom0To100()
	{
		Content.mTextureMainMenu.Init();
		GuiSlider slider = new GuiSlider(300, 30);
		slider.SetPosition(100, 100);
		List<int> values = new List<int>();
		slider.onChanged += (sender, value) => values.Add(value);

		// A press beside the slider does nothing; one on it follows the finger, past both ends too.
		Frame(slider, 50, 110, true);
		Frame(slider, 250, 110, true);
		Frame(slider, 250, 110, false);
		Frame(slider, 250, 110, true);
		Frame(slider, 700, 110, true);
		Frame(slider, -50, 110, true);
		Frame(slider, -50, 110, false);
		Assert.Equal(new[] { 50, 100, 0 }, values);
	}

	static void Frame(GuiSlider slider, float x, float y, bool held)
	{
		Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		Input.mouseButton = held;
		GuiInput.Process();
		slider.Input(GuiInput.mPosition);
	}
}
