/// <summary>
/// Options states; Main comes first and so is the default value.
/// </summary>
public enum EGuiOptionsState
{
	Main,
	Music,
	Parameters,
	Credits,
	Achievements,
	Highscore,
	Advertisement
}
