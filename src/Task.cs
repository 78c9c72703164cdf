using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The player's tasks: the goals on offer, their progress from the game's events, and their
/// rewards. The rules are written with the tasks job; until then the hooks count nothing.
/// </summary>
public class Task
{
	public static List<Task> mAvailable = new List<Task>();

	public static void Init()
	{
	}

	public static void Load()
	{
	}

	public static void Save()
	{
	}

	public static void Add()
	{
	}

	public static void UpdateTime()
	{
	}

	public static void SetPartBought(int count)
	{
	}

	public static void SetRepaired(Unit unit)
	{
	}

	public static void SetReplaced(Unit unit)
	{
	}

	public static void SetVulcanized()
	{
	}

	public static void SetDiagnosed(int count)
	{
	}

	public static void SetService(Service service)
	{
	}

	public static void SetPlayer()
	{
	}

	public static void SetWorkshop()
	{
	}

	public static void SetCareer(Career career)
	{
	}

	/// <summary>
	/// The player took the reward of this completed task.
	/// </summary>
	public void Done()
	{
	}
}
