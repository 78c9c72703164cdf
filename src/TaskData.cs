/// <summary>
/// The task tables and the data that outlives a task; written with the tasks job.
/// </summary>
public class TaskData
{
	public static void Init()
	{
	}

	public static void Load()
	{
	}

	public static void Save()
	{
	}
}
