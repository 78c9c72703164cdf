/// <summary>
/// Repair kinds for a part; Normal is the default value zero.
/// </summary>
public enum EPartRepair
{
	Normal,
	Vulcanization
}
