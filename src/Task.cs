/*
 * The player's tasks: TaskData.mCount goals on offer at a time, each cyclic (a count of something
 * done in play), master (a player or workshop level) or career (an upgrade to buy). The hooks the
 * game calls count progress; a task that reaches its goal raises its notice, whose OK (Done) pays
 * the reward in coins and puts a new task in its place. Saved in Tasks.dat, one group a task.
 */
using UnityEngine;
using System.Collections.Generic;

public class Task
{
	public static List<Task> mAvailable = new List<Task>();

	public ETask mType;
	/// <summary>
	/// The member of ETaskCyclic, ETaskMaster or ETaskCareer, after mType.
	/// </summary>
	public int mKind;
	public int mGoal;
	public int mProgress;
	public int mCoins;

	public Task(ETask type, int kind)
	{
		mType = type;
		mKind = kind;
		switch (type)
		{
			case ETask.Cyclic:
				mGoal = TaskData.mList[kind].GetGoal();
				mCoins = TaskData.mList[kind].GetCoins();
				break;
			case ETask.Master:
				mProgress = GetLevel();
				mGoal = mProgress + TaskData.mMasterLevels;
				mCoins = TaskData.mMasterCoins;
				break;
			case ETask.Career:
				mGoal = 1;
				mCoins = TaskData.mCareerCoins;
				break;
		}
	}

	public Task(DataGroup group)
	{
		foreach (DataItem item in group.mItems)
		{
			switch (item.GetName())
			{
				case "Type": mType = (ETask)item.GetInt(0); mKind = item.GetInt(1); break;
				case "Goal": mGoal = item.GetInt(0); mCoins = item.GetInt(1); break;
				case "Progress": mProgress = item.GetInt(0); break;
			}
		}
	}

	private int GetLevel()
	{
		return ((ETaskMaster)mKind == ETaskMaster.Player) ? Player.mLevel : Player.mWorkshopLevel;
	}

	public string GetText()
	{
		switch (mType)
		{
			case ETask.Cyclic: return Localization.Get(ETranslate.TaskCyclic1 + mKind).Replace("%v", Helper.ToCash(mGoal));
			case ETask.Master: return Localization.Get(ETranslate.TaskMasterPlayer + mKind, mGoal);
		}
		// The career texts are listed in another order than ETaskCareer, so they are paired by name.
		return Localization.Get((ETranslate)System.Enum.Parse(typeof(ETranslate), "TaskCareer" + (ETaskCareer)mKind));
	}

	/// <summary>
	/// Counts up to the goal; reaching it raises the notice once.
	/// </summary>
	private void SetProgress(int progress)
	{
		if (mProgress >= mGoal) return;
		mProgress = Mathf.Min(progress, mGoal);
		if (mProgress >= mGoal)
			Gui.ShowPopupInfo(EGuiInfoState.Task, this);
	}

	private static bool IsOffered(ETask type, int kind)
	{
		return mAvailable.Exists(task => task.mType == type && task.mKind == kind);
	}

	/// <summary>
	/// Every task that could be added: the kinds not on offer, and of the careers only those not
	/// bought yet.
	/// </summary>
	public static List<Task> GetOffers()
	{
		List<Task> offers = new List<Task>();
		for (int i = 0; i < (int)ETaskCyclic.Count; i++)
			if (!IsOffered(ETask.Cyclic, i)) offers.Add(new Task(ETask.Cyclic, i));
		for (int i = 0; i < (int)ETaskMaster.Count; i++)
			if (!IsOffered(ETask.Master, i)) offers.Add(new Task(ETask.Master, i));
		for (int i = 0; i < (int)ETaskCareer.Count; i++)
		{
			ECareer career = (ECareer)System.Enum.Parse(typeof(ECareer), ((ETaskCareer)i).ToString());
			if (!IsOffered(ETask.Career, i) && !Career.Get(career).mBought) offers.Add(new Task(ETask.Career, i));
		}
		return offers;
	}

	public static void Init()
	{
		// Nothing to set up: the tables are TaskData's and the tasks come with Load or Add.
	}

