/// <summary>
/// Window states; Disabled is zero and so the default value.
/// </summary>
public enum EWindowState
{
	Disabled,
	Show,
	Normal,
	Hide
}
