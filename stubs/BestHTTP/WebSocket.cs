// Stand-in for BestHTTP's websocket namespace: the game's files import it, while its socket is
// NativeWebSocket (004_DortaVan/src/NativeWebSocket), so the namespace holds nothing they call.
namespace BestHTTP.WebSocket
{
    internal static class Unused
    {
    }
}
