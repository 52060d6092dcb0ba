// Stand-in for the oNyX server: what the page's routes (PageRoutes.cs) keep, in memory only.
using System.Text.Json.Nodes;

namespace BotServer;

partial class ServerState {
    /// <summary>Chat messages by bot id: {"role", "text", "source_id", "ts", "turn_status"}.</summary>
    public readonly Dictionary<string, List<JsonObject>> Chats = new Dictionary<string, List<JsonObject>>();
    /// <summary>Turns by request id: {"request_id", "bot_id", "state", "reply"}.</summary>
    public readonly Dictionary<string, JsonObject> Turns = new Dictionary<string, JsonObject>();
    /// <summary>Replies not yet read, by bot id.</summary>
    public readonly Dictionary<string, int> Unread = new Dictionary<string, int>();
}
