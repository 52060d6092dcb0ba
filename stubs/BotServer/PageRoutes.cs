// Stand-in for the oNyX server: the routes the client's page calls through the "api" action.
// Program.cs maps the client's own routes (auth, files upload/content, PUT /v1/bots/{id}, local
// workers); the ones here are the rest. A turn runs for a second and then succeeds with a reply
// made from its message and the files it names.
using System.Security.Cryptography;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace BotServer;

static partial class PageRoutes {
    static readonly string[] Terminal = { "succeeded", "failed", "interrupted", "cancelled" };

    public static void Map(WebApplication app, ServerState state) {
        app.MapGet("/v1/bots", (HttpContext context) => Signed(context, state, () => {
            var bots = new JsonArray();
            foreach (JsonObject bot in state.Bots.Values) {
                JsonObject item = (JsonObject)bot.DeepClone();
                item["unread"] = state.Unread.GetValueOrDefault((string)bot["id"]);
                bots.Add(item);
            }
            return Server.Json(new JsonObject { ["bots"] = bots });
        }));
        app.MapPost("/v1/bots", async (HttpContext context) => {
            string name = ((string)(await Server.Body(context))["name"] ?? "").Trim();
            return Signed(context, state, () => {
                if (name.Length == 0 || name.Length > 100) return Server.Fail(400, "Name the bot.");
                string id = Convert.ToHexString(RandomNumberGenerator.GetBytes(6)).ToLowerInvariant();
                state.Bots[id] = new JsonObject { ["id"] = id, ["name"] = name, ["settings"] = new JsonObject() };
                return Server.Json(new JsonObject { ["bot"] = state.Bots[id].DeepClone() });
            });
        });
        app.MapGet("/v1/bots/{id}/chat-history", (HttpContext context, string id) => Signed(context, state, () =>
            !state.Bots.ContainsKey(id) ? Server.Fail(404, "No such bot.")
                : Server.Json(new JsonObject { ["messages"] = new JsonArray(Chat(state, id).Select(item => item.DeepClone()).ToArray()) })));
        app.MapPost("/v1/bots/{id}/read", (HttpContext context, string id) => Signed(context, state, () => {
            state.Unread.Remove(id);
            return Server.Json(new JsonObject());
        }));
        app.MapGet("/v1/bots/{id}/files", (HttpContext context, string id) => Signed(context, state, () => Files(state, id)));
        app.MapGet("/v1/notes/files", (HttpContext context) => Signed(context, state, () => Files(state, "__notes__")));
        app.MapGet("/v1/turns/active", (HttpContext context) => Signed(context, state, () =>
            Server.Json(new JsonObject { ["turns"] = new JsonArray(state.Turns.Values
                .Where(turn => !Terminal.Contains((string)turn["state"])).Select(turn => turn.DeepClone()).ToArray()) })));
        app.MapGet("/v1/bots/{id}/turns/{request}", (HttpContext context, string id, string request) => Signed(context, state, () =>
            state.Turns.TryGetValue(request, out JsonObject turn) && (string)turn["bot_id"] == id
                ? Server.Json(new JsonObject { ["turn"] = turn.DeepClone() }) : Server.Fail(404, "No such turn.")));
        app.MapPost("/v1/bots/{id}/turns", async (HttpContext context, string id) => {
            JsonObject body = await Server.Body(context);
            string request = (string)body["request_id"], message = ((string)body["message"] ?? "").Trim();
            return Signed(context, state, () => {
                if (!state.Bots.ContainsKey(id)) return Server.Fail(404, "No such bot.");
                if (!Regex.IsMatch(request ?? "", "^[A-Za-z0-9_-]{16,80}$") || message.Length == 0 || message.Length > 64000)
                    return Server.Fail(400, "Invalid message.");
                // A message sent again under the same request id gets the turn it already has.
                if (state.Turns.TryGetValue(request, out JsonObject known))
                    return (string)known["bot_id"] == id ? Server.Json(new JsonObject { ["turn"] = known.DeepClone() }) : Server.Fail(409, "Request id in use.");
                JsonObject turn = state.Turns[request] = new JsonObject { ["request_id"] = request, ["bot_id"] = id, ["state"] = "running" };
                Chat(state, id).Add(new JsonObject { ["role"] = "user", ["text"] = message, ["source_id"] = request, ["ts"] = DateTime.UtcNow.ToString("o"), ["turn_status"] = "running" });
                _ = Task.Delay(1000).ContinueWith(_ => Finish(state, turn, message));
                return Server.Json(new JsonObject { ["turn"] = turn.DeepClone() });
            });
        });
    }

    /// <summary>Runs reply under the state's lock when the request is signed in.</summary>
    static IResult Signed(HttpContext context, ServerState state, Func<IResult> reply) {
        if (Server.User(context, state) == null) return Server.Fail(401, "Sign in again.");
        lock (state.Gate) return reply();
    }
    static List<JsonObject> Chat(ServerState state, string id) {
        if (!state.Chats.TryGetValue(id, out var chat)) state.Chats[id] = chat = new List<JsonObject>();
        return chat;
    }
    static IResult Files(ServerState state, string owner) {
        var files = new JsonArray();
        foreach (var file in state.Files.GetValueOrDefault(owner) ?? new Dictionary<string, byte[]>())
            files.Add(new JsonObject { ["path"] = file.Key, ["name"] = Path.GetFileName(file.Key), ["size"] = file.Value.Length });
        return Server.Json(new JsonObject { ["files"] = files });
    }

    /// <summary>Ends the turn: the reply counts the message's words and gives the size of each
    /// file it attaches.</summary>
    static void Finish(ServerState state, JsonObject turn, string message) {
        lock (state.Gate) {
            string id = (string)turn["bot_id"], request = (string)turn["request_id"];
            string[] lines = message.Split('\n');
            string text = string.Join("\n", lines.Where(line => !line.StartsWith("Attached file: "))).Trim();
            int words = text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Length;
            string reply = "Received " + words + (words == 1 ? " word" : " words") + (text.Length > 0 ? ": " + text : ".");
            var files = state.Files.GetValueOrDefault(id);
            foreach (string line in lines.Where(line => line.StartsWith("Attached file: "))) {
                string path = line.Substring(15).Trim();
                reply += "\n" + path + (files != null && files.TryGetValue(path, out byte[] data) ? ": " + data.Length + " bytes" : ": not found");
            }
            turn["state"] = "succeeded"; turn["reply"] = reply;
            foreach (JsonObject item in Chat(state, id).Where(item => (string)item["source_id"] == request)) item["turn_status"] = "succeeded";
            Chat(state, id).Add(new JsonObject { ["role"] = "assistant", ["text"] = reply, ["source_id"] = request, ["ts"] = DateTime.UtcNow.ToString("o") });
            state.Unread[id] = state.Unread.GetValueOrDefault(id) + 1;
        }
    }
}
