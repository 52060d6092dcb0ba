/*
 * Loads the chat-assistant plug-in into a PluginHost built on a temporary settings file and two
 * sample pages. Tests then call its routes, admin pages, block, job, events and operations. The
 * Bot helper owns that host and file, builds request contexts and parses JSON replies, so each
 * test reads as a series of requests from a guest or a member. The tests cover widget config,
 * consent, question limits, answers with sources, stored conversations, usage counters, cleanup
 * and member export and erase.
 */
using System.Text.Json.Nodes;
using NorreRo.Plugin.Abstractions;
using NorreRo.Plugin.Bot;
using Xunit;

namespace ChatPlugin.Tests;

/// <summary>The plug-in as a host loads it: Configure on the host stand-in, then its routes, pages, job, events and operations.</summary>
public sealed class Bot : IDisposable
{
    /// <summary>
    /// Holds the plug-in settings and is deleted in Dispose.
    /// </summary>
    private readonly string file = Path.GetTempFileName();

    public Bot(string settings = "")
    {
        // Settings arrive as semicolon-separated pairs and are written one per line, so
        // "keepDays=30;perMonth=50000" becomes two lines.
        File.WriteAllText(file, settings.Replace(';', '\n'));
        var site = new PluginSite { Name = "Test", Origin = "http://127.0.0.1", Locales = ["en", "de"] };
        // These two pages are all the content answers can draw on. The /hours page is the source
        // the tests look for.
        site.Pages.Add(new("Opening hours", "/hours", "The shop is open Monday to Friday from 9 to 18 and on Saturday from 10 to 14."));
        site.Pages.Add(new("Workshop", "/workshop", "The workshop repairs bikes within three days."));
        Host = new PluginHost(site, file);
        // Configure registers everything on Host, and tests reach the plug-in only through Host
        // after this.
        new BotPlugin().Configure(Host);
    }

    public PluginHost Host { get; }

    public void Dispose() => File.Delete(file);

    /// <summary>
    /// A member id above zero gives a signed-in "Member n", and zero gives a guest. The header
    /// lookup ignores case.
    /// </summary>
    public IPluginContext Ctx(string method = "GET", Dictionary<string, string>? form = null, Dictionary<string, string>? route = null, long member = 0, string lang = "en", string ip = "10.0.0.1")
        => Host.Context(new PluginRequest { Method = method, ClientIp = ip, Form = form ?? [], Route = route ?? [], Headers = new(StringComparer.OrdinalIgnoreCase) { ["User-Agent"] = "test" } },
            member > 0 ? new PluginMember(member, "Member " + member) : null, lang);

    public async Task<JsonObject> Config(long member = 0, string lang = "en") => Json(await Host.RouteAsync("/ai-bot/config", Ctx(member: member, lang: lang)));

    /// <summary>
    /// The form always carries lang "en". The session and ip arguments make different visitors for
    /// the limit tests.
    /// </summary>
    public async Task<JsonObject> Ask(string q, string consent = "", string session = "sessionAAAA", long member = 0, string ip = "10.0.0.1", string history = "")
        => Json(await Host.RouteAsync("/ai-bot/ask", Ctx("POST", new() { ["q"] = q, ["lang"] = "en", ["consent"] = consent, ["session"] = session, ["history"] = history }, member: member, ip: ip)));

    public Task<PluginResult> Admin(string path, string method = "GET", string action = "", string lang = "en")
    {
        // Find gives the page handler and the values taken from the path, such as the session in
        // "chats/sessionAAAA", which are passed on as Route.
        var page = Host.Admin.Find(path)!.Value;
        return page.Handler(Ctx(method, new() { ["action"] = action }, page.Values, lang: lang), default);
    }

    /// <summary>
    /// Runs the operation with a guest context and the arguments parsed from JSON.
    /// </summary>
    public async Task<JsonObject> Op(string name, string args = "{}") => (JsonObject)(await Host.Operations[name].Run(Ctx(), JsonNode.Parse(args), default))!;

