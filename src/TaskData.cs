/*
 * The task tables: for each cyclic kind its first goal and reward, and how many of that kind the
 * player has completed (saved in TaskData.dat). Each completion raises the kind's next goal by its
 * first goal and its reward by one coin. Master and career tasks have fixed rewards; a master task
 * asks for the level two above the current one.
 */
using System.Collections.Generic;

public class TaskData
{
	public static List<TaskData> mList = new List<TaskData>();

	/// <summary>
	/// Tasks on offer at a time.
	/// </summary>
	public static int mCount = 3;
	public static int mMasterLevels = 2;
	public static int mMasterCoins = 10;
	public static int mCareerCoins = 10;

	public ETaskCyclic mCyclic;
	public int mGoal;
	public int mCoins;
	public int mDone;

	public TaskData(ETaskCyclic cyclic, int goal, int coins)
	{
		mCyclic = cyclic;
		mGoal = goal;
		mCoins = coins;
	}

	public int GetGoal()
	{
		return mGoal * (mDone + 1);
	}

	public int GetCoins()
	{
		return mCoins + mDone;
	}

	/// <summary>
	/// In ETaskCyclic's order, so mList[(int)cyclic] is its kind.
	/// </summary>
	public static void Init()
	{
		mList.Add(new TaskData(ETaskCyclic.Services, 3, 3));
		mList.Add(new TaskData(ETaskCyclic.ServicesInTime, 2, 4));
		mList.Add(new TaskData(ETaskCyclic.ReplaceUnits, 10, 3));
		mList.Add(new TaskData(ETaskCyclic.RepaireUnits, 10, 3));
		mList.Add(new TaskData(ETaskCyclic.ReplaceEngineUnits, 5, 3));
		mList.Add(new TaskData(ETaskCyclic.ReplaceChassisUnits, 5, 3));
		mList.Add(new TaskData(ETaskCyclic.ReplaceWheelUnits, 5, 3));
		mList.Add(new TaskData(ETaskCyclic.RepaireEngineUnits, 5, 3));
		mList.Add(new TaskData(ETaskCyclic.RepaireChassisUnits, 5, 3));
		mList.Add(new TaskData(ETaskCyclic.RepaireWheelUnits, 5, 3));
		mList.Add(new TaskData(ETaskCyclic.Cash, 5000, 3));
		mList.Add(new TaskData(ETaskCyclic.BuyParts, 10, 2));
		mList.Add(new TaskData(ETaskCyclic.Diagnostics, 20, 2));
		mList.Add(new TaskData(ETaskCyclic.PlayerPoints, 50, 3));
		mList.Add(new TaskData(ETaskCyclic.WorkshopPoints, 5, 3));
		mList.Add(new TaskData(ETaskCyclic.Vulcanization, 3, 3));
	}

	public static void Save()
	{
		Data.Prepare();
		Data.AddGroup("TaskData");
		foreach (TaskData data in mList)
			Data.AddData(data.mCyclic.ToString(), data.mDone);
		Data.Save("TaskData.dat");
	}

	public static void Load()
	{
		Data.Load("TaskData.dat");
		foreach (DataGroup group in Data.mGroups)
		{
			if (group.mName != "TaskData") continue;
			foreach (DataItem item in group.mItems)
			{
				TaskData data = mList.Find(d => d.mCyclic.ToString() == item.GetName());
				if (data != null) data.mDone = item.GetInt(0);
			}
		}
	}
}
