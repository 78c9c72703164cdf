/// <summary>
/// Collection types; FRIENDS is 0 here but 1 in GPCollectionType, so never cast between them.
/// </summary>
public enum GCCollectionType {
	FRIENDS		= 0,	// Only the views for "You and Friends"
	GLOBAL		= 1		// Only the views for "All Players"
};
