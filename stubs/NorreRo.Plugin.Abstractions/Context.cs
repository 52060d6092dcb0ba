// Stands in for the web host's plug-in API (NorreRo.Plugin.Abstractions): what a plug-in's handler
// sees of the host – its settings, the site with its page search and AI connection, the request,
// the events, the signed-in member and the block being rendered.
using System.Globalization;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace NorreRo.Plugin.Abstractions;

public interface IPluginContext
{
    IPluginSettings Settings { get; }
    IPluginData Data { get; }
    PluginSite Site { get; }
    PluginRequest Request { get; }
    PluginEvents Events { get; }
    PluginMember? Member { get; }
    PluginBlock? Block { get; }
    string Locale { get; }
    /// <summary>The registered string of the key in the context's language, with {0}… filled in; else the key.</summary>
    string T(string key, params object?[] args);
    void Log(string message);
}

public interface IPluginSettings
{
    string Get(string key);
}

/// <summary>
/// The declared settings: each takes its declared default unless a line "key=value" of the file
/// sets it. Lines starting with # are comments. The file is read again after each change.
/// </summary>
public sealed class FileSettings(string path) : ISettingsBuilder, IPluginSettings
{
    private Dictionary<string, string> values = [];
    private DateTime read;

    public List<SettingSpec> Specs { get; } = [];

    public void Add(SettingSpec spec) => Specs.Add(spec);

    public string Get(string key)
    {
        var changed = File.Exists(path) ? File.GetLastWriteTimeUtc(path) : DateTime.MinValue;
        if (changed != read)
        {
            var next = new Dictionary<string, string>();
            foreach (var line in File.Exists(path) ? File.ReadAllLines(path) : [])
                if (!line.TrimStart().StartsWith('#') && line.Split('=', 2) is [var k, var v]) next[k.Trim()] = v.Trim();
            (values, read) = (next, changed);
        }
        return values.TryGetValue(key, out var value) ? value : Specs.FirstOrDefault(s => s.Key == key)?.Default ?? "";
    }
}

public sealed record PluginMember(long Id, string DisplayName);

public sealed class PluginBlock(IReadOnlyDictionary<string, string> values)
{
    public string? Get(string field) => values.GetValueOrDefault(field);
}

public sealed class PluginRequest
{
    public string Method { get; init; } = "GET";
    public string ClientIp { get; init; } = "127.0.0.1";
    public Dictionary<string, string> Query { get; init; } = [];
    public Dictionary<string, string> Form { get; init; } = [];
    public Dictionary<string, string> Route { get; init; } = [];
    public Dictionary<string, string> Headers { get; init; } = new(StringComparer.OrdinalIgnoreCase);

    public bool IsPost => Method == "POST";
    /// <summary>The "action" field of a posted admin form.</summary>
    public string Action => F("action") ?? "";
    public string? F(string name) => Form.GetValueOrDefault(name);
    public string Q(string name) => Query.GetValueOrDefault(name) ?? "";
    public string R(string name) => Route.GetValueOrDefault(name) ?? "";
    public string Header(string name) => Headers.GetValueOrDefault(name) ?? "";
}

/// <summary>Host events: every handler registered under the name runs; their answers are collected.</summary>
public sealed class PluginEvents(Func<IPluginContext> context)
{
    public Dictionary<string, List<Func<IPluginContext, JsonNode?, CancellationToken, Task<JsonNode?>>>> Handlers { get; } = [];

    public async Task<IReadOnlyList<JsonNode>> CollectAsync(string name, JsonNode? payload, CancellationToken ct = default)
    {
        var results = new List<JsonNode>();
        foreach (var handler in Handlers.GetValueOrDefault(name) ?? [])
            if (await handler(context(), payload, ct) is { } result) results.Add(result);
        return results;
    }
}

public sealed record PageHit(string Title, string Url, string Text, double Score = 0);

public sealed record PluginAiMessage(string Role, string Content);

public sealed record PluginAiCall(IReadOnlyList<PluginAiMessage> Messages)
{
    public int MaxTokens { get; init; } = 1000;
}

public sealed record PluginAiAnswer(bool Ok, string? Text, string? Error, long PromptTokens, long CompletionTokens);

/// <summary>The site: its name, languages and pages, the page search and the site's AI connection.</summary>
public sealed class PluginSite
{
    public string Name { get; init; } = "";
    public string Origin { get; init; } = "";
    public string[] Locales { get; init; } = ["en", "de"];
    public bool AiEnabled { get; set; } = true;
    public List<PageHit> Pages { get; } = [];

    /// <summary>The pages holding most of the words of the text, best first.</summary>
    public Task<IReadOnlyList<PageHit>> SearchPagesAsync(string text, int max, PluginMember? member, string lang, CancellationToken ct = default)
        => Task.FromResult<IReadOnlyList<PageHit>>(Pages.Select(p => p with { Score = Overlap(p.Title + " " + p.Text, text) })
            .Where(p => p.Score > 0).OrderByDescending(p => p.Score).Take(max).ToList());

    /// <summary>
    /// A plain stand-in for the site's AI connection: it answers the last user message with the
    /// passage of the later system messages (the context, below its heading) that shares most
    /// words with it, linking the page a "[n] Title — /url" heading names, or, when none shares a
    /// word, says that the site's pages say nothing about it; it counts about four characters a
    /// token.
    /// </summary>
    public Task<PluginAiAnswer> AskAiAsync(PluginAiCall call, CancellationToken ct = default)
    {
        var question = call.Messages.LastOrDefault(m => m.Role == "user")?.Content ?? "";
        var best = call.Messages.Where(m => m.Role == "system").Skip(1).SelectMany(m => m.Content.Split("\n\n").Skip(1))
            .Select(p => p.Trim()).Where(p => Overlap(p, question) > 0).OrderByDescending(p => Overlap(p, question)).FirstOrDefault() ?? "";
        var source = Regex.Match(best, @"^\[\d+\] (.+?) — (\S+).*?\n(.*)$", RegexOptions.Singleline);
        var answer = source.Success ? $"{source.Groups[3].Value} [{source.Groups[1].Value}]({source.Groups[2].Value})"
            : best.Length > 0 ? best : $"The site's pages say nothing about \"{question}\".";
        if (answer.Length > call.MaxTokens * 4) answer = answer[..(call.MaxTokens * 4)];
        long prompt = (call.Messages.Sum(m => m.Content.Length) + 3) / 4, completion = (answer.Length + 3) / 4;
        return Task.FromResult(new PluginAiAnswer(true, answer, null, prompt, completion));
    }

    /// <summary>How often the text holds words of four letters or more of the query.</summary>
    private static int Overlap(string text, string query)
    {
        var words = Regex.Matches(query.ToLower(CultureInfo.InvariantCulture), @"\w{4,}").Select(m => m.Value).ToHashSet();
        return Regex.Matches(text.ToLower(CultureInfo.InvariantCulture), @"\w{4,}").Count(m => words.Contains(m.Value));
    }
}
