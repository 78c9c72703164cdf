/// <summary>
/// Info states; Player comes first and so is the default value.
/// </summary>
public enum EGuiInfoState
{
	Player,
	Workshop,
	Task,
	Achievement
}
