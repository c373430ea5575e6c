/// <summary>
/// Registers, removes and dispatches to listeners keyed by string event ids.
/// </summary>
public interface IEventHub
{
    void AddListener(string eventId, IEventListener listener);

    void RemoveListener(string eventId, IEventListener listener);

    void Dispatch(string eventId, IEventArgs args);
}
