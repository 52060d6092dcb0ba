/*
 * Exposes three admin operations to the plugin host. usage.read reports question and token
 * counters for the "site" key together with the configured limits and daily and monthly series.
 * chat.list groups stored chat rows into conversations, with an optional text search. chat.read
 * returns every turn of one conversation in time order. Register binds each spec to its handler,
 * and the handlers share only the small argument and answer helpers below.
 */
namespace NorreRo.Plugin.Bot;

using System.Globalization;
using System.Text.Json.Nodes;
using NorreRo.Plugin.Abstractions;

/// <summary>Die Verwaltungs-Aktionen: Verbrauch, Grenzen, gespeicherte Gespräche.</summary>
internal static class BotOps
{
    /// <summary>
    /// Upper bound for chat.list's "limit" argument, so a request for 9999 is clamped to 200.
    /// </summary>
    public const int MaxChats = 200;

    /// <summary>
    /// Explicitly read-only and without confirmation, while ChatList and ChatRead rely on the
    /// constructor's defaults for both.
    /// </summary>
    public static readonly PluginOperationSpec UsageRead = new("usage.read",
        "Verbrauch und Grenzen des Bots: Fragen und Tokens heute, Tokens dieses Monats, die Grenzen (pro Besucher und Tag, pro Monat), Tages- und Monatsverlauf, ob er antworten kann (KI-Verbindung) und was eingeschaltet ist (Kundendaten, Einwilligung, Chat-Blase, Aufbewahrung der Gespräche in Tagen).",
        "{\"days\"?: 14}", writes: false, confirmationRequired: false);

    public static readonly PluginOperationSpec ChatList = new("chat.list",
        "Gespeicherte Gespräche (nur wenn die Aufbewahrung eingeschaltet ist): Gesprächs-id, Zeit, Mitglieds-Nummer oder Gast, erste Frage, Anzahl Fragen.",
        "{\"limit\"?: 30, \"search\"?: \"text\"}");

    public static readonly PluginOperationSpec ChatRead = new("chat.read",
        "Ein gespeichertes Gespräch lesen: jede Frage mit Antwort, Zeit, Tokens und Quellen.",
        "{\"session\": \"…\"}");

    public static void Register(IPluginBuilder b)
    {
        b.Operation(UsageRead, UsageAsync);
        b.Operation(ChatList, ListChatsAsync);
        b.Operation(ChatRead, ReadChatAsync);
    }

    /// <summary>
    /// The common reply shape; "data" is left out entirely when null rather than written as a null
    /// property.
    /// </summary>
    private static JsonObject Answer(string status, string message, JsonNode? data = null)
    {
        var a = new JsonObject { ["status"] = status, ["message"] = message };
        if (data is not null) a["data"] = data;
        return a;
    }

    /// <summary>
    /// A missing key or null object yields an empty string, and non-string values fall back to
    /// their JSON text, so {"session": 42} reads as "42".
    /// </summary>
    private static string Str(JsonObject? o, string key)
        => (o?[key] as JsonValue)?.TryGetValue<string>(out var s) == true ? s.Trim() : ((o?[key] as JsonValue)?.ToString() ?? "").Trim();

    /// <summary>
    /// Accepts a JSON number or a digit-only string and clamps it to 1..max. NumberStyles.None
    /// rejects signs, spaces and separators, so the string "-5" returns def unclamped, the number
    /// -5 becomes 1, and the string "0" becomes 1.
    /// </summary>
    private static int Int(JsonObject? o, string key, int def, int max)
    {
        if (o?[key] is not JsonValue v) return def;
        // The int attempt covers values held as int that do not answer the long request.
        if (!v.TryGetValue<long>(out var n)) { if (v.TryGetValue<int>(out var i)) n = i; else if (!v.TryGetValue<string>(out var t) || !long.TryParse(t, NumberStyles.None, CultureInfo.InvariantCulture, out n)) return def; }
        return (int)Math.Clamp(n, 1, max);
    }

    /// <summary>
    /// Round-trip ISO 8601 text; a missing timestamp is reported as the current UTC time instead of
    /// being left empty.
    /// </summary>
    private static string When(DateTime? d) => (d ?? DateTime.UtcNow).ToString("o", CultureInfo.InvariantCulture);

