/// <summary>
/// Callback for an item's check, passing the sender and a boolean value.
/// </summary>
public delegate void EventItemOnChecked(GuiItem sender, bool value);