    /// <summary>
    /// The session ids are sorted, so comparisons do not depend on storage order.
    /// </summary>
    public async Task<string[]> Sessions() => ((JsonArray)(await Op("chat.list"))["data"]!["chats"]!).Select(c => (string)c!["session"]!).Order().ToArray();

    public static JsonObject Json(PluginResult r) => JsonNode.Parse(r.Body)!.AsObject();
}

public class BotPluginTests
{
    private const string Hours = "When is the shop open?";

    [Fact]
    public async Task Config_tells_the_widget_who_asks_and_what_to_show_in_either_language()
    {
        using var bot = new Bot();
        var guest = await bot.Config();
        // A guest is reported as "g", and a member as "m" followed by the id, for example m7.
        Assert.Equal(["g", "Assistant", "Hello! How can I help you?", "Send"], new[] { guest["who"], guest["name"], guest["t"]!["greeting"], guest["t"]!["send"] }.Select(n => (string)n!));
        Assert.True((bool)guest["on"]!);
        Assert.Null(guest["consent"]);
        // The config reply must not be cached.
        Assert.Equal("private, no-store", (await bot.Host.RouteAsync("/ai-bot/config", bot.Ctx())).Headers["Cache-Control"]);
        var de = await bot.Config(lang: "de");
        Assert.Equal(["Assistent", "Hallo! Wie kann ich Ihnen helfen?", "Senden"], new[] { de["name"], de["t"]!["greeting"], de["t"]!["send"] }.Select(n => (string)n!));
        bot.Host.Site.AiEnabled = false;
        Assert.False((bool)(await bot.Config())["on"]!);

        using var named = new Bot("consent=true;memberData=true;name=Robo");
        var member = await named.Config(7);
        Assert.Equal("m7", (string)member["who"]!);
        Assert.Equal("Hello, I am Robo! How can I help you?", (string)member["t"]!["greeting"]!);
        Assert.EndsWith("(your orders, for instance).", (string)member["t"]!["note"]!);
        // The consent version is 12 hex characters. A question sent with any other value is
        // refused.
        Assert.Matches("^[0-9a-f]{12}$", (string)member["consent"]!["version"]!);
        Assert.Contains("](/datenschutz)", (string)member["consent"]!["text"]!);
        // The note about orders is shown to members only.
        Assert.DoesNotContain("your orders", (string)(await named.Config())["t"]!["note"]!);
    }

    [Fact]
    public async Task Ask_refuses_empty_too_long_unconsented_and_ai_less_questions()
    {
        using var bot = new Bot("maxQuestion=50;consent=true");
        // A question of only spaces gets the generic error.
        Assert.Equal("That did not work just now. Please try again in a moment.", (string)(await bot.Ask("  "))["error"]!);
        // 51 characters is one more than maxQuestion=50 allows.
        Assert.Equal("The question is too long (at most 50 characters).", (string)(await bot.Ask(new string('x', 51)))["error"]!);
        var unconsented = await bot.Ask(Hours, consent: "0123456789ab");
        // A wrong consent version answers with consent true and ok false.
        Assert.True((bool)unconsented["consent"]! && !(bool)unconsented["ok"]!);
        var version = (string)(await bot.Config())["consent"]!["version"]!;
        Assert.True((bool)(await bot.Ask(Hours, consent: version))["ok"]!);
        bot.Host.Site.AiEnabled = false;
        Assert.Equal("The assistant is not available at the moment.", (string)(await bot.Ask(Hours, consent: version))["error"]!);
    }

