// Stand-in for the plug-ins' event dispatcher base (addEventListener/removeEventListener/dispatch).
using System;
using System.Collections.Generic;

public class EventDispatcher
{
	// Event name -> listeners in the order added. A listener is an EventHandlerFunction or a DataEventHandlerFunction.
	private readonly Dictionary<string, List<Delegate>> listeners = new Dictionary<string, List<Delegate>>();

	public void addEventListener(string eventName, EventHandlerFunction handler)
	{
		Add(eventName, handler);
	}

	public void addEventListener(string eventName, DataEventHandlerFunction handler)
	{
		Add(eventName, handler);
	}

	// Removes the first listener equal to handler (same target and method), not only the same instance.
	public void removeEventListener(string eventName, DataEventHandlerFunction handler)
	{
		Remove(eventName, handler);
	}

	// Calls every listener of eventName over a copy of the list, so listeners may remove themselves
	// or add others while being called; those changes apply to the next dispatch.
	protected void dispatch(string eventName, object data = null)
	{
		List<Delegate> list;
		if (!listeners.TryGetValue(eventName, out list) || list.Count == 0) return;
		Delegate[] copy = list.ToArray();
		foreach (Delegate d in copy)
		{
			EventHandlerFunction plain = d as EventHandlerFunction;
			if (plain != null)
			{
				plain();
			}
			else
			{
				((DataEventHandlerFunction)d)(new CEvent(data));
			}
		}
	}

	private void Add(string eventName, Delegate handler)
	{
		if (handler == null) return;
		List<Delegate> list;
		if (!listeners.TryGetValue(eventName, out list))
		{
			list = new List<Delegate>();
			listeners[eventName] = list;
		}
		list.Add(handler);
	}

	private void Remove(string eventName, Delegate handler)
	{
		List<Delegate> list;
		if (handler == null || !listeners.TryGetValue(eventName, out list)) return;
		int index = list.FindIndex(d => d.Equals(handler));
		if (index >= 0) list.RemoveAt(index);
	}
}
