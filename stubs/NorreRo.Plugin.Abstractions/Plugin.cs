// Stands in for the web host's plug-in API (NorreRo.Plugin.Abstractions, served by no registry):
// what a plug-in's Configure registers. Only the members the chatbot plug-in uses.
using System.Text.Json.Nodes;

namespace NorreRo.Plugin.Abstractions;

public interface IPlugin
{
    void Configure(IPluginBuilder b);
}

public interface IPluginBuilder
{
    ISettingsBuilder Settings { get; }
    IDataBuilder Data { get; }
    AdminBuilder Admin { get; }
    void Strings(string lang, IReadOnlyDictionary<string, string> strings);
    /// <summary>HTML put at the end of the body of every public page.</summary>
    void Body(string html);
    void Route(string path, Func<IPluginContext, CancellationToken, Task<PluginResult>> handler, PublicRouteOptions options);
    void Block(BlockSpec spec, Func<IPluginContext, CancellationToken, Task<PluginResult>> render);
    void Job(string name, JobSchedule schedule, Func<IPluginContext, CancellationToken, Task> run);
    /// <summary>A handler of a host event that answers nothing.</summary>
    void On(string name, Func<IPluginContext, JsonNode?, Task> handler);
    /// <summary>A handler of a host event whose answer the host collects.</summary>
    void On(string name, Func<IPluginContext, JsonNode?, CancellationToken, Task<JsonNode?>> handler);
    void Operation(PluginOperationSpec spec, Func<IPluginContext, JsonNode?, CancellationToken, Task<JsonNode?>> run);
}

[Flags]
public enum PluginMethod { Get = 1, Post = 2 }

public sealed class PublicRouteOptions
{
    public PluginMethod Methods { get; init; } = PluginMethod.Get;
    /// <summary>Posts one client may send per minute; 0: no limit.</summary>
    public int PostsPerMinute { get; init; }
}

public enum FieldKind { Text, Longtext }

public sealed record FieldSpec(string Name, string Label, FieldKind Kind);

public sealed record FieldOption(string Value, string Label);

public sealed record BlockSpec(string Type, string Name, string Description)
{
    public string Category { get; init; } = "";
    public string IconSvg { get; init; } = "";
    public FieldSpec[] Fields { get; init; } = [];
}

public enum AdminGroup { Settings }

/// <summary>The admin pages: each section's pages live under /admin/p/{plugin}/.</summary>
public sealed class AdminBuilder
{
    public List<(string Path, string? Tab, Func<IPluginContext, CancellationToken, Task<PluginResult>> Handler)> Pages { get; } = [];
    public string Label { get; private set; } = "";

    public AdminBuilder Section(string label, string icon, AdminGroup group, int order)
    {
        Label = label;
        return this;
    }

    public AdminBuilder Page(string path, string? tab, Func<IPluginContext, CancellationToken, Task<PluginResult>> handler)
    {
        Pages.Add((path, tab, handler));
        return this;
    }

    /// <summary>The page whose path matches, with the values of its {name} parts.</summary>
    public (Func<IPluginContext, CancellationToken, Task<PluginResult>> Handler, Dictionary<string, string> Values)? Find(string path)
    {
        var parts = path.Trim('/').Split('/');
        foreach (var page in Pages)
        {
            var pattern = page.Path.Split('/');
            if (pattern.Length != parts.Length) continue;
            var values = new Dictionary<string, string>();
            var i = 0;
            for (; i < parts.Length; i++)
                if (pattern[i].StartsWith('{')) values[pattern[i].Trim('{', '}')] = Uri.UnescapeDataString(parts[i]);
                else if (pattern[i] != parts[i]) break;
            if (i == parts.Length) return (page.Handler, values);
        }
        return null;
    }
}

public sealed record JobSchedule(TimeSpan Interval)
{
    public static JobSchedule EveryInterval(TimeSpan interval) => new(interval);
}

/// <summary>An operation's name, description, arguments and flags; this host only needs its name.</summary>
public sealed class PluginOperationSpec
{
    public PluginOperationSpec(string name, string description, string args, bool writes = false, bool confirmationRequired = false) => Name = name;

    public string Name { get; }
}

public interface ISettingsBuilder
{
    void Add(SettingSpec spec);
}

public enum SettingKind { Line, Area, Image, Check, Color, Choice, Number }

public sealed record SettingSpec(string Key, string Label, SettingKind Kind)
{
    public string Default { get; init; } = "";
    public string? Help { get; init; }
    public string? Group { get; init; }
    public bool Required { get; init; }
    public FieldOption[] Options { get; init; } = [];
    public double? Min { get; init; }
    public double? Max { get; init; }
}