    [Fact]
    public async Task Ask_answers_from_the_found_pages_with_sources_and_stores_the_turn_only_when_kept()
    {
        using var bot = new Bot("keepDays=30");
        var answer = await bot.Ask(Hours);
        Assert.True((bool)answer["ok"]!);
        Assert.Contains("Monday to Friday", (string)answer["answer"]!);
        Assert.Equal("/hours", (string)answer["sources"]![0]!["url"]!);
        // With keepDays set, the turn is stored under its session.
        Assert.Equal(["sessionAAAA"], await bot.Sessions());
        // A short follow-up finds the pages of the question before it in the history.
        Assert.Empty((JsonArray)(await bot.Ask("And tomorrow?", ip: "10.0.0.2"))["sources"]!);
        // The history repeats the earlier question, so its pages are found again.
        var followUp = await bot.Ask("And tomorrow?", ip: "10.0.0.2", history: $$"""[{"role":"user","text":"{{Hours}}"},{"role":"assistant","text":"9 to 18"}]""");
        Assert.Equal("/hours", (string)followUp["sources"]![0]!["url"]!);

        // Without keepDays nothing is stored, and sources=false leaves the sources empty.
        using var unkept = new Bot("sources=false");
        Assert.Empty((JsonArray)(await unkept.Ask(Hours))["sources"]!);
        Assert.Empty(await unkept.Sessions());
    }

    [Theory]
    [InlineData("perVisitor=1", false)]
    [InlineData("perVisitorTokens=1", false)]
    [InlineData("perMonth=1", true)]
    public async Task Ask_stops_at_the_visitor_and_month_limits(string limit, bool wholeSite)
    {
        // Each limit of 1 lets the first question through. The second one returns ok with limit
        // set and limitText as its answer.
        using var bot = new Bot(limit + ";limitText=Enough for today.");
        Assert.Null((await bot.Ask(Hours))["limit"]);
        var stopped = await bot.Ask(Hours);
        Assert.True((bool)stopped["ok"]! && (bool)stopped["limit"]!);
        Assert.Equal("Enough for today.", (string)stopped["answer"]!);
        // A visitor limit lets another IP ask, while the month limit stops every visitor.
        Assert.Equal(wholeSite, (await bot.Ask(Hours, ip: "10.0.0.9"))["limit"] is not null);
    }

    [Fact]
    public async Task Block_and_body_tag_give_the_script_its_mount()
    {
        using var bot = new Bot();
        // The heading is HTML-encoded and the empty intro adds nothing.
        var ctx = bot.Host.Context(block: new PluginBlock(new Dictionary<string, string> { ["heading"] = "<Ask>", ["intro"] = "" }));
        Assert.Equal("<section class=\"section mat-bot-section\"><div class=\"container\"><h2>&lt;Ask&gt;</h2><div class=\"mat-bot-inline\" data-mat-bot-inline></div></div></section>",
            (await bot.Host.Blocks["ai_bot"].Render(ctx, default)).Body);
        // There must be exactly one body tag, and it loads the script with a 12-hex version query.
        Assert.Matches("^<script src=\"/plugin-assets/bot/ai-bot.js\\?v=[0-9a-f]{12}\" defer></script>$", Assert.Single(bot.Host.BodyTags));
    }

    [Fact]
    public async Task Overview_counts_today_and_the_month_in_the_readers_language()
    {
        using var bot = new Bot();
        await bot.Ask(Hours);
        var en = (await bot.Admin("overview")).Body;
        Assert.Contains("<small>Questions today</small><b>1</b>", en);
        // With no perMonth set, the cap shown is 2,000,000, grouped with commas in English and
        // dots in German.
        Assert.Contains("<small>of 2,000,000</small>", en);
        Assert.Contains("<small>von 2.000.000</small>", (await bot.Admin("overview", lang: "de")).Body);
        bot.Host.Site.AiEnabled = false;
        Assert.Contains("This site has no AI set up.", (await bot.Admin("overview")).Body);

        using var spent = new Bot("perMonth=1");
        await spent.Ask(Hours);
        // One question goes past perMonth=1, which marks the token card with the danger class.
        Assert.Contains("<div class=\"stat danger\"><small>Tokens this month</small>", (await spent.Admin("overview")).Body);
    }

