// Stand-in for the oNyX server: everything it holds, in memory only.
using System.Text.Json.Nodes;

namespace BotServer;

partial class ServerState {
    public readonly object Gate = new object();
    /// <summary>The one account that signs in.</summary>
    public string Username = "owner", Password = "onyx";
    /// <summary>Session tokens and the user each belongs to.</summary>
    public readonly Dictionary<string, string> Sessions = new Dictionary<string, string>();
    /// <summary>Bots by id: {"id", "name", "settings"}.</summary>
    public readonly Dictionary<string, JsonObject> Bots = new Dictionary<string, JsonObject>();
    /// <summary>Stored files by bot id ("__notes__" for notes), then by path.</summary>
    public readonly Dictionary<string, Dictionary<string, byte[]>> Files = new Dictionary<string, Dictionary<string, byte[]>>();
    /// <summary>Uploads in progress by upload id.</summary>
    public readonly Dictionary<string, MemoryStream> Uploads = new Dictionary<string, MemoryStream>();
    /// <summary>Local workers by worker id: {"name", "key", "ready", "slots", "connected"}.</summary>
    public readonly Dictionary<string, JsonObject> Workers = new Dictionary<string, JsonObject>();
}
