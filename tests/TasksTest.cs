/*
 * Exercises tasks in two ways: scripted runs of the host through StartTest.RunHost, read back from
 * the printed screens and the save files, and in-process calls to the static Task hooks. The
 * in-process tests share static state (Task.mAvailable, Career.mList, Gui.mPopupInfo and
 * Gui.mPopupsInfo), so each starts with Prepare, offers its tasks with Offer, and clears the open
 * notice at its end. The xUnit collection keeps these tests from running in parallel with the
 * others in it.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// Tasks: the tasks screen, a task reached in play and paid on OK, the tasks kept over a restart,
/// and the rules by which the hooks count.
/// </summary>
[Collection("InProcess")]
public class TasksTest
{
	const string ToMain = "wait 1\ntap 400 240\nwait 1.5\ntap 400 240\nwait 2\ntap 400 400\n";
	const string OpenTasks = "wait 1\ntap 400 90\nwait 0.5\nscreen\n";

	/// <summary>
	/// The screens a script printed; each starts with the main layer's Options button.
	/// </summary>
	static string[] Screens(string output)
	{
		// Only a "screen" command prints, so the text before the first Options image is empty and
		// RemoveEmptyEntries drops it; screens[i] is then the i-th printed screen.
		return output.Split("image MainMenu 28 ", StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void TasksScreenListsTheTasksOnOfferAndBackReturns()
	{
		string save;
		string[] screens = Screens(StartTest.RunHost(ToMain + OpenTasks + "tap 70 455\nwait 0.5\nscreen\nquit\n", "|Main^Cash:1234:56^Player:3:40^Workshop:2:4", "en_US.UTF-8", out save));

		// Two "screen" commands: the tasks screen, then the main screen after Back.
		Assert.Equal(2, screens.Length);
		Assert.Contains("image MainMenu 17 0 54 801 427", screens[0]);
		// A fresh save offers three tasks, each shown with no progress and a reward.
		Assert.Equal(3, Regex.Matches(screens[0], "text \"0/\\d+\"").Count);
		Assert.Equal(3, Regex.Matches(screens[0], "text \"\\+\\d+\"").Count);
		Assert.DoesNotContain("image MainMenu 17 ", screens[1]);

		string tasks = File.ReadAllText(Path.Combine(save, "Tasks.dat"));
		Assert.Equal(3, Regex.Matches(tasks, "\\|Task\\^").Count);
		Assert.Contains("^New:0", tasks);
	}

	[Fact]
	public void TaskReachedInPlayPaysOnOkAndTheTasksSurviveARestart()
	{
		// A training that ends two seconds in lifts the player to level 4, the master task's goal.
		string save;
		// The wait of 3 lets the two-second training end; 259 356 is OK on the task's notice, and
		// the tasks screen is printed afterwards.
		string[] first = Screens(StartTest.RunHost(ToMain + "wait 3\ntap 159 356\nwait 1\nscreen\ntap 259 356\nwait 1\n" + OpenTasks + "quit\n", "|Main^Cash:1234:56^Player:3:60^Workshop:2:4", "en_US.UTF-8", out save,
			"Careers.dat", "|Working^Training:R1:2", "Tasks.dat", "|Task^Type:2:0^Goal:4:10^Progress:3|Task^Type:0:12^Goal:20:2^Progress:7|Task^Type:0:15^Goal:3:3^Progress:1"));

		Assert.Contains("text \"Congratulations!\\nTask completed:\"", first[0]);
		Assert.Contains("text \"Gain 4 Player Level\"", first[0]);
		Assert.Contains("text \"+10\"", first[0]);
		// 56 coins plus the task's reward of 10 make 66.
		Assert.Contains("text \"66\"", first[1]);
		Assert.DoesNotContain("Gain 4 Player Level", first[1]);
		Assert.Contains("text \"Diagnostics of 20 parts\"", first[1]);
		Assert.Contains("text \"7/20\"", first[1]);
		Assert.Contains("text \"1/3\"", first[1]);
		Assert.Contains("^Tasks:1", File.ReadAllText(Path.Combine(save, "Stats.dat")));

		string[] second = Screens(StartTest.RunHost(ToMain + OpenTasks + "quit\n", save, "en_US.UTF-8"));
		// The restart prints exactly the tasks screen saved before the quit.
		Assert.Equal(first[1], second[0]);
	}

	[Fact]
	public void ChineseTaskTextsShowTheirGoal()
	{
		string save;
		string output = StartTest.RunHost(ToMain + OpenTasks + "quit\n", "|Main^Cash:1234:56^Player:3:40^Workshop:2:4", "zh_CN.UTF-8", out save,
			"Tasks.dat", "|Task^Type:0:2^Goal:20:2^Progress:7|Task^Type:0:4^Goal:30:3^Progress:1|Task^Type:2:1^Goal:4:10^Progress:2");

		Assert.Contains("text \"换20 损坏部件\"", output);
		Assert.Contains("text \"换30 在发动机损坏部件\"", output);
		Assert.Contains("text \"赢4修理厂级别\"", output);
	}

	/// <summary>
	/// Init runs only while a list is empty, because the statics outlive each test in the process.
	/// </summary>
	static void Prepare()
	{
		LocalizationEnglish.Prepare();
		if (TaskData.mList.Count == 0) TaskData.Init();
		if (Career.mList.Count == 0) Career.Init();
		Task.mAvailable.Clear();
		// A notice already open makes a completed task's notice wait in the queue.
		Gui.mPopupInfo = new GuiInfo(EGuiInfoState.Player, null);
		Gui.mPopupsInfo.Clear();
	}

	/// <summary>
	/// The task goes straight into the offered list, which every hook checks.
	/// </summary>
	static Task Offer(ETask type, int kind, int goal)
	{
		Task task = new Task(type, kind);
		task.mGoal = goal;
		Task.mAvailable.Add(task);
		return task;
	}

	[Fact]
	public void HooksCountTowardTheirOwnKindUpToTheGoalAndNoticeOnce()
	{
		Prepare();
		Task engine = Offer(ETask.Cyclic, (int)ETaskCyclic.RepaireEngineUnits, 10);
		Task chassis = Offer(ETask.Cyclic, (int)ETaskCyclic.RepaireChassisUnits, 10);
		Task replaced = Offer(ETask.Cyclic, (int)ETaskCyclic.ReplaceUnits, 10);
		Task inTime = Offer(ETask.Cyclic, (int)ETaskCyclic.ServicesInTime, 10);
		Task cash = Offer(ETask.Cyclic, (int)ETaskCyclic.Cash, 1000);
		Task diagnosed = Offer(ETask.Cyclic, (int)ETaskCyclic.Diagnostics, 5);

		Unit unit = (Unit)new GameObject("Unit").AddComponent(typeof(Unit));
		UnitData data = new UnitData("P_Hak", null, null);
		data.mPart = new Part("P_Hak", "C6", 5, 10, 150, 40, 0, 10, "S19", 'N', ETranslate.PartP6);
		Part.mParts.Remove(data.mPart);
		unit.mService = new ServiceUnit(data);
		// The part code C6 makes this a chassis unit, so the repaired hook moves the chassis task
		// and leaves the engine task at 0.
		Task.SetRepaired(unit);
		Task.SetReplaced(unit);
		Assert.Equal(0, engine.mProgress);
		Assert.Equal(1, chassis.mProgress);
		Assert.Equal(1, replaced.mProgress);

		// The first service counts only its cash; the second, with a time of 5, also counts as in
		// time. Cash: 300 + 300 = 600.
		Service service = new Service();
		service.mCashSummary = 300;
		Task.SetService(service);
		service.mTime = 5;
		Task.SetService(service);
		Assert.Equal(1, inTime.mProgress);
		Assert.Equal(600, cash.mProgress);

		// 4 of 5 leaves the goal unreached, so no notice is queued.
		Task.SetDiagnosed(4);
		Assert.Empty(Gui.mPopupsInfo);
		Task.SetDiagnosed(4);
		Task.SetDiagnosed(4);
		// 4 + 4 + 4 is 12, but progress stops at the goal of 5, and the notice is queued only
		// once, behind the notice already open.
		Assert.Equal(5, diagnosed.mProgress);
		Assert.Single(Gui.mPopupsInfo);
		Assert.Same(diagnosed, Gui.mPopupsInfo[0].mTag);
		Gui.mPopupInfo = null;
	}

	[Fact]
	public void CareerTasksOfferOnlyUnboughtUpgradesAndPairByName()
	{
		Prepare();
		Offer(ETask.Cyclic, (int)ETaskCyclic.Diagnostics, 20);
		// mBought is set back right after GetOffers, because the career list is shared with the
		// other tests.
		Career.Get(ECareer.Toolbox3).mBought = true;
		var offers = Task.GetOffers();
		Career.Get(ECareer.Toolbox3).mBought = false;
		Assert.DoesNotContain(offers, t => t.mType == ETask.Career && t.mKind == (int)ETaskCareer.Toolbox3);
		Assert.Contains(offers, t => t.mType == ETask.Career && t.mKind == (int)ETaskCareer.Vulcanization2);
		// A cyclic kind that is already offered is not offered again.
		Assert.DoesNotContain(offers, t => t.mType == ETask.Cyclic && t.mKind == (int)ETaskCyclic.Diagnostics);

		Task toolbox = Offer(ETask.Career, (int)ETaskCareer.Toolbox3, 1);
		Assert.Equal("Buy a professional Toolbox", toolbox.GetText());
		// Buying a different career leaves the task at 0; only the matching career counts.
		Task.SetCareer(Career.Get(ECareer.Vulcanization2));
		Assert.Equal(0, toolbox.mProgress);
		Task.SetCareer(Career.Get(ECareer.Toolbox3));
		Assert.Equal(1, toolbox.mProgress);
		Gui.mPopupInfo = null;
	}
}
