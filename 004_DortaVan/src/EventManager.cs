/// <summary>
/// Lazily created global front for one EventHub, and every call is forwarded unchanged. An
/// EventManager built with new gets its own hub that shares no listeners with Instance.
/// </summary>
public class EventManager
{
    private static EventManager _instance = null;
    public static EventManager Instance
    {
        get
        { 
            if (_instance == null)
            {
                _instance = new EventManager();
            }
            return _instance;
        }
    }
    
    private IEventHub _eventHub;
    public EventManager()
    {
        _eventHub = new EventHub();
    }
    public void AddListener(string eventId, IEventListener listener)
    {
        _eventHub.AddListener(eventId, listener);
    }

    /// <summary>
    /// args defaults to null, so events that carry no data need no wrapper.
    /// </summary>
    public void Dispatch(string eventId, IEventArgs args = null)
    {
        _eventHub.Dispatch(eventId, args);
    }

    public void RemoveListener(string eventId, IEventListener listener)
    {
        _eventHub.RemoveListener(eventId, listener);
    }
}
