/// <summary>
/// Top-level GUI states, from Init at zero through ServiceInfo at nine.
/// </summary>
public enum EGuiState
{
	Init,
	Logos,
	Loading,
	Main,
	Options,
	Workshop,
	Tasks,
	Orders,
	Statistics,
	ServiceInfo
}
