/*
 * Keeps listeners per event id string and calls them in the order they were added when an event is
 * dispatched.
 */
using System.Collections.Generic;

public class EventHub : IEventHub
{
    private Dictionary<string, List<IEventListener>> _eventDic = new Dictionary<string, List<IEventListener>>();

    public void AddListener(string eventId, IEventListener listener)
    {
        if (_eventDic == null)
            return;

        List<IEventListener> listeners = null;
        _eventDic.TryGetValue(eventId, out listeners);
        // The first listener for an id creates its list, and the list stays in the dictionary even
        // after every listener is removed.
        if (listeners==null)
        {
            listeners = new List<IEventListener>();
            _eventDic[eventId] = listeners;
        }
        // There is no duplicate check: a listener added twice is called twice per Dispatch, and
        // each RemoveListener call drops one occurrence.
        listeners.Add(listener);
    }

    public void RemoveListener(string eventId, IEventListener listener)
    {
        if (_eventDic == null)
            return;

        List<IEventListener> listeners = null;
        _eventDic.TryGetValue(eventId, out listeners);
        if (listeners != null && listeners.Contains(listener))
            listeners.Remove(listener);
    }

    public void Dispatch(string eventId, IEventArgs args)
    {
        if (_eventDic == null)
            return;

        List<IEventListener> listeners = null;
        _eventDic.TryGetValue(eventId, out listeners);
        if (listeners == null || listeners.Count <= 0)
            return;

        for (int i = 0; i < listeners.Count; i++)
        {
            var listener = listeners[i];
            // Null entries are skipped, and args are handed on unchanged, null included.
            listener?.HandleEvent(eventId, args);
        }
    }
}