    [Fact]
    public async Task Chats_list_one_row_per_conversation_and_delete_all_empties_it()
    {
        using var bot = new Bot("keepDays=30");
        await bot.Ask(Hours);
        await bot.Ask("And the workshop?");
        await bot.Ask("Workshop repairs?", session: "sessionBBBB", member: 7);
        var list = (await bot.Admin("chats")).Body;
        // A row shows the asker, the first question and the turn count, which is 2 for
        // sessionAAAA.
        Assert.Contains("<td>Guest</td><td>When is the shop open?</td><td>2</td><td><a class=\"btn secondary\" href=\"/admin/p/bot/chats/sessionAAAA\">", list);
        Assert.Contains("<td>Member #7</td><td>Workshop repairs?</td><td>1</td>", list);
        var deleted = await bot.Admin("chats", "POST", "delete-all");
        Assert.Equal(("/admin/p/bot/chats", "Conversations deleted."), (deleted.Location, deleted.Message));
        Assert.Contains("No conversations yet.", (await bot.Admin("chats")).Body);

        using var off = new Bot();
        // Without keepDays, the list says conversations are not stored.
        Assert.Contains("<p class=\"empty\">Conversations are not stored.</p>", (await off.Admin("chats")).Body);
    }

    [Fact]
    public async Task Chat_shows_one_conversation_and_delete_removes_only_it()
    {
        using var bot = new Bot("keepDays=30");
        await bot.Ask(Hours);
        await bot.Ask("Workshop repairs?", session: "sessionBBBB");
        var chat = (await bot.Admin("chats/sessionAAAA")).Body;
        Assert.Contains("<dt>Question</dt><dd>When is the shop open?</dd><dt>Answer</dt><dd>The shop is open", chat);
        Assert.Contains("<a href=\"/hours\">Opening hours</a>", chat);
        Assert.Equal("/admin/p/bot/chats", (await bot.Admin("chats/sessionAAAA", "POST", "delete")).Location);
        Assert.Equal(["sessionBBBB"], await bot.Sessions());
        // Opening a deleted conversation redirects to the list.
        Assert.Equal("/admin/p/bot/chats", (await bot.Admin("chats/sessionAAAA")).Location);
    }

    [Fact]
    public async Task Cleanup_job_drops_old_usage_rows_and_chats_past_the_kept_days()
    {
        static string Day(int d) => DateTime.UtcNow.AddDays(-d).ToString("yyyy-MM-dd");
        static string Month(int m) => DateTime.UtcNow.AddMonths(-m).ToString("yyyy-MM");
        using var bot = new Bot("keepDays=10");
        var usage = bot.Host.Store.Table("usage");
        var chats = bot.Host.Store.Table("chats");
        // Day rows hold visitor counters and month rows hold site counters. Day(3) and Month(14)
        // are dropped, while Day(2) and Month(13) stay.
        foreach (var (day, key) in new[] { (Day(3), "v:a"), (Day(2), "v:b"), (Month(14), "site"), (Month(13), "site"), (Month(0), "site") })
            await usage.InsertAsync(new Dictionary<string, object?> { ["day"] = day, ["key"] = key });
        // With keepDays=10, the chat that is 11 days old goes and the 9-day-old one stays.
        foreach (var (session, age) in new[] { ("old", 11), ("new", 9) })
            await chats.InsertAsync(new Dictionary<string, object?> { ["session"] = session, ["created"] = DateTime.UtcNow.AddDays(-age) });
        await bot.Host.Jobs["cleanup"].Run(bot.Host.Context(), default);
        Assert.Equal([Day(2), Month(13), Month(0)], (await usage.QueryAsync(DataQuery.Everything)).Select(r => r.Text("day")));
        Assert.Equal(["new"], await bot.Sessions());

        // Without keepDays, cleanup removes even a chat created just now.
        using var unkept = new Bot();
        await unkept.Host.Store.Table("chats").InsertAsync(new Dictionary<string, object?> { ["session"] = "now", ["created"] = DateTime.UtcNow });
        await unkept.Host.Jobs["cleanup"].Run(unkept.Host.Context(), default);
        Assert.Empty(await unkept.Sessions());
    }

