/// <summary>
/// Callback with no parameters and no result, for plain event notifications.
/// </summary>
public delegate void EventHandlerFunction();