    // ---- Verbrauch ----------------------------------------------------------
    public static async Task<JsonNode?> UsageAsync(IPluginContext ctx, JsonNode? args, CancellationToken ct)
    {
        var cfg = BotConfig.From(ctx.Settings);
        var store = new BotStore(ctx.Data);
        var (todayAsked, todayTokens) = await store.ReadAsync(BotStore.Today, BotStore.SiteKey, ct);
        var (monthAsked, monthTokens) = await store.ReadAsync(BotStore.Month, BotStore.SiteKey, ct);
        // Defaults to 14 and is clamped to 1..400; it limits only the daily series, while the
        // monthly series is fixed at 13.
        var days = Int(args as JsonObject, "days", 14, 400);
        // Daily and monthly rows share this table and are told apart only by the length of their
        // "day" text; at most the 1000 newest rows are read.
        var rows = await ctx.Data.Table("usage").QueryAsync(
            DataQuery.Everything.Eq("key", BotStore.SiteKey).OrderBy("day", descending: true).Page(0, 1000), ct);
        // Rows arrive newest first, so with days=14 this takes the latest 14 rows whose "day" has
        // 10 characters. Depth 7 takes the latest 13 rows whose "day" has 7 characters.
        JsonArray Series(int depth, string name)
            => new(rows.Where(r => r.Text("day").Length == depth).Take(depth == 10 ? days : 13)
                .Select(r => (JsonNode)new JsonObject { [name] = r.Text("day"), ["questions"] = r.Int("messages"), ["tokens"] = r.Int("tokens") }).ToArray());
        var data = new JsonObject
        {
            ["today"] = new JsonObject { ["questions"] = todayAsked, ["tokens"] = todayTokens },
            ["month"] = new JsonObject
            {
                ["questions"] = monthAsked,
                ["tokens"] = monthTokens,
                ["limit"] = cfg.PerMonthTokens, // 0 = ohne Grenze
                ["left"] = cfg.PerMonthTokens > 0 ? Math.Max(0L, cfg.PerMonthTokens - monthTokens) : null,
            },
            ["limits"] = new JsonObject
            {
                ["questionsPerVisitorDay"] = cfg.PerVisitorDay, // 0 = ohne Grenze
                ["tokensPerVisitorDay"] = cfg.PerVisitorTokens,
                ["tokensPerMonth"] = cfg.PerMonthTokens,
                ["maxAnswerTokens"] = cfg.MaxAnswerTokens,
                ["maxQuestionChars"] = cfg.MaxQuestionChars,
                ["zeroMeans"] = "ohne Grenze",
            },
            ["status"] = new JsonObject
            {
                ["aiConnected"] = ctx.Site.AiEnabled,
                ["memberData"] = cfg.MemberData,
                ["consent"] = cfg.Consent,
                ["bubble"] = cfg.Bubble,
                ["keepDays"] = cfg.KeepDays,
            },
            ["days"] = Series(10, "day"),
            ["months"] = Series(7, "month"),
        };
        // Appended only when a monthly limit exists, producing e.g. "diesen Monat 5000 von 100000
        // Tokens."
        var limit = cfg.PerMonthTokens > 0 ? $" von {cfg.PerMonthTokens}" : "";
        return Answer("applied", $"Heute {todayAsked} Fragen, diesen Monat {monthTokens}{limit} Tokens.", data);
    }

    // ---- gespeicherte Gespräche --------------------------------------------
    public static async Task<JsonNode?> ListChatsAsync(IPluginContext ctx, JsonNode? args, CancellationToken ct)
    {
        var o = args as JsonObject;
        var cfg = BotConfig.From(ctx.Settings);
        var search = Str(o, "search");
        // Die rohen Zeilen werden zu Gesprächen zusammengelegt und erst danach gefiltert und begrenzt,
        // damit die Suche auch Gespräche jenseits des Limits findet.
        var turns = await ctx.Data.Table("chats").QueryAsync(
            DataQuery.Everything.OrderBy("created", descending: true).Page(0, 3000), ct);
        // Only the 3000 newest rows take part. Per session, When is the latest creation time, with
        // missing timestamps counting as DateTime.MinValue. First is the earliest row, Turns is
        // the row count, and Member is the highest member_id, so one signed-in turn marks the
        // conversation. The search matches any turn's question or answer case-insensitively.
        var all = turns.GroupBy(r => r.Text("session")).Select(g => (
                Session: g.Key,
                When: g.Max(r => r.Timestamp("created") ?? DateTime.MinValue),
                First: g.OrderBy(r => r.Timestamp("created")).First(),
                Turns: g.Count(),
                Member: g.Max(r => r.Int("member_id")),
                Rows: g.ToList()))
            .Where(s => search.Length == 0 || s.Rows.Any(r =>
                r.Text("question").Contains(search, StringComparison.OrdinalIgnoreCase)
                || r.Text("answer").Contains(search, StringComparison.OrdinalIgnoreCase)))
            .OrderByDescending(s => s.When).ToList();
        // The limit defaults to 30 and is capped at MaxChats. all.Count in the message counts
        // matches before the limit, e.g. "30 von 85 Gesprächen."
        var rows = new JsonArray(all.Take(Int(o, "limit", 30, MaxChats)).Select(s => (JsonNode)new JsonObject
        {
            ["session"] = s.Session, ["last"] = When(s.When),
            ["member"] = s.Member > 0 ? (JsonNode)s.Member : null,
            ["firstQuestion"] = s.First.Text("question"), ["turns"] = s.Turns,
        }).ToArray());
        // The text follows the current KeepDays setting only; the listing above does not depend on
        // it.
        var kept = cfg.KeepDays > 0 ? $"Gespräche werden {cfg.KeepDays} Tage aufbewahrt." : "Die Aufbewahrung ist aus – es werden keine Gespräche gespeichert.";
        return Answer("applied", $"{rows.Count} von {all.Count} Gesprächen. {kept}",
            new JsonObject { ["keepDays"] = cfg.KeepDays, ["chats"] = rows });
    }

    public static async Task<JsonNode?> ReadChatAsync(IPluginContext ctx, JsonNode? args, CancellationToken ct)
    {
        var session = Str(args as JsonObject, "session");
        // A blank or missing session fails before any query is made.
        if (session.Length == 0) return Answer("failed", "session fehlt.", null);
        // Turns come in ascending creation order, at most 500 of them.
        var rows = await ctx.Data.Table("chats").QueryAsync(
            DataQuery.Everything.Eq("session", session).OrderBy("created").Page(0, 500), ct);
        if (rows.Count == 0) return Answer("failed", "Kein gespeichertes Gespräch mit dieser id.", null);
        var turns = new JsonArray(rows.Select(r => (JsonNode)new JsonObject
        {
            ["created"] = When(r.Timestamp("created")),
            ["member"] = r.Int("member_id") > 0 ? (JsonNode)r.Int("member_id") : null,
            ["question"] = r.Text("question"), ["answer"] = r.Text("answer"),
            ["tokens"] = r.Int("tokens"), ["sources"] = (r.Json("sources") as JsonArray ?? new JsonArray()).DeepClone(),
        }).ToArray());
        return Answer("applied", $"{rows.Count} Frage(n)", new JsonObject { ["session"] = session, ["turns"] = turns });
    }
}
