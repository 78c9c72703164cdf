/// <summary>
/// Achievement states; unlocked is zero, so the default reads as unlocked.
/// </summary>
public enum GPAchievementState {
	STATE_UNLOCKED,		// Achievement has been unlocked.
	STATE_REVEALED,		// Achievement has been revealed, but not unlocked.
	STATE_HIDDEN		// Achievement is still hidden.
};
