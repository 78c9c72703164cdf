/// <summary>
/// Click callback with the sending GuiButton and a tag, the shape of Workshop's message handlers.
/// </summary>
public delegate void EventButtonOnClick(GuiButton sender, object tag);
