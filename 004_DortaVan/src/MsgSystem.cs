/// <summary>
/// A message told by its type alone.
/// </summary>
public interface IEventMessage
{
}

/// <summary>
/// Sends a typed message through EventManager; the event id is the message's type name and the
/// args carry the message.
/// </summary>
public static class MsgSystem
{
    public static void SendMessage(IEventMessage message)
    {
        EventManager.Instance.Dispatch(message.GetType().Name, EventArgs<IEventMessage>.CreateEventArgs(message));
    }
}
