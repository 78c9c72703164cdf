/// <summary>
/// Tool sizes from S16 down to S6, so the ordinal rises as size falls.
/// </summary>
public enum EToolSize
{
	S16,
	S12,
	S10,
	S8,
	S6
}
