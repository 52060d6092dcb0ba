// Example host of the chatbot plug-in: a small web server on 127.0.0.1 that does the web host's
// part. It calls BotPlugin.Configure and serves a few public pages with the plug-in's Body tag
// (the home page also holds its block), the plug-in's script, its routes and its admin pages, runs
// the cleanup job on its schedule, and lets the job, the member erase and export events and the
// operations be run under /admin/job, /admin/event and /admin/op. Its settings page
// /admin/p/bot/_settings shows the plug-in's declared settings in one form and saves them into the
// settings file. Sign-in is a stand-in:
// ?member=7 signs in as member 7 and ?member=0 signs out; ?lang=de or ?lang=en picks the language.
using System.Text.Json.Nodes;
using NorreRo.Plugin.Abstractions;
using NorreRo.Plugin.Bot;

var builder = WebApplication.CreateBuilder(args);
// The host serves the admin pages of plug-in "bot" under /admin/p/bot/.
const string section = "/admin/p/bot";
// The listen address comes from the "urls" configuration key, falling back to loopback port 5080.
// The same string becomes the site's Origin below, so links the plug-in builds from Origin point
// back at this server.
var url = builder.Configuration["urls"] ?? "http://127.0.0.1:5080";
builder.WebHost.UseUrls(url);
var app = builder.Build();

var site = new PluginSite { Name = "Example Cycles", Origin = url, Locales = ["en", "de"] };
site.Pages.AddRange(
[
    new("Home", "/", "Example Cycles sells city bikes, e-bikes and children's bikes, and repairs every kind of bicycle in its own workshop in Stuttgart."),
    new("Opening hours", "/hours", "The shop is open Monday to Friday from 9 am to 6 pm and on Saturday from 10 am to 2 pm. On Sundays and holidays the shop is closed."),
    new("Workshop", "/workshop", "The workshop repairs bikes within three days. A basic service costs 49 euros; book a repair by phone on 0711 123456."),
]);
var settingsFile = builder.Configuration["settings"] ?? "settings.txt";
var host = new PluginHost(site, settingsFile);
new BotPlugin().Configure(host);
// The heading and intro are fixed at start-up and used only when the ai_bot block is rendered on
// the home page.
var block = new PluginBlock(new Dictionary<string, string> { ["heading"] = "Ask our assistant", ["intro"] = "Questions about bikes, opening hours or the workshop?" });

// host.Jobs is read only once, right after Configure, so a job added later gets no timer; each job
// gets its own task and timer.
foreach (var job in host.Jobs.Values)
    _ = Task.Run(async () =>
    {
        // PeriodicTimer waits a full Interval before its first tick, so a job first runs one
        // interval after start. Runs of one job never overlap, because the next wait starts only
        // after Run returns. On shutdown WaitForNextTickAsync throws OperationCanceledException,
        // which ends the loop inside the discarded task.
        using var timer = new PeriodicTimer(job.Schedule.Interval);
        while (await timer.WaitForNextTickAsync(app.Lifetime.ApplicationStopping)) await job.Run(host.Context(), app.Lifetime.ApplicationStopping);
    });

