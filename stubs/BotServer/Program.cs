// Stand-in for the oNyX server, the VPS that the desktop client signs into, keeps bots and their
// files, and hands jobs to local workers. It is not rebuilt: this plain replacement answers only
// the routes the client calls, over HTTPS on 127.0.0.1 with the test certificate server.pfx kept
// beside it, and holds its state in memory. Start it with
//   dotnet run --project stubs/BotServer -- [port]      (8787 by default; 0 picks a free port)
// It prints the address and the certificate's SHA-256, then one line per request.
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;
using BotServer;

int port = args.Length > 0 ? int.Parse(args[0]) : 8787;
var certificate = X509CertificateLoader.LoadPkcs12FromFile(Path.Combine(AppContext.BaseDirectory, "server.pfx"), "");
var builder = WebApplication.CreateSlimBuilder();
builder.Logging.ClearProviders();
builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, port, listen => listen.UseHttps(certificate)));
var app = builder.Build();
var state = new ServerState();
app.Use(async (context, next) => {
    await next();
    Console.WriteLine(context.Request.Method + " " + context.Request.Path + context.Request.QueryString + " " + context.Response.StatusCode);
});

app.MapGet("/v1/auth/session", (HttpContext context) => {
    string user = Server.User(context, state);
    return user == null ? Server.Fail(401, "Sign in again.") : Server.Json(new JsonObject { ["username"] = user });
});
app.MapPost("/v1/auth/login", async (HttpContext context) => {
    JsonObject body = await Server.Body(context);
    if ((string)body["username"] != state.Username || (string)body["password"] != state.Password)
        return Server.Fail(401, "Wrong username or password.");
    string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24)).ToLowerInvariant();
    lock (state.Gate) state.Sessions[token] = state.Username;
    return Server.Json(new JsonObject { ["access_token"] = token, ["username"] = state.Username });
});
app.MapPost("/v1/auth/logout", (HttpContext context) => {
    if (Server.User(context, state) == null) return Server.Fail(401, "Sign in again.");
    lock (state.Gate) state.Sessions.Remove(Server.Token(context));
    return Server.Json(new JsonObject());
});

app.MapPost("/v1/bots/{id}/files/upload", (HttpContext context, string id) => Server.Upload(context, state, id));
// Takes the request, not the context: a handler of the context alone counts as a RequestDelegate,
// whose result would be dropped.
app.MapPost("/v1/notes/files/upload", (HttpRequest request) => Server.Upload(request.HttpContext, state, "__notes__"));
app.MapGet("/v1/bots/{id}/files/content", (HttpContext context, string id) => Server.Content(context, state, id));
app.MapGet("/v1/notes/files/content", (HttpContext context) => Server.Content(context, state, "__notes__"));

app.MapPut("/v1/bots/{id}", async (HttpContext context, string id) => {
    if (Server.User(context, state) == null) return Server.Fail(401, "Sign in again.");
    JsonObject body = await Server.Body(context);
    lock (state.Gate) {
        if (!state.Bots.TryGetValue(id, out JsonObject bot)) state.Bots[id] = bot = new JsonObject { ["id"] = id, ["name"] = id, ["settings"] = new JsonObject() };
        if (body["settings"] is JsonObject settings) bot["settings"] = settings.DeepClone();
        if (body["name"] is JsonValue name) bot["name"] = (string)name;
        return Server.Json(new JsonObject { ["bot"] = bot.DeepClone() });
    }
});

app.MapPost("/v1/local-workers/register", async (HttpContext context) => {
    string user = Server.User(context, state);
    if (user == null) return Server.Fail(401, "Sign in again.");
    JsonObject body = await Server.Body(context);
    string id = (string)body["worker_id"];
    if (string.IsNullOrEmpty(id)) return Server.Fail(400, "Missing worker id.");
    string key = Convert.ToHexString(RandomNumberGenerator.GetBytes(24)).ToLowerInvariant();
    lock (state.Gate) state.Workers[id] = new JsonObject { ["owner"] = user, ["name"] = (string)body["name"], ["key"] = key, ["ready"] = (bool?)body["ready"] == true, ["slots"] = 0, ["connected"] = false };
    return Server.Json(new JsonObject { ["worker_id"] = id, ["worker_key"] = key });
});
app.MapPost("/v1/local-workers/{id}/poll", async (HttpContext context, string id) => {
    if (Server.User(context, state) == null) return Server.Fail(401, "Sign in again.");
    JsonObject body = await Server.Body(context);
    lock (state.Gate) {
        JsonObject worker = Server.Worker(context, state, id);
        if (worker == null) return Server.Fail(403, "Unknown local worker.");
        if ((bool?)body["disconnect"] == true) { worker["connected"] = false; return Server.Json(new JsonObject()); }
        worker["connected"] = true; worker["ready"] = (bool?)body["ready"] == true; worker["slots"] = (int?)body["slots"] ?? 0;
        // No job ever waits: a local job needs a project folder on a Windows drive.
        return Server.Json(new JsonObject { ["jobs"] = new JsonArray(), ["cancel"] = new JsonArray() });
    }
});