	public static void Load()
	{
		Data.Load("Tasks.dat");
		foreach (DataGroup group in Data.mGroups)
		{
			switch (group.mName)
			{
				case "Task":
					mAvailable.Add(new Task(group));
					break;
				case "Data":
					foreach (DataItem item in group.mItems)
						if (item.GetName() == "New") Gui.SetNewTask(item.GetBool(0));
					break;
			}
		}
		// A task completed before the restart whose reward was not taken shows its notice again.
		foreach (Task task in mAvailable)
			if (task.mProgress >= task.mGoal) Gui.ShowPopupInfo(EGuiInfoState.Task, task);
	}

	public static void Save()
	{
		Data.Prepare();
		foreach (Task task in mAvailable)
		{
			Data.AddGroup("Task");
			Data.AddData("Type", (int)task.mType, task.mKind);
			Data.AddData("Goal", task.mGoal, task.mCoins);
			Data.AddData("Progress", task.mProgress);
		}
		Data.AddGroup("Data");
		if (Gui.mButtonTasks != null)
			Data.AddData("New", Gui.mButtonTasks.GetItem(1).GetColor() != Color.white);
		Data.Save("Tasks.dat");
	}

	/// <summary>
	/// Fills the offer up to TaskData.mCount with tasks picked at random, and marks them new.
	/// </summary>
	public static void Add()
	{
		while (mAvailable.Count < TaskData.mCount)
		{
			List<Task> offers = GetOffers();
			mAvailable.Add(offers[Random.Range(0, offers.Count)]);
			Gui.SetNewTask(true);
		}
	}

	public static void UpdateTime()
	{
		// Tasks have no time limit.
	}

	private static void Count(ETaskCyclic cyclic, int count)
	{
		foreach (Task task in mAvailable)
			if (task.mType == ETask.Cyclic && task.mKind == (int)cyclic)
				task.SetProgress(task.mProgress + count);
	}

	/// <summary>
	/// The kind for a part group, paired by name: ETaskCyclic lists engine, chassis and wheel in
	/// another order than EPartGroup.
	/// </summary>
	private static ETaskCyclic GetCyclic(string action, EPartGroup group)
	{
		return (ETaskCyclic)System.Enum.Parse(typeof(ETaskCyclic), action + group + "Units");
	}

	private static void SetMaster(ETaskMaster master)
	{
		foreach (Task task in mAvailable)
			if (task.mType == ETask.Master && task.mKind == (int)master)
				task.SetProgress(task.GetLevel());
	}

	public static void SetPartBought(int count)
	{
		Count(ETaskCyclic.BuyParts, count);
	}

	public static void SetRepaired(Unit unit)
	{
		Count(ETaskCyclic.RepaireUnits, 1);
		Count(GetCyclic("Repaire", unit.Group), 1);
	}

	public static void SetReplaced(Unit unit)
	{
		Count(ETaskCyclic.ReplaceUnits, 1);
		Count(GetCyclic("Replace", unit.Group), 1);
	}

	public static void SetVulcanized()
	{
		Count(ETaskCyclic.Vulcanization, 1);
	}

	public static void SetDiagnosed(int count)
	{
		Count(ETaskCyclic.Diagnostics, count);
	}

	/// <summary>
	/// A finished service counts, and in time while its time bonus still runs; its cash and points
	/// count toward their tasks.
	/// </summary>
	public static void SetService(Service service)
	{
		Count(ETaskCyclic.Services, 1);
		if (service.mTime > 0) Count(ETaskCyclic.ServicesInTime, 1);
		Count(ETaskCyclic.Cash, service.mCashSummary);
		Count(ETaskCyclic.PlayerPoints, service.mPlayerPoints);
		Count(ETaskCyclic.WorkshopPoints, service.mWorkshopPoints);
	}

	public static void SetPlayer()
	{
		SetMaster(ETaskMaster.Player);
	}

	public static void SetWorkshop()
	{
		SetMaster(ETaskMaster.Workshop);
	}

	public static void SetCareer(Career career)
	{
		foreach (Task task in mAvailable)
			if (task.mType == ETask.Career && ((ETaskCareer)task.mKind).ToString() == career.mType.ToString())
				task.SetProgress(1);
	}

	/// <summary>
	/// The player took the reward of this completed task: the coins, the statistics, a harder goal
	/// next time for a cyclic kind, and a new task in its place.
	/// </summary>
	public void Done()
	{
		Player.SetCoins(mCoins);
		Player.SetTask();
		if (mType == ETask.Cyclic) TaskData.mList[mKind].mDone++;
		mAvailable.Remove(this);
		Add();
		Gui.mTasks.Refresh();
		Gui.Save();
	}
}
