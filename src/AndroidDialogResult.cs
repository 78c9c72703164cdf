/// <summary>
/// Outcomes of an Android dialog, numbered 0 to 5 in order.
/// </summary>
public enum AndroidDialogResult {
	YES,
	NO,
	RATED,
	REMIND,
	DECLINED,
	CLOSED
}; 