PageRoutes.Map(app, state);
await app.StartAsync();
Console.WriteLine("listening " + app.Urls.First() + " certificate " + Convert.ToHexString(SHA256.HashData(certificate.RawData)).ToLowerInvariant());
await app.WaitForShutdownAsync();

namespace BotServer {
    static class Server {
        public static IResult Json(JsonNode value, int status = 200) {
            return Results.Text(value.ToJsonString(), "application/json", Encoding.UTF8, status);
        }
        public static IResult Fail(int status, string message) {
            return Json(new JsonObject { ["error"] = message }, status);
        }
        public static async Task<JsonObject> Body(HttpContext context) {
            try { return await JsonNode.ParseAsync(context.Request.Body) as JsonObject ?? new JsonObject(); }
            catch (System.Text.Json.JsonException) { return new JsonObject(); }
        }
        public static string Token(HttpContext context) {
            string header = context.Request.Headers.Authorization;
            return header != null && header.StartsWith("Bearer ") ? header.Substring(7) : null;
        }
        /// <summary>The signed-in user of the request, or null.</summary>
        public static string User(HttpContext context, ServerState state) {
            string token = Token(context);
            lock (state.Gate) return token != null && state.Sessions.TryGetValue(token, out string user) ? user : null;
        }
        /// <summary>The worker whose id and key the request carries, or null. Call under state.Gate.</summary>
        public static JsonObject Worker(HttpContext context, ServerState state, string id) {
            return state.Workers.TryGetValue(id, out JsonObject worker) && (string)worker["key"] == context.Request.Headers["X-Onyx-Worker-Key"] ? worker : null;
        }
        public static async Task<IResult> Upload(HttpContext context, ServerState state, string owner) {
            if (User(context, state) == null) return Fail(401, "Sign in again.");
            JsonObject body = await Body(context);
            string upload = (string)body["upload_id"], name = Path.GetFileName((string)body["name"] ?? "");
            long size = (long?)body["size"] ?? -1, offset = (long?)body["offset"] ?? -1;
            if (string.IsNullOrEmpty(upload) || name.Length == 0 || size < 0 || size > 25 * 1024 * 1024) return Fail(400, "Invalid upload.");
            byte[] data = Convert.FromBase64String((string)body["data"] ?? "");
            lock (state.Gate) {
                if (!state.Uploads.TryGetValue(upload, out MemoryStream received)) state.Uploads[upload] = received = new MemoryStream();
                if (offset != received.Length || offset + data.Length > size) return Fail(409, "Upload chunk out of order.");
                received.Write(data);
                if (received.Length < size || (size > 0 && data.Length == 0)) return Json(new JsonObject { ["complete"] = false, ["received"] = received.Length });
                state.Uploads.Remove(upload);
                if (!state.Files.TryGetValue(owner, out var files)) state.Files[owner] = files = new Dictionary<string, byte[]>();
                // A new upload under a name that is there already replaces that file.
                string path = "uploads/" + name;
                files[path] = received.ToArray();
                return Json(new JsonObject { ["complete"] = true, ["file"] = new JsonObject { ["path"] = path, ["name"] = name, ["size"] = size } });
            }
        }
        public static IResult Content(HttpContext context, ServerState state, string owner) {
            if (User(context, state) == null) return Fail(401, "Sign in again.");
            string path = context.Request.Query["path"];
            long offset = long.TryParse(context.Request.Query["offset"], out long value) ? value : 0;
            byte[] file;
            lock (state.Gate) if (path == null || !state.Files.TryGetValue(owner, out var files) || !files.TryGetValue(path, out file)) return Fail(404, "File not found.");
            if (offset < 0 || offset > file.Length) return Fail(400, "Invalid offset.");
            int count = (int)Math.Min(32 * 1024, file.Length - offset);
            return Json(new JsonObject {
                ["path"] = path, ["size"] = file.Length, ["etag"] = Convert.ToHexString(SHA256.HashData(file)).ToLowerInvariant()[..16],
                ["offset"] = offset, ["data"] = Convert.ToBase64String(file, (int)offset, count), ["eof"] = offset + count == file.Length
            });
        }
    }
}
