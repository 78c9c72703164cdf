/// <summary>
/// Career tasks; Count equals 6, the number of real tasks before None.
/// </summary>
public enum ETaskCareer
{
	Toolbox2,
	Vulcanization2,
	Toolbox3,
	Vulcanization3,
	Licence2,
	Building2,
	Count,
	None
}
