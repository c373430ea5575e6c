/*
 * Three empty marker message types. Each static SendEventMessage builds a fresh instance and hands
 * it to MsgSystem.SendMessage, so the type itself is the whole message.
 */
using MessageProtocol.Receive;

public class GameJoinRoomEvent : IEventMessage
{
    public static void SendEventMessage()
    {
        MsgSystem.SendMessage(new GameJoinRoomEvent());
    }
}

public class GameWaittingEvent : IEventMessage
{
    public static void SendEventMessage()
    {
        MsgSystem.SendMessage(new GameWaittingEvent());
    }
}

public class GameReadyEvent : IEventMessage
{
    public static void SendEventMessage()
    {
        MsgSystem.SendMessage(new GameReadyEvent());
    }
}
