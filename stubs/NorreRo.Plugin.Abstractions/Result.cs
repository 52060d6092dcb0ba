// Stands in for the web host's plug-in API (NorreRo.Plugin.Abstractions): what a handler answers,
// as plain JSON or HTML for the host to send.
using System.Text.Json.Nodes;

namespace NorreRo.Plugin.Abstractions;

public sealed record PluginResult
{
    public int Status { get; init; } = 200;
    public string ContentType { get; init; } = "text/html; charset=utf-8";
    public string Body { get; init; } = "";
    /// <summary>The title of an admin page.</summary>
    public string? Title { get; init; }
    /// <summary>Where a redirect goes, and the message to show there.</summary>
    public string? Location { get; init; }
    public string? Message { get; init; }
    public IReadOnlyDictionary<string, string> Headers { get; init; } = new Dictionary<string, string>();

    public static PluginResult Json(JsonNode data) => new() { ContentType = "application/json; charset=utf-8", Body = data.ToJsonString() };
    public static PluginResult Fragment(string html) => new() { Body = html };
    public static PluginResult Page(UiNode content, string title) => new() { Body = Ui.Html(content), Title = title };
    public static PluginResult Redirect(string url, string? message = null) => new() { Status = 303, Location = url, Message = message };
    public static PluginResult Error(int status, string text) => new() { Status = status, ContentType = "text/plain; charset=utf-8", Body = text };

    public PluginResult WithHeader(string name, string value) => this with { Headers = new Dictionary<string, string>(Headers) { [name] = value } };
}
