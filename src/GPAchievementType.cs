/// <summary>
/// Achievement types; standard is zero and incremental is one.
/// </summary>
public enum GPAchievementType
{
	TYPE_STANDARD,	// Standard achievement that unlock completely.
	TYPE_INCREMENTAL // Achievement that has incremental progress.
}; 
