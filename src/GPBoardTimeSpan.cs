/// <summary>
/// Time spans with the same values as GCBoardTimeSpan: 0, 1 and 2.
/// </summary>
public enum GPBoardTimeSpan {
	TODAY		= 0,
	WEEK		= 1,
	ALL_TIME	= 2,
};
