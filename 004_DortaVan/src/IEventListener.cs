/// <summary>
/// Receives a dispatched event with its string id and arguments.
/// </summary>
public interface IEventListener
{
    void HandleEvent(string eventId, IEventArgs args);
}
