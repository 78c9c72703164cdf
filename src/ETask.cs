/// <summary>
/// Task kinds, each with its own enum: ETaskCyclic, ETaskCareer and ETaskMaster.
/// </summary>
public enum ETask
{
	Cyclic,
	Career,
	Master
}
