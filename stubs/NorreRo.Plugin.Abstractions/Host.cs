// Stands in for the web host that loads plug-ins (NorreRo.Plugin.Abstractions has no public host):
// it keeps what a plug-in's Configure registers and runs its routes, blocks, admin pages, jobs,
// event handlers and operations with a context of the host.
using System.Globalization;
using System.Text.Json.Nodes;

namespace NorreRo.Plugin.Abstractions;

public sealed class PluginHost : IPluginBuilder
{
    private readonly Dictionary<string, Queue<DateTime>> posts = [];

    public PluginHost(PluginSite site, string settingsFile)
    {
        Site = site;
        Values = new FileSettings(settingsFile);
        Events = new PluginEvents(() => Context());
    }

    public PluginSite Site { get; }
    public FileSettings Values { get; }
    public MemoryData Store { get; } = new();
    public PluginEvents Events { get; }
    public AdminBuilder Admin { get; } = new();
    public Dictionary<string, Dictionary<string, string>> Texts { get; } = [];
    public List<string> BodyTags { get; } = [];
    public Dictionary<string, (Func<IPluginContext, CancellationToken, Task<PluginResult>> Handler, PublicRouteOptions Options)> Routes { get; } = [];
    public Dictionary<string, (BlockSpec Spec, Func<IPluginContext, CancellationToken, Task<PluginResult>> Render)> Blocks { get; } = [];
    public Dictionary<string, (JobSchedule Schedule, Func<IPluginContext, CancellationToken, Task> Run)> Jobs { get; } = [];
    public Dictionary<string, (PluginOperationSpec Spec, Func<IPluginContext, JsonNode?, CancellationToken, Task<JsonNode?>> Run)> Operations { get; } = [];
    public List<string> Log { get; } = [];

    ISettingsBuilder IPluginBuilder.Settings => Values;
    IDataBuilder IPluginBuilder.Data => Store;

    public void Strings(string lang, IReadOnlyDictionary<string, string> strings) => Texts[lang] = new(strings);
    public void Body(string html) => BodyTags.Add(html);
    public void Route(string path, Func<IPluginContext, CancellationToken, Task<PluginResult>> handler, PublicRouteOptions options) => Routes[path] = (handler, options);
    public void Block(BlockSpec spec, Func<IPluginContext, CancellationToken, Task<PluginResult>> render) => Blocks[spec.Type] = (spec, render);
    public void Job(string name, JobSchedule schedule, Func<IPluginContext, CancellationToken, Task> run) => Jobs[name] = (schedule, run);
    public void On(string name, Func<IPluginContext, JsonNode?, Task> handler) => On(name, async (ctx, payload, ct) => { await handler(ctx, payload); return null; });
    public void On(string name, Func<IPluginContext, JsonNode?, CancellationToken, Task<JsonNode?>> handler)
    {
        if (!Events.Handlers.TryGetValue(name, out var list)) Events.Handlers[name] = list = [];
        list.Add(handler);
    }
    public void Operation(PluginOperationSpec spec, Func<IPluginContext, JsonNode?, CancellationToken, Task<JsonNode?>> run) => Operations[spec.Name] = (spec, run);

    /// <summary>A context for one request (or, without one, for a job or event) in the given language.</summary>
    public IPluginContext Context(PluginRequest? request = null, PluginMember? member = null, string? locale = null, PluginBlock? block = null)
        => new HostContext(this, request ?? new PluginRequest(), member, Site.Locales.Contains(locale) ? locale! : Site.Locales[0], block);

    public string T(string locale, string key, object?[] args)
        => Texts.GetValueOrDefault(locale)?.GetValueOrDefault(key) is { } text ? string.Format(CultureInfo.InvariantCulture, text, args) : key;

    /// <summary>Runs a public route as the host serves it: only its methods, and at most its posts per minute from one client.</summary>
    public async Task<PluginResult> RouteAsync(string path, IPluginContext ctx, CancellationToken ct = default)
    {
        if (!Routes.TryGetValue(path, out var route)) return PluginResult.Error(404, "Not found");
        if (!route.Options.Methods.HasFlag(ctx.Request.IsPost ? PluginMethod.Post : PluginMethod.Get)) return PluginResult.Error(405, "Method not allowed");
        if (ctx.Request.IsPost && route.Options.PostsPerMinute > 0)
            lock (posts)
            {
                if (!posts.TryGetValue(path + " " + ctx.Request.ClientIp, out var times)) posts[path + " " + ctx.Request.ClientIp] = times = new();
                while (times.Count > 0 && times.Peek() < DateTime.UtcNow.AddMinutes(-1)) times.Dequeue();
                if (times.Count >= route.Options.PostsPerMinute) return PluginResult.Error(429, "Too many requests");
                times.Enqueue(DateTime.UtcNow);
            }
        return await route.Handler(ctx, ct);
    }

    private sealed class HostContext(PluginHost host, PluginRequest request, PluginMember? member, string locale, PluginBlock? block) : IPluginContext
    {
        public IPluginSettings Settings => host.Values;
        public IPluginData Data => host.Store;
        public PluginSite Site => host.Site;
        public PluginRequest Request => request;
        public PluginEvents Events => host.Events;
        public PluginMember? Member => member;
        public PluginBlock? Block => block;
        public string Locale => locale;
        public string T(string key, params object?[] args) => host.T(locale, key, args);

        public void Log(string message)
        {
            lock (host.Log) host.Log.Add(message);
            Console.Error.WriteLine(message);
        }
    }
}
