/// <summary>
/// Protocol commands; the ids the code names live in MsgEnum, so this holds none.
/// </summary>
public static class ProtocolCommand
{
}