    [Fact]
    public async Task Member_export_gives_their_turns_and_erase_removes_them_with_their_sessions_guest_turns()
    {
        using var bot = new Bot("keepDays=30");
        await bot.Ask(Hours, member: 7);
        await bot.Ask("And the workshop?");
        await bot.Ask("Workshop repairs?", session: "sessionBBBB");
        // Export matches a numeric id only, so the string "7" below yields nothing.
        var export = Assert.Single(await bot.Host.Events.CollectAsync("host.member.export", JsonNode.Parse("""{"id":7}""")));
        Assert.Equal("bot", (string)export["plugin"]!);
        var turn = (JsonObject)Assert.Single((JsonArray)export["data"]!["chats"]!)!;
        // A turn carries only created, question and answer, in that order.
        Assert.Equal(["created", "question", "answer"], turn.Select(p => p.Key));
        Assert.Equal(Hours, (string)turn["question"]!);
        Assert.Empty(await bot.Host.Events.CollectAsync("host.member.export", JsonNode.Parse("""{"id":"7"}""")));

        // Erasing id 0 removes nothing.
        await bot.Host.Events.CollectAsync("host.member.erase", JsonNode.Parse("""{"id":0}"""));
        Assert.Equal(["sessionAAAA", "sessionBBBB"], await bot.Sessions());
        // Erasing member 7 removes all of sessionAAAA, including the guest turn asked there later,
        // but leaves sessionBBBB.
        await bot.Host.Events.CollectAsync("host.member.erase", JsonNode.Parse("""{"id":7}"""));
        Assert.Equal(["sessionBBBB"], await bot.Sessions());
    }

    [Fact]
    public async Task Operations_read_usage_list_and_read_chats()
    {
        using var bot = new Bot("keepDays=30;perMonth=50000");
        await bot.Ask(Hours);
        await bot.Ask("Workshop repairs?", session: "sessionBBBB");
        var usage = (await bot.Op("usage.read", """{"days":"1"}"""))["data"]!;
        var tokens = (long)usage["month"]!["tokens"]!;
        Assert.Equal(2, (long)usage["today"]!["questions"]!);
        // The amount left is the monthly cap minus the tokens spent.
        Assert.Equal(50000 - tokens, (long)usage["month"]!["left"]!);
        Assert.Single((JsonArray)usage["days"]!);

        var found = await bot.Op("chat.list", """{"search":"WORKSHOP"}""");
        // The messages are German, and the search matches regardless of case.
        Assert.Equal("1 von 1 Gesprächen. Gespräche werden 30 Tage aufbewahrt.", (string)found["message"]!);
        Assert.Equal("sessionBBBB", (string)found["data"]!["chats"]![0]!["session"]!);
        Assert.Equal("1 von 2 Gesprächen. Gespräche werden 30 Tage aufbewahrt.", (string)(await bot.Op("chat.list", """{"limit":1}"""))["message"]!);

        var read = await bot.Op("chat.read", """{"session":"sessionAAAA"}""");
        Assert.Equal(Hours, (string)read["data"]!["turns"]![0]!["question"]!);
        Assert.Equal("/hours", (string)read["data"]!["turns"]![0]!["sources"]![0]!["url"]!);
        // A missing session and an unknown session each return their own message.
        Assert.Equal(["session fehlt.", "Kein gespeichertes Gespräch mit dieser id."],
            new[] { await bot.Op("chat.read"), await bot.Op("chat.read", """{"session":"nope"}""") }.Select(a => (string)a["message"]!));
    }
}
