// Stand-in for the plug-ins' event object (CEvent): what a DataEventHandlerFunction receives.

public class CEvent
{
	// What the event carries; may be null for events that carry nothing.
	public object data;

	public CEvent(object data)
	{
		this.data = data;
	}
}
