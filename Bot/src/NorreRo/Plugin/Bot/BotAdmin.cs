/*
 * Builds the bot's admin pages from its stored counters, its settings and the "chats" data table.
 * OverviewAsync reads today's and this month's site-wide counters through BotStore and shows them
 * as stat tiles, with the month tile coloured against the optional monthly token limit. ChatsAsync
 * turns the newest stored turns into one row per session and links each row to ChatAsync, which
 * shows that session's turns oldest first with their site-local sources. Both chat pages handle
 * their POST delete action before reading any rows, then redirect back to the list. N formats
 * every count shown, according to the reader's locale.
 */
using System.Text.Json;
using System.Text.Json.Nodes;

namespace NorreRo.Plugin.Bot;

/// <summary>
/// The management screens: how the bot is used and how much it costs.
/// </summary>
internal static class BotAdmin
{
    public const string Section = "/admin/p/bot";

    /// <summary>A number in the reader's own tongue — `,` grouping under EN,
    /// `.` otherwise.</summary>
    private static string N(IPluginContext ctx, long v)
    {
        // N0 under the invariant culture always groups with commas, e.g. 1234567 becomes
        // "1,234,567".
        string s = v.ToString("N0", System.Globalization.CultureInfo.InvariantCulture);
        // A null locale counts as empty, so it is not English: "1,234,567" becomes "1.234.567".
        return (ctx.Locale ?? "").StartsWith("en", StringComparison.OrdinalIgnoreCase) ? s : s.Replace(',', '.');
    }

    public static async Task<PluginResult> OverviewAsync(IPluginContext ctx, CancellationToken ct)
    {
        BotConfig cfg = BotConfig.From(ctx.Settings);
        BotStore store = new(ctx.Data);
        var today = await store.ReadAsync(BotStore.Today, BotStore.SiteKey, ct);
        long month = (await store.ReadAsync(BotStore.Month, BotStore.SiteKey, ct)).Tokens;
        string of = cfg.PerMonthTokens > 0 ? ctx.T("bot.ov.ofLimit", N(ctx, cfg.PerMonthTokens)) : ctx.T("bot.ov.noLimit");
        // With a limit of 100000, a month of 80000 is Warning and 100000 is Danger. A limit of
        // zero or less always gives Neutral.
        UiTone monthTone = cfg.PerMonthTokens > 0 && month >= cfg.PerMonthTokens ? UiTone.Danger
                  : cfg.PerMonthTokens > 0 && month >= cfg.PerMonthTokens * 0.8 ? UiTone.Warning : UiTone.Neutral;
        return PluginResult.Page(Ui.Stack(
            Ui.PageHead(null, ctx.T("bot.ov.title"), Ui.Button(ctx.T("bot.ov.try"), "/", UiButtonKind.Secondary, "ti-external-link", true) with { NewTab = true }),
            ctx.Site.AiEnabled ? null : Ui.Alert(ctx.T("bot.ov.aiOff"), UiTone.Warning),
            Ui.Stats(Ui.Stat(ctx.T("bot.ov.today"), N(ctx, today.Messages)),
                     Ui.Stat(ctx.T("bot.ov.tokensToday"), N(ctx, today.Tokens)),
                     Ui.Stat(ctx.T("bot.ov.month"), N(ctx, month), of, monthTone)),
            Ui.Card(ctx.T("bot.ov.status"),
                Ui.KeyValue((ctx.T("bot.ov.kAi"), ctx.T(ctx.Site.AiEnabled ? "bot.ov.aiOn" : "bot.ov.aiNone")),
                    (ctx.T("bot.ov.kMember"), ctx.T(cfg.MemberData ? "bot.ov.memberOn" : "bot.ov.memberOff")),
                    (ctx.T("bot.ov.kConsent"), ctx.T(cfg.Consent ? "bot.ov.consentOn" : "bot.ov.consentOff")),
                    (ctx.T("bot.ov.kBubble"), ctx.T(cfg.Bubble ? "bot.ov.bubbleOn" : "bot.ov.bubbleOff"))))),
            ctx.T("bot.ov.title"));
    }

