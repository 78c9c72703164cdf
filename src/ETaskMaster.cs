/// <summary>
/// Master tasks; Count equals 2, the number of real ones, then None.
/// </summary>
public enum ETaskMaster
{
	Player,
	Workshop,
	Count,
	None
}