app.Run(async http =>
{
    var req = http.Request;
    var path = req.Path.Value ?? "/";
    var ct = http.RequestAborted;
    // This is computed again on every request: any value other than exactly "off" leaves AI
    // enabled.
    site.AiEnabled = host.Values.Get("site.ai") != "off";
    // A query parameter wins and is stored in a cookie of the same name, so it sticks for later
    // requests. Without it the cookie is used, and without either the result is "". Example:
    // /hours?lang=de stores lang=de, and a later plain /workshop still gets "de".
    string Keep(string name)
    {
        if (!req.Query.TryGetValue(name, out var v)) return req.Cookies[name] ?? "";
        http.Response.Cookies.Append(name, v.ToString());
        return v.ToString();
    }
    // Only a positive number signs in. ?member=7 gives member 7, while "0", a negative value or
    // text gives null. Because Keep stored the 0 in the cookie, the signed-out state also lasts.
    var member = long.TryParse(Keep("member"), out var id) && id > 0 ? new PluginMember(id, "Member " + id) : null;
    var lang = Keep("lang");
    // The form is read once and shared by the settings POST branch and every Context() call. It is
    // null for a GET, which is what separates showing the settings form from saving it.
    var form = req.HasFormContentType ? await req.ReadFormAsync(ct) : null;
    // Each call builds a fresh request snapshot. Route values are passed only for admin pages and
    // the block only for the home-page render. Headers use a case-insensitive dictionary, so a
    // lookup matches any casing the client sent.
    IPluginContext Context(Dictionary<string, string>? route = null, PluginBlock? b = null) => host.Context(new PluginRequest
    {
        Method = req.Method,
        ClientIp = http.Connection.RemoteIpAddress?.ToString() ?? "",
        Query = req.Query.ToDictionary(q => q.Key, q => q.Value.ToString()),
        Form = form?.ToDictionary(f => f.Key, f => f.Value.ToString()) ?? [],
        Route = route ?? [],
        Headers = req.Headers.ToDictionary(h => h.Key, h => h.Value.ToString(), StringComparer.OrdinalIgnoreCase),
    }, member, lang, b);
    // Args holds every query parameter except lang and member, each as a JSON string. For example,
    // /admin/op/usage.read?days=14 gives {"days":"14"}, so the number arrives as text.
    JsonNode Args() => new JsonObject(req.Query.Where(q => q.Key != "lang" && q.Key != "member").Select(q => KeyValuePair.Create(q.Key, (JsonNode?)q.Value.ToString())));

    PluginResult result;
    // path[1..] drops the leading slash; otherwise Path.Combine would treat the path as rooted and
    // discard the base directory. A path containing ".." is not served from disk and falls through
    // to the checks below.
    if (path.StartsWith("/plugin-assets/") && !path.Contains("..") && File.Exists(Path.Combine(AppContext.BaseDirectory, path[1..])))
    {
        // Every served asset gets the JavaScript content type, whatever its extension.
        http.Response.ContentType = "text/javascript; charset=utf-8";
        await http.Response.SendFileAsync(Path.Combine(AppContext.BaseDirectory, path[1..]), ct);
        return;
    }
    // Plug-in routes are matched first, by exact path, so a route takes precedence over the
    // settings, admin and public pages below.
    if (host.Routes.ContainsKey(path)) result = await host.RouteAsync(path, Context(), ct);
    else if (path == section + "/_settings" && form is not null)
    {
        // Each changed setting replaces its key's line, or is added at the end.
        var lines = File.Exists(settingsFile) ? File.ReadAllLines(settingsFile).ToList() : [];
        // Only keys declared in host.Values.Specs and also present in the posted form are written;
        // any other form fields are ignored.
        foreach (var key in host.Values.Specs.Select(spec => spec.Key).Where(form.ContainsKey))
        {
            // Line endings become spaces because each setting occupies one key=value line. For
            // example, "a\r\nb " is stored as "a b".
            var value = form[key].ToString().ReplaceLineEndings(" ").Trim();
            // Unchanged values are skipped, so their lines keep their original spacing.
            if (value == host.Values.Get(key)) continue;
            // A line matches when it is not a # comment, contains "=", and the text before the
            // first "=" equals the key after trimming. For example, " a = 1" matches key "a" and
            // is rewritten as "a=2".
            var at = lines.FindIndex(l => !l.TrimStart().StartsWith('#') && l.Split('=', 2) is [var k, _] && k.Trim() == key);
            if (at >= 0) lines[at] = key + "=" + value;
            else lines.Add(key + "=" + value);
        }
        // The whole file is rewritten even when nothing changed. Comment lines and lines for other
        // keys pass through untouched.
        File.WriteAllLines(settingsFile, lines);
        // Redirecting after the POST means a browser reload does not post again. The message
        // travels to the next page in the flash cookie set below.
        result = PluginResult.Redirect(path, "Settings saved.");
    }
    else if (path == section + "/_settings")
        result = new PluginResult
        {
            Title = "Settings",
            Body = "<h1>Settings</h1><form method=\"post\">" + string.Concat(host.Values.Specs.Select(spec =>
                $"<p><label>{Ui.E(Context().T(spec.Label))} ({spec.Key})<br><input name=\"{spec.Key}\" value=\"{Ui.E(host.Values.Get(spec.Key))}\" size=\"60\"></label></p>"))
                + "<button class=\"btn\">Save</button></form>",
        };
    else if (path.StartsWith(section + "/") && host.Admin.Find(path[(section.Length + 1)..]) is { } page)
        result = await page.Handler(Context(page.Values), ct);
    else if (path is "/admin" or "/admin/") result = PluginResult.Redirect(section + "/overview");
    else if (path.StartsWith("/admin/job/") && host.Jobs.TryGetValue(path[11..], out var job))
    {
        // The job is awaited with the request's context, so the JSON reply is sent only after the
        // job has finished.
        await job.Run(Context(), ct);
        result = PluginResult.Json(new JsonObject { ["job"] = path[11..], ["done"] = true });
    }
    else if (path.StartsWith("/admin/event/"))
        result = PluginResult.Json(new JsonArray((await host.Events.CollectAsync(path[13..], JsonNode.Parse($"{{\"id\":{(long.TryParse(req.Query["id"], out var m) ? m : 0)}}}"), ct)).Select(r => r.DeepClone()).ToArray()));
    else if (path.StartsWith("/admin/op/") && host.Operations.TryGetValue(path[10..], out var op))
        result = PluginResult.Json(await op.Run(Context(), Args(), ct) ?? new JsonObject());
    else if (site.Pages.FirstOrDefault(p => p.Url == path) is { } p)
        result = PluginResult.Fragment(PublicPage(p, path == "/" ? (await host.Blocks["ai_bot"].Render(Context(b: block), ct)).Body : "", Context().Locale));
    else result = PluginResult.Error(404, "Not found");

    // Status and headers are copied before the redirect check, so redirects carry the result's
    // headers too.
    http.Response.StatusCode = result.Status;
    foreach (var (name, value) in result.Headers) http.Response.Headers[name] = value;
    // A result with a Location becomes a redirect with no body. Its Message is stored in the flash
    // cookie, where the next admin page reads it.
    if (result.Location is not null)
    {
        if (result.Message is not null) http.Response.Cookies.Append("flash", result.Message);
        http.Response.Headers.Location = result.Location;
        return;
    }
    http.Response.ContentType = result.ContentType;
    // Titled results are wrapped in the admin layout. It shows the flash from the incoming
    // request's cookie and deletes the cookie, so a message appears once. Results without a title
    // (JSON, fragments, errors) are written as they are and leave the flash waiting.
    if (result.Title is not null) http.Response.Cookies.Delete("flash");
    await http.Response.WriteAsync(result.Title is null ? result.Body : AdminPage(result, Context().Locale, req.Cookies["flash"]), ct);
});

