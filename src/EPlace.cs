/// <summary>
/// Places numbered 0 to 5; Groups comes first and is the default.
/// </summary>
public enum EPlace
{
	Groups,
	Group,
	Repairing,
	ToolScrew,
	Toolbox,
	Vulcanization
}
