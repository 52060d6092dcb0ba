/*
 * Wires the chatbot into the host. Configure registers strings, settings and data tables, a script
 * tag on every public page, two public routes, a page-editor block, admin pages, a six-hourly
 * cleanup job, member erase and export handlers, and the admin operations. The browser script
 * fetches its settings from /ai-bot/config and posts questions to /ai-bot/ask. The block renders
 * only an empty mount element for that script to fill. Settings are read through BotConfig.From on
 * each request or job run, and all stored-data work goes through BotStore.
 */
namespace NorreRo.Plugin.Bot;

using System.Globalization;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;
using NorreRo.Plugin.Abstractions;

/// <summary>
/// Der KI-Chatbot: eine Chat-Blase auf jeder öffentlichen Seite, eine Einbettung für eine Textseite und eine
/// Verwaltung mit Kennzahlen, Grenzen und dem Nachlesen der gespeicherten Gespräche.
/// </summary>
public sealed class BotPlugin : IPlugin
{
    /// <summary>Versions-Marker für die Script-Datei – ändert er sich, lädt der Browser die neue Fassung.</summary>
    private static readonly string AssetVersion = typeof(BotPlugin)
        .Assembly.ManifestModule.ModuleVersionId.ToString("N")[..12];

    public void Configure(IPluginBuilder b)
    {
        BotStrings.Register(b);
        BotConfig.Declare(b.Settings);
        BotStore.Declare(b.Data);

        // Auf jeder öffentlichen Seite: die Chat-Blase – das Script holt ihre Einstellungen von der Route.
        b.Body("<script src=\"/plugin-assets/bot/ai-bot.js?v=" + AssetVersion + "\" defer></script>");
        // GET only; the answer differs per visitor, as ConfigAsync shows.
        b.Route("/ai-bot/config", ConfigAsync, new PublicRouteOptions { Methods = PluginMethod.Get });
        // POST only, with the host's rate option set to 12 posts per minute.
        b.Route("/ai-bot/ask", BotAsk.AskAsync, new PublicRouteOptions
        { Methods = PluginMethod.Post, PostsPerMinute = 12 });

        // Der Baustein für den Seiteneditor.
        const string svgChat = @"<path d=""M21 12a8 8 0 0 1-11.5 7.2L4 20l1-4.4A8 8 0 1 1 21 12z""/><path d=""M8.5 11h.01M12 11h.01M15.5 11h.01""/>";
        // Block "ai_bot" with a heading and an intro field, rendered by RenderBlockAsync.
        b.Block(new BlockSpec("ai_bot", "bot.block.name", "bot.block.desc")
            {
                Category = "form",
                IconSvg = svgChat,
                Fields =
                [
                    new FieldSpec("heading", "bot.block.heading", FieldKind.Text),
                    new FieldSpec("intro", "bot.block.intro", FieldKind.Longtext),
                ],
            },
            RenderBlockAsync);

        // The detail page takes the conversation from the {session} path part and has no tab label
        // of its own.
        b.Admin.Section("bot.nav", "ti-message-chatbot", AdminGroup.Settings, 30)
            .Page("overview", "bot.tab.overview", BotAdmin.OverviewAsync)
            .Page("chats", "bot.tab.chats", BotAdmin.ChatsAsync)
            .Page("chats/{session}", null, BotAdmin.ChatAsync);

        // Aufräumen nach der Aufbewahrungsfrist.
        b.Job("cleanup", JobSchedule.EveryInterval(TimeSpan.FromHours(6)), async (ctx, ct) =>
            await new BotStore(ctx.Data).CleanAsync(BotConfig.From(ctx.Settings).KeepDays, ct));

        // DSGVO: Löschung deckt Löschrecht, Export den Auskunftsanspruch (Art. 17/15).
        b.On("host.member.erase", async (ctx, payload) =>
            await new BotStore(ctx.Data).EraseMemberAsync(IdOf(payload)));
        // Exports every stored turn of the member with only time, question and answer.
        b.On("host.member.export", ExportAsync);

        BotOps.Register(b);
    }

    /// <summary>
    /// Returns 0 unless the payload has an "id" readable as a long; string ids are not parsed.
    /// </summary>
    private static long IdOf(JsonNode? payload) => payload?["id"] is JsonValue v && v.TryGetValue<long>(out var id) ? id : 0;

