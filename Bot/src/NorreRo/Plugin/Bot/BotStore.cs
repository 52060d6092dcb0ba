/*
 * Counts chat usage and stores chat turns over a plugin data store. Declare must run before any
 * other method here, because every method reads or writes the "usage" and "chats" tables it
 * creates. Usage rows are keyed by a period string and a key. Day strings from Today go with
 * visitor keys, and month strings from Month go with SiteKey. CleanAsync relies on that pairing
 * when it ages the two kinds of row by different units. Turns written by SaveTurnAsync are read
 * back per member and erased together with the guest turns of the same sessions.
 */
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace NorreRo.Plugin.Bot;

/// <summary>
/// All storage work in one place, over <c>IPluginData</c>.
/// <list type="bullet">
/// <item><c>usage</c> – the message and token count per period and key: rows per visitor and day (<c>v:&lt;hash&gt;</c>)
/// and rows for the whole site per month (<c>site</c>). The period lives in the <c>day</c> column.</item>
/// <item><c>chats</c> – one row per question and answer, with the member id of a signed-in visitor (0 for guests).</item>
/// </list>
///
/// <para>Date key formats: day <c>yyyy-MM-dd</c>, month <c>yyyy-MM</c> (UTC, invariant culture) – ISO strings sort
/// alphabetically in the order of time, so the cleaning is a single range comparison.</para>
/// </summary>
internal sealed class BotStore(IPluginData data)
{
    /// <summary>
    /// The value has no colon, so it can never equal a visitor key, which always starts with "v:".
    /// CleanAsync uses this exact value to tell month rows from day rows, so changing it would
    /// leave existing site rows treated as day rows.
    /// </summary>
    public const string SiteKey = "site";

    /// <summary>Declares the tables.</summary>
    public static void Declare(IDataBuilder d)
    {
        // The unique index on (day, key) allows at most one counter row per period and key.
        // AddAsync's find-then-insert depends on that: a second insert of the same pair cannot add
        // a duplicate row.
        d.Table("usage", t => t
            .Text("day", true)
            .Text("key", true)
            .Int("messages", defaultValue: "0")
            .Int("tokens",   defaultValue: "0")
            .UniqueIndex("day", "key"));

        // A conversation is the set of rows sharing one session value, which is why session is
        // indexed. created is indexed for the age comparison in CleanAsync. question and answer
        // may be null.
        d.Table("chats", t => t
            .Text("session", true)                               // the chat's id
            .Int("member_id", defaultValue: "0")                 // 0 = guest
            .Text("question", false, false, null)
            .Text("answer", false, false, null)
            .Int("tokens", defaultValue: "0")
            .Json("sources", defaultValue: "[]")                 // the contents used
            .Timestamp("created")
            .Index("session")
            .Index("created"));
    }

    // ------------------ keys ------------------

    /// <summary>Today's date, UTC.</summary>
    public static string Today => DateTime.UtcNow.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

    /// <summary>This month, UTC.</summary>
    public static string Month => DateTime.UtcNow.ToString("yyyy-MM", CultureInfo.InvariantCulture);