// app.Run() blocks until shutdown, and shutdown triggers the ApplicationStopping token that ends
// the job loops.
app.Run();

// The $$ raw string keeps single braces literal for the CSS, and only {{ }} interpolates.
// blockHtml and host.BodyTags are inserted into the markup as given. The nav lists every site page
// and the same language and sign-in links that Keep reads.
string PublicPage(PageHit page, string blockHtml, string locale) => $$"""
    <!doctype html><html lang="{{locale}}"><head><meta charset="utf-8"><meta name="viewport" content="width=device-width, initial-scale=1">
    <title>{{Ui.E(page.Title)}} – {{Ui.E(site.Name)}}</title>
    <style>:root{--accent:#0f766e}body{font:16px/1.5 system-ui,sans-serif;max-width:46rem;margin:2rem auto;padding:0 1rem}nav a{margin-right:.8rem}</style></head>
    <body><nav>{{string.Concat(site.Pages.Select(p => $"<a href=\"{p.Url}\">{Ui.E(p.Title)}</a>"))}} · <a href="?lang=en">en</a> <a href="?lang=de">de</a>
    · <a href="?member=7">sign in as member 7</a> <a href="?member=0">sign out</a> · <a href="/admin">admin</a></nav>
    <main><h1>{{Ui.E(page.Title)}}</h1><p>{{Ui.E(page.Text)}}</p>{{blockHtml}}</main>
    {{string.Concat(host.BodyTags)}}
    </body></html>
    """;

string AdminPage(PluginResult page, string locale, string? flash) => $$"""
    <!doctype html><html lang="{{locale}}"><head><meta charset="utf-8"><title>{{Ui.E(page.Title)}}</title>
    <style>body{font:15px/1.5 system-ui,sans-serif;max-width:60rem;margin:1rem auto;padding:0 1rem}nav a,.btn{margin-right:.6rem}
    .btn{display:inline-block;padding:.2rem .6rem;border:1px solid #888;border-radius:4px;text-decoration:none;color:inherit;background:#f4f4f4;font:inherit;cursor:pointer}
    .danger{color:#b91c1c}.warning{color:#b45309}.inline{display:inline}.muted{color:#666}.stats{display:flex;gap:1rem}
    .stat,.card{border:1px solid #ddd;border-radius:6px;padding:.6rem 1rem;margin:.6rem 0}.stat b{display:block;font-size:1.6rem}
    table{border-collapse:collapse;width:100%}td,th{border-bottom:1px solid #ddd;padding:.3rem;text-align:left}dt{font-weight:bold}</style></head>
    <body><nav><b>{{Ui.E(host.T(locale, host.Admin.Label, []))}}</b>
    {{string.Concat(host.Admin.Pages.Where(p => p.Tab is not null).Select(p => $"<a href=\"{section}/{p.Path}\">{Ui.E(host.T(locale, p.Tab!, []))}</a>"))}}
    <a href="{{section}}/_settings">Settings</a> · <a href="/">site</a> · run: <a href="/admin/job/cleanup">cleanup job</a> <a href="/admin/event/host.member.export?id=7">export member 7</a>
    <a href="/admin/event/host.member.erase?id=7">erase member 7</a> <a href="/admin/op/usage.read?days=14">usage.read</a>
    <a href="/admin/op/chat.list?limit=30">chat.list</a> (chat.read: /admin/op/chat.read?session=…)</nav>
    {{(string.IsNullOrEmpty(flash) ? "" : $"<p class=\"alert\">{Ui.E(flash)}</p>")}}
    {{page.Body}}
    </body></html>
    """;
