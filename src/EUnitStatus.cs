/// <summary>
/// Unit status; Unknown is zero, so an unset value reads as unknown.
/// </summary>
public enum EUnitStatus
{
	Unknown,
	Red,
	Yellow,
	Green
}