    /// <summary>
    /// The visitor key stored per day: a hash of the day, the remote address and the browser's user agent – equal for
    /// the same visitor on the same day, new the next day, and never the address itself. Prefixed, so it cannot
    /// collide with <see cref="SiteKey"/>.
    /// </summary>
    public static string VisitorKey(string ip, string userAgent)
    {
        // Including Today makes the same address and user agent produce a different key on each
        // UTC day, so day rows cannot be linked across days by their key.
        var text = Today + "|" + ip + "|" + userAgent;
        // SHA-256 yields 32 bytes, which is 64 hex characters; the lowercase form keeps the key
        // stable.
        var hash = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(text))).ToLowerInvariant();
        // Only the first 24 hex characters are kept, so every visitor key is exactly 26 characters
        // long: "v:" plus 24.
        return "v:" + hash[..24];
    }

    // ------------------ usage ------------------

    /// <summary>The messages and tokens of a period (a day or a month in <paramref name="day"/>) for a key (a visitor key or <see cref="SiteKey"/>); zero if there is no row yet.</summary>
    public async Task<(long Messages, long Tokens)> ReadAsync(string day, string key, CancellationToken ct = default)
    {
        // Filters on both columns of the unique index, so at most one row can match.
        var row = await data.Table("usage").FindAsync(DataQuery.Everything.Eq("day", day).Eq("key", key), ct);
        // A missing row counts as nothing used. A visitor's first question of the day therefore
        // sees (0, 0).
        return row is null ? (0, 0) : (row.Int("messages"), row.Int("tokens"));
    }

    /// <summary>Adds to the row of a period and key, creating it if needed – in a transaction with atomic increments, since several visitors may be answered at once.</summary>
    public Task AddAsync(string day, string key, long messages, long tokens, CancellationToken ct = default)
        => data.InTransactionAsync(async tx =>
        {
            // Every read and write goes through tx rather than data, so the lookup, the insert and
            // the increments belong to one transaction.
            var t = tx.Table("usage");
            var row = await t.FindAsync(DataQuery.Everything.Eq("day", day).Eq("key", key), ct);
            // With no row yet, one is inserted with zero counts and its new id is used, so the
            // increments below apply the same way in both cases. For example, a first message
            // costing 350 tokens inserts (day, key, 0, 0) and then leaves (1, 350).
            var id = row?.Id ?? await t.InsertAsync(new Dictionary<string, object?> { ["day"] = day, ["key"] = key, ["messages"] = 0L, ["tokens"] = 0L }, ct);
            // Atomic increments replace writing back "read value + n", so counts added by other
            // requests after the find are not overwritten. Any non-zero delta is applied,
            // including a negative one; a zero delta skips the write.
            if (messages != 0) await t.IncrementAsync(id, "messages", messages, ct: ct);
            // Tokens can be added on their own: messages 0 and tokens 120 touches only this
            // column.
            if (tokens   != 0) await t.IncrementAsync(id, "tokens", tokens, ct: ct);
        }, ct);

    // ------------------ chats ------------------

    /// <summary>Stores one turn of a chat and returns its id.</summary>
    public Task<long> SaveTurnAsync(string session, long memberId, string? question, string? answer, long tokens, string sourcesJson, CancellationToken ct = default)
        => data.Table("chats").InsertAsync(new Dictionary<string, object?>
        {
            ["session"] = session, ["member_id"] = memberId, ["question"] = question, ["answer"] = answer,
            ["tokens"] = tokens, ["sources"] = sourcesJson, ["created"] = DateTime.UtcNow,
        }, ct);

    /// <summary>The stored turns of a member, newest first.</summary>
    public Task<IReadOnlyList<DataRow>> TurnsOfMemberAsync(long memberId, CancellationToken ct = default)
        => data.Table("chats").QueryAsync(DataQuery.Everything.Eq("member_id", memberId).OrderBy("created", descending: true), ct);

    /// <summary>
    /// Removes every turn under the member's id – and the guest turns in the sessions that member used. Guest turns
    /// in other sessions stay. Returns the number of rows removed.
    /// </summary>
    public async Task<int> EraseMemberAsync(long memberId, CancellationToken ct = default)
    {
        // Guest turns are stored with member id 0. Without this early return, erasing id 0 would
        // delete every guest turn on the site.
        if (memberId <= 0) return 0;
        var t = data.Table("chats");
        // Sessions are collected before the deletion below, because afterwards the member's rows
        // that name them are gone. Empty session strings are dropped, so guest turns with a blank
        // session are never swept up. Distinct keeps the IN list free of repeats.
        var sessions = (await TurnsOfMemberAsync(memberId, ct)).Select(r => r.Text("session")).Where(s => s.Length > 0).Distinct().ToList();
        // Removes the member's own turns in every session, whether or not the session string is
        // empty.
        var removed = await t.DeleteWhereAsync(DataQuery.Everything.Eq("member_id", memberId), ct);
        if (sessions.Count > 0)
            removed += await t.DeleteWhereAsync(DataQuery.Everything.Eq("member_id", 0L).Where("session", DataOp.In, sessions), ct);
        // The guest deletion runs only when at least one session was found, so it never sends an
        // empty IN list. The result sums both deletions: 3 own turns plus 2 guest turns in those
        // sessions returns 5.
        return removed;
    }

    // ------------------ cleaning ------------------

    /// <summary>Drops the visitor usage rows older than two days, the site rows older than thirteen months, and the chats older than <paramref name="keepDays"/> days (all chats when it is 0 or less).</summary>
    public async Task CleanAsync(int keepDays, CancellationToken ct = default)
    {
        var usage = data.Table("usage");
        // Cutoff as a day string, compared as text. Run on day D, rows dated D-2 and later stay,
        // and rows dated D-3 and earlier go.
        var startOfDay = DateTime.UtcNow.AddDays(-2).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        // SiteKey rows must be excluded here. A month string such as yyyy-MM is a prefix of every
        // day string in that month, so it sorts below them and would be deleted even for the
        // current month.
        await usage.DeleteWhereAsync(DataQuery.Everything.Where("key", DataOp.NotEqual, SiteKey).Where("day", DataOp.LessThan, startOfDay), ct);
        // Keeps the month thirteen months back and everything after it: at most 14 site rows, the
        // current month included.
        var startOfMonth = DateTime.UtcNow.AddMonths(-13).ToString("yyyy-MM", CultureInfo.InvariantCulture);
        // Limited to SiteKey, so visitor day strings are never measured against the month cutoff.
        await usage.DeleteWhereAsync(DataQuery.Everything.Eq("key", SiteKey).Where("day", DataOp.LessThan, startOfMonth), ct);

        var chats = data.Table("chats");
        // Zero or less wipes the whole chats table. Otherwise the cutoff is an exact moment, not a
        // calendar day: with keepDays 30, a turn goes once it is more than 30×24 hours old.
        if (keepDays <= 0) await chats.DeleteWhereAsync(DataQuery.Everything, ct);
        else await chats.DeleteWhereAsync(DataQuery.Everything.Where("created", DataOp.LessThan, DateTime.UtcNow.AddDays(-keepDays)), ct);
    }
}