    /// <summary>Newest first, grouped by <c>session</c> — the conversation
    /// tells us more than the bare question does.</summary>
    public static async Task<PluginResult> ChatsAsync(IPluginContext ctx, CancellationToken ct)
    {
        BotConfig cfg = BotConfig.From(ctx.Settings);
        IDataTable chats = ctx.Data.Table("chats");
        // This runs before the query, so the redirect shows the emptied list. It removes every row
        // of every session.
        if (ctx.Request.IsPost && ctx.Request.Action == "delete-all")
        {
            await chats.DeleteWhereAsync(DataQuery.Everything, ct);
            return PluginResult.Redirect("/admin/p/bot/chats", ctx.T("bot.chats.deleted"));
        }
        // Only the newest 3000 turns are read. Older turns of a long or old session are left out
        // of its turn count and its first question.
        IReadOnlyList<DataRow> rows = await chats.QueryAsync(
            DataQuery.Everything.OrderBy("created", true).Page(0, 3000), ct);
        // At is the latest turn, with a missing timestamp counted as DateTime.MinValue. First is
        // the earliest turn read, and a turn without a timestamp sorts before all dated ones.
        // Member takes the highest member_id, so one member turn marks the whole session as a
        // member's.
        var sessions = rows.GroupBy(r => r.Text("session")).Select(g => (
            Id: g.Key,
            At: g.Max(r => r.Timestamp("created") ?? DateTime.MinValue),
            First: g.OrderBy(r => r.Timestamp("created")).First(),
            Turns: g.Count(),
            Member: g.Max(r => r.Int("member_id")))).OrderByDescending(s => s.At).ToList();

        var settings = Ui.Button(ctx.T("bot.chats.retention"), "/admin/p/bot/_settings?group=" + Uri.EscapeDataString("bot.set.gHistory"), UiButtonKind.Secondary, "ti-settings", true);
        // The bare empty card is shown only when history is off and nothing is stored. Rows kept
        // from before still get the full table.
        if (cfg.KeepDays <= 0 && sessions.Count == 0)
            return PluginResult.Page(Ui.Card(Ui.Empty(ctx.T("bot.chats.off")), settings), ctx.T("bot.tab.chats"));

        UiTable table = Ui.Table(
            new[]
            {
                Ui.Column(ctx.T("bot.chats.when"), false, false), Ui.Column(ctx.T("bot.chats.who"), false, false),
                Ui.Column(ctx.T("bot.chats.question"), false, false), Ui.Column(ctx.T("bot.chats.turns"), true, false),
                Ui.Column("", false, true),
            },
            sessions.Select(s => Ui.RowFor(s.First.Text("question"),
                s.At.ToLocalTime().ToString("dd.MM.yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture),
                s.Member > 0 ? ctx.T("bot.chats.member", s.Member) : ctx.T("bot.chats.guest"),
                Cut(s.First.Text("question"), 120), s.Turns.ToString(System.Globalization.CultureInfo.InvariantCulture),
                Ui.Button(ctx.T("bot.chats.open"), $"/admin/p/bot/chats/{s.Id}", UiButtonKind.Secondary, null, true))),
            ctx.T("action.search"), 30, ctx.T("bot.chats.none"))
            with { Below = new UiNode[] { Ui.Muted(cfg.KeepDays > 0 ? ctx.T("bot.chats.kept", cfg.KeepDays) : ctx.T("bot.chats.off")), settings } };

        return PluginResult.Page(Ui.Stack(
            sessions.Count == 0 ? null : Ui.PageHead(null, ctx.T("bot.tab.chats"), Ui.Action(ctx.T("bot.chats.deleteAll"), "delete-all", "", UiButtonKind.Danger, ctx.T("bot.chats.confirmDeleteAll"), "ti-trash")),
            table), ctx.T("bot.tab.chats"));
    }

    public static async Task<PluginResult> ChatAsync(IPluginContext ctx, CancellationToken ct)
    {
        // The session id comes from the route and is used both to delete and to read.
        string session = ctx.Request.R("session");
        IDataTable chats = ctx.Data.Table("chats");
        if (ctx.Request.IsPost && ctx.Request.Action == "delete")
        {
            // Removes every turn of this session, not just one.
            await chats.DeleteWhereAsync(DataQuery.Everything.Eq("session", session), ct);
            return PluginResult.Redirect("/admin/p/bot/chats", ctx.T("bot.chats.deleted"));
        }
        // Oldest first, so the conversation reads in order. The page holds at most 500 turns.
        IReadOnlyList<DataRow> turns = await chats.QueryAsync(
            DataQuery.Everything.Eq("session", session).OrderBy("created", false).Page(0, 500), ct);
        // An unknown or already deleted session goes back to the list instead of showing an empty
        // page.
        if (turns.Count == 0) return PluginResult.Redirect("/admin/p/bot/chats");

        UiNode[] parts =
            turns.Select(r =>
            {
                // A missing sources value, or one that is not an array, gives no links.
                JsonArray src = (r.Json("sources") as JsonArray) ?? new JsonArray();
                // Only the site's own pages, and as links.
                List<(string Title, string Url)> places = src.OfType<JsonObject>()
                    .Select(s => (Title: s["title"]?.GetValue<string>() ?? "", Url: s["url"]?.GetValue<string>() ?? ""))
                    .Where(s => s.Url.StartsWith('/')).ToList();
                // A turn without a timestamp is shown with the current time.
                DateTime at = (r.Timestamp("created") ?? DateTime.UtcNow).ToLocalTime();
                return Ui.Card(at.ToString("dd.MM.yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture) + " · " + ctx.T("bot.chats.tokens", N(ctx, r.Int("tokens"))),
                    Ui.KeyValue((ctx.T("bot.chats.q"), r.Text("question")), (ctx.T("bot.chats.a"), r.Text("answer"))),
                    places.Count == 0 ? null : Ui.Inline(places.Select(s => Ui.Link(s.Title, s.Url, true)).Prepend((UiNode)Ui.Muted(ctx.T("bot.chats.sources") + ":")).ToArray()));
            }).ToArray();
        // Any turn with a positive member_id names the member. Otherwise the heading says guest.
        long whom = turns.Max(r => r.Int("member_id"));
        return PluginResult.Page(Ui.Stack(new[]
        {
            Ui.PageHead(whom > 0 ? ctx.T("bot.chats.member", whom) : ctx.T("bot.chats.guest"), ctx.T("bot.tab.chats"),
                Ui.Button(ctx.T("bot.chats.back"), "/admin/p/bot/chats", UiButtonKind.Secondary, "ti-arrow-left", true),
                Ui.Action(ctx.T("bot.chats.delete"), "delete", session, UiButtonKind.Danger, ctx.T("bot.chats.confirmDelete"), "ti-trash")),
        }.Concat(parts).ToArray()), ctx.T("bot.tab.chats"));
    }

    /// <summary>
    /// Cutting a 130-character text at 120 keeps its first 120 characters and appends " …".
    /// </summary>
    private static string Cut(string s, int max) => s.Length <= max ? s : s[..max] + " …";
}
