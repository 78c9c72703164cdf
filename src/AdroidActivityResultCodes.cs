/// <summary>
/// Android activity result codes; OK is -1, so zero means canceled.
/// </summary>
public enum AdroidActivityResultCodes {
	RESULT_OK = -1,
	RESULT_CANCELED = 0,
	RESULT_FIRST_USER = 1
};
