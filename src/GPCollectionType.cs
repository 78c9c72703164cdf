/// <summary>
/// Collection types; GLOBAL is 0 here, the reverse of GCCollectionType.
/// </summary>
public enum GPCollectionType {
	GLOBAL		= 0,	// Only the views for "All Players"
	FRIENDS		= 1		// Only the views for "You and Friends"
};
