/// <summary>
/// Callback for item events; takes nothing and returns nothing.
/// </summary>
public delegate void EventItem();
