/// <summary>
/// Wrench kinds for a part; None is zero, so default means none.
/// </summary>
public enum EPartWrench
{
	None,
	Normal,
	Secket
}
