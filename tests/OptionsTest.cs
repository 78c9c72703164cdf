using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Options and statistics: settings kept over a restart, the statistics screen with an achievement
/// notice, the advertisement page with the billing unpaid, the slider's range, and the machine
/// view's zoom settings.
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

	/// <summary>
	/// A started service with one part on the machine; the camera is at the service view's start.
	/// </summary>
	static Tractor Machine(out Unit unit)
	{
		LocalizationEnglish.Prepare();
		Content.mTextureMainMenu.Init();
		if (Camera.main == null) new GameObject("Main Camera").AddComponent(typeof(Camera));
		Gui.mCameraPosition = new Vector3(0, 2, -6);
		Gui.mCameraPivot = new GameObject("Pivot").transform;
		Gui.mCameraPivot.position = new Vector3(0, 1.5f, 0);
		new GameObject("Warsztat_1").AddComponent(typeof(Workshop));
		Gui.mCar = new GuiCar();
		Gui.mPartName = new GuiText(Content.mFontSmall, TextAnchor.UpperCenter, 800, 30, Content.mColorText, "");
		// A tutorial that is not running; its steps would need the whole menu.
		Gui.mTutorial = (GuiTutorial)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(GuiTutorial));
		Gui.mInput = null;

		GameObject part = new GameObject("P_Hak");
		part.AddComponent(typeof(MeshRenderer));
		part.transform.position = new Vector3(1, 0.5f, 0);
		unit = (Unit)part.AddComponent(typeof(Unit));
		UnitData data = new UnitData("P_Hak", null, null);
		data.mPart = new Part("P_Hak", "C6", 5, 10, 150, 40, 0, 10, "S19", 'N', ETranslate.PartP6);
		Part.mParts.Remove(data.mPart);
		unit.mService = new ServiceUnit(data);
		unit.mAttached = true;
		unit.mGroup = new GameObject("Chassis").transform;

		Tractor tractor = (Tractor)new GameObject("WT25").AddComponent(typeof(Tractor));
		tractor.mService = new Service();
		tractor.ServiceStart();
		return tractor;
	}

	/// <summary>
	/// One frame of the machine view, as the engine runs it.
	/// </summary>
	static void Frame(Tractor tractor, bool held)
	{
		GuiInput.mIsDown = held;
		typeof(Tractor).GetMethod("Update", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tractor, null);
	}

	static float Distance(Vector3 point)
	{
		return (Camera.main.transform.position - point).magnitude;
	}

	[Fact]
	public void AutomaticZoomBringsTheViewToTheSelectedPartOnlyWhenOn()
	{
		Unit unit;
		Player.mAutomaticZoom = false;
		Tractor tractor = Machine(out unit);
		Vector3 start = Camera.main.transform.position;
		tractor.Select(unit);
		Assert.Equal(start, Camera.main.transform.position);

		Player.mAutomaticZoom = true;
		tractor.Select(unit);
		// Close to the part, looking at it.
		Assert.Equal(0, Distance(unit.transform.position - Camera.main.transform.forward * 1.5f), 3);
		tractor.Deselect();
	}

	[Fact]
	public void DoubleTapBesideTheMachineResetsTheZoomedViewOnlyWhenOn()
	{
		Unit unit;
		Tractor tractor = Machine(out unit);
		Vector3 start = Camera.main.transform.position;
		// The wheel pushed far in and out stops at the near and far limits.
		GuiInput.mZoom = true;
		GuiInput.mZoomOffset = 100;
		Frame(tractor, false);
		Assert.Equal(1.5f, Distance(Gui.mCameraPivot.position), 3);
		GuiInput.mZoomOffset = -100;
		Frame(tractor, false);
		GuiInput.mZoom = false;
		Assert.Equal(8, Distance(Gui.mCameraPivot.position), 3);

		Vector3 zoomed = Camera.main.transform.position;
		foreach (bool reset in new[] { false, true })
		{
			Player.mResetPosition = reset;
			for (int tap = 0; tap < 2; tap++)
			{
				Frame(tractor, true);
				Frame(tractor, false);
			}
			Assert.Equal(reset ? start : zoomed, Camera.main.transform.position);
		}
	}
}
