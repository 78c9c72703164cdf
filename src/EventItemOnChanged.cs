/// <summary>
/// Callback for an item's change, passing the sender and an integer value.
/// </summary>
public delegate void EventItemOnChanged(GuiItem sender, int value);
