// Stands in for the web host's plug-in API (NorreRo.Plugin.Abstractions): the nodes of an admin
// page, rendered as plain HTML.
using System.Text.Json;

namespace NorreRo.Plugin.Abstractions;

public enum UiTone { Neutral, Warning, Danger }

public enum UiButtonKind { Secondary, Danger }

public abstract record UiNode;
public sealed record UiStack(UiNode?[] Items) : UiNode;
public sealed record UiPageHead(string? Kicker, string Title, UiNode[] Actions) : UiNode;
public sealed record UiButton(string Text, string Href, UiButtonKind Kind, string? Icon, bool Small) : UiNode
{
    public bool NewTab { get; init; }
}
public sealed record UiAction(string Label, string Action, string Value, UiButtonKind Kind, string? Confirm, string? Icon) : UiNode;
public sealed record UiAlert(string Text, UiTone Tone) : UiNode;
public sealed record UiStats(UiNode[] Items) : UiNode;
public sealed record UiStat(string Label, string Value, string? Note, UiTone Tone) : UiNode;
public sealed record UiCard(string? Title, UiNode?[] Items) : UiNode;
public sealed record UiKeyValue((string Key, string Value)[] Pairs) : UiNode;
public sealed record UiEmpty(string Text) : UiNode;
public sealed record UiMuted(string Text) : UiNode;
public sealed record UiInline(UiNode[] Items) : UiNode;
public sealed record UiLink(string Text, string Url, bool Internal) : UiNode;
public sealed record UiColumn(string Label, bool Numeric, bool Actions);
/// <summary>A table row: the text a host's search looks in, and its cells (text or nodes).</summary>
public sealed record UiRow(string Search, object[] Cells);
/// <summary>A table; this host shows all rows on one page, without a search box.</summary>
public sealed record UiTable(UiColumn[] Columns, UiRow[] Rows, string SearchPlaceholder, int PageSize, string EmptyText) : UiNode
{
    public UiNode[] Below { get; init; } = [];
}

public static class Ui
{
    public static UiStack Stack(params UiNode?[] items) => new(items);
    public static UiPageHead PageHead(string? kicker, string title, params UiNode[] actions) => new(kicker, title, actions);
    public static UiButton Button(string text, string href, UiButtonKind kind, string? icon = null, bool small = false) => new(text, href, kind, icon, small);
    public static UiAction Action(string label, string action, string value, UiButtonKind kind, string? confirm = null, string? icon = null) => new(label, action, value, kind, confirm, icon);
    public static UiAlert Alert(string text, UiTone tone) => new(text, tone);
    public static UiStats Stats(params UiNode[] items) => new(items);
    public static UiStat Stat(string label, string value, string? note = null, UiTone tone = UiTone.Neutral) => new(label, value, note, tone);
    public static UiCard Card(string title, params UiNode?[] items) => new(title, items);
    public static UiCard Card(params UiNode?[] items) => new(null, items);
    public static UiKeyValue KeyValue(params (string, string)[] pairs) => new(pairs);
    public static UiEmpty Empty(string text) => new(text);
    public static UiMuted Muted(string text) => new(text);
    public static UiInline Inline(params UiNode[] items) => new(items);
    public static UiLink Link(string text, string url, bool isInternal = true) => new(text, url, isInternal);
    public static UiColumn Column(string label, bool numeric, bool actions) => new(label, numeric, actions);
    public static UiRow RowFor(string search, params object[] cells) => new(search, cells);
    public static UiTable Table(UiColumn[] columns, IEnumerable<UiRow> rows, string searchPlaceholder, int pageSize, string emptyText)
        => new(columns, rows.ToArray(), searchPlaceholder, pageSize, emptyText);

    public static string E(string? text) => (text ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");

    private static string All(IEnumerable<UiNode?> nodes) => string.Concat(nodes.Select(Html));

    public static string Html(UiNode? node) => node switch
    {
        null => "",
        UiStack s => $"<div class=\"stack\">{All(s.Items)}</div>",
        UiPageHead h => $"<header class=\"head\">{(h.Kicker is null ? "" : $"<small>{E(h.Kicker)}</small>")}<h1>{E(h.Title)}</h1><div>{All(h.Actions)}</div></header>",
        UiButton b => $"<a class=\"btn {b.Kind.ToString().ToLowerInvariant()}\" href=\"{E(b.Href)}\"{(b.NewTab ? " target=\"_blank\"" : "")}>{E(b.Text)}</a>",
        UiAction a => $"<form method=\"post\" class=\"inline\"{(a.Confirm is null ? "" : $" onsubmit=\"return confirm({E(JsonSerializer.Serialize(a.Confirm))})\"")}>"
            + $"<input type=\"hidden\" name=\"action\" value=\"{E(a.Action)}\"><input type=\"hidden\" name=\"value\" value=\"{E(a.Value)}\">"
            + $"<button class=\"btn {a.Kind.ToString().ToLowerInvariant()}\">{E(a.Label)}</button></form>",
        UiAlert a => $"<p class=\"alert {a.Tone.ToString().ToLowerInvariant()}\">{E(a.Text)}</p>",
        UiStats s => $"<div class=\"stats\">{All(s.Items)}</div>",
        UiStat s => $"<div class=\"stat {s.Tone.ToString().ToLowerInvariant()}\"><small>{E(s.Label)}</small><b>{E(s.Value)}</b>{(s.Note is null ? "" : $"<small>{E(s.Note)}</small>")}</div>",
        UiCard c => $"<section class=\"card\">{(c.Title is null ? "" : $"<h2>{E(c.Title)}</h2>")}{All(c.Items)}</section>",
        UiKeyValue kv => $"<dl>{string.Concat(kv.Pairs.Select(p => $"<dt>{E(p.Key)}</dt><dd>{E(p.Value)}</dd>"))}</dl>",
        UiEmpty e => $"<p class=\"empty\">{E(e.Text)}</p>",
        UiMuted m => $"<span class=\"muted\">{E(m.Text)}</span> ",
        UiInline i => $"<p>{All(i.Items)}</p>",
        UiLink l => $"<a href=\"{E(l.Url)}\">{E(l.Text)}</a> ",
        UiTable t => $"<table><thead><tr>{string.Concat(t.Columns.Select(c => $"<th>{E(c.Label)}</th>"))}</tr></thead><tbody>"
            + string.Concat(t.Rows.Select(r => $"<tr>{string.Concat(r.Cells.Select(c => $"<td>{(c is UiNode n ? Html(n) : E(c?.ToString()))}</td>"))}</tr>"))
            + $"</tbody></table>{(t.Rows.Length == 0 ? $"<p class=\"empty\">{E(t.EmptyText)}</p>" : "")}{All(t.Below)}",
        _ => throw new NotSupportedException(node.GetType().Name),
    };
}
