/// <summary>
/// Part groups; Count equals 3, the number of real groups, then None.
/// </summary>
public enum EPartGroup
{
	Chassis,
    Engine,
    Wheel,
    Count,
    None
}
