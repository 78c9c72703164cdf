/// <summary>
/// In-app purchase outcomes numbered 0 to 3; success is the default zero.
/// </summary>
public enum GADInAppResolution {
	RESOLUTION_SUCCESS,				// Item purchase success.
	RESOLUTION_FAILURE,				// Item purchase failed.
	RESOLUTION_INVALID_PRODUCT,		// Invalid Product ID.
	RESOLUTION_CANCELLED			// Resolution cancelled.
};