    private static async Task<JsonNode?> ExportAsync(IPluginContext ctx, JsonNode? payload, CancellationToken ct)
    {
        var id = IdOf(payload);
        // Without a positive id there is nothing to export, and null is returned.
        if (id <= 0) return null;
        var rows = await new BotStore(ctx.Data).TurnsOfMemberAsync(id, ct);
        var chats = new JsonArray();
        foreach (var r in rows)
            chats.Add(new JsonObject
            {
                ["created"] = (r.Timestamp("created") ?? DateTime.UtcNow).ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture),
                ["question"] = r.Text("question"),
                ["answer"] = r.Text("answer"),
            });
        // The chats are wrapped under the plugin name "bot".
        return new JsonObject { ["plugin"] = "bot", ["data"] = new JsonObject { ["chats"] = chats } };
    }

    // ---- Antrag der Seite: alles, was die Blase braucht --------------------
    private static Task<PluginResult> ConfigAsync(IPluginContext ctx, CancellationToken ct)
    {
        // A configured greeting wins. Otherwise the default name "Assistent" gets the plain
        // greeting, and any other name is inserted into the templated greeting.
        var cfg = BotConfig.From(ctx.Settings);
        var lang = BotAsk.Lang(ctx);
        // Dieselbe Sprachregel wie in ask: eingetragene Zeichenketten gelten unverändert, die Vorgabe
        // richtet sich an den Besucher.
        string W(string key) => BotStrings.For(lang, key);
        // {0} ist der Platzhalter für den Namen.
        var greeting = cfg.Greeting.Length > 0 ? cfg.Greeting
            : cfg.Name == BotConfig.DefaultName ? W("bot.w.greetingPlain")
            : string.Format(CultureInfo.InvariantCulture, W("bot.w.greeting"), cfg.Name);

        // "who" is "m" plus the member id, or "g" for guests. The default name is replaced by the
        // translated one outside German. "consent" is null when consent is off. The member-data
        // note is added only when member data is on and a member is signed in.
        var data = new JsonObject
        {
            ["on"] = ctx.Site.AiEnabled,
            ["who"] = ctx.Member is { } m ? "m" + m.Id.ToString(CultureInfo.InvariantCulture) : "g",
            ["bubble"] = cfg.Bubble,
            ["name"] = cfg.Name == BotConfig.DefaultName && lang != "de" ? W("bot.w.defaultName") : cfg.Name,
            ["avatar"] = cfg.Avatar,
            // Ohne eingetragene Farbe gilt die Akzentfarbe der Seite – das Script setzt sie als Eigenschaft.
            ["color"] = cfg.UseAccent ? "" : cfg.Color,
            ["position"] = cfg.Position,
            ["maxChars"] = cfg.MaxQuestionChars,
            ["consent"] = cfg.Consent ? new JsonObject
            {
                ["text"] = cfg.ConsentFor(lang),
                ["button"] = cfg.ConsentButton.Length > 0 ? cfg.ConsentButton : W("bot.w.agree"),
                ["version"] = cfg.ConsentVersion(lang),
            } : null,
            ["t"] = new JsonObject
            {
                ["open"] = W("bot.w.open"), ["close"] = W("bot.w.close"),
                ["send"] = W("bot.w.send"), ["thinking"] = W("bot.w.thinking"),
                ["placeholder"] = cfg.Placeholder.Length > 0 ? cfg.Placeholder : W("bot.w.placeholder"),
                ["greeting"] = greeting, ["error"] = W("bot.w.error"),
                ["unavailable"] = W("bot.w.unavailable"), ["sources"] = W("bot.w.sources"), ["reset"] = W("bot.w.reset"),
                ["note"] = W("bot.w.note") + (cfg.MemberData && ctx.Member is not null ? " " + W("bot.w.noteMember") : ""),
            },
        };
        // no-store because the body depends on the visitor's membership and language.
        return Task.FromResult(PluginResult.Json(data).WithHeader("Cache-Control", "private, no-store"));
    }

    // ---- Einbettung als Textblock -------------------------------------------
    private static Task<PluginResult> RenderBlockAsync(IPluginContext ctx, CancellationToken ct)
    {
        // A missing block or field gives an empty string, which drops that element from the
        // markup.
        var heading = ctx.Block?.Get("heading") ?? "";
        var intro = ctx.Block?.Get("intro") ?? "";
        // Heading and intro are HTML-encoded; the data-mat-bot-inline div is left empty for the
        // script to fill.
        return Task.FromResult(PluginResult.Fragment(
            "<section class=\"section mat-bot-section\"><div class=\"container\">"
            + (heading.Length > 0 ? "<h2>" + WebUtility.HtmlEncode(heading) + "</h2>" : "")
            + (intro.Length > 0 ? "<p class=\"mat-bot-intro\">" + WebUtility.HtmlEncode(intro) + "</p>" : "")
            + "<div class=\"mat-bot-inline\" data-mat-bot-inline></div></div></section>"));
    }
}
