/// <summary>
/// Tool kinds; Normal is the only member, with value zero.
/// </summary>
public enum ETool
{
	Normal
}
