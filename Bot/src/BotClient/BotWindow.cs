/*
 * Hosts a single-page interface in WebView2, served only from embedded resources, and bridges JSON
 * messages between that page and native services. Initialize locks the browser down, then routes
 * each page message through Dispatch and answers with the same id plus a result or an error.
 * Dispatch maps action names onto Api calls, LocalWorker, Updates, Vault records, file transfers,
 * window state, tray notifications and the clipboard. api.Token gates local actions: bootstrap and
 * login set it, and logout clears it. The unread and taskbar fields drive the badge, and the
 * draining flags hold the window open until pending submissions finish.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BotClient
{
    /// <summary>
    /// Window whose whole visible surface is the docked WebView2 control; native chrome is only
    /// adjusted through the frame attribute, the taskbar badge and the tray icon.
    /// </summary>
    internal sealed class BotWindow : WindowFrame {
        /// <summary>
        /// The return value is ignored and every call is wrapped in an empty catch, so a failed
        /// attribute change only leaves the default frame.
        /// </summary>
        [DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(
            IntPtr handle, int attribute, ref int value, int size);
        /// <summary>
        /// Zero means registration failed; WndProc checks for zero so that no message is ever
        /// treated as this one.
        /// </summary>
        private static readonly int TaskbarButtonCreated =
            TaskbarBadge.RegisterWindowMessage("TaskbarButtonCreated");
        /// <summary>
        /// Serves as the navigation whitelist, the required source of web messages and, without its
        /// trailing slash, the authority the resource handler serves.
        /// </summary>
        private const string Origin = "https://bot.local/";
        private readonly Api api = new Api();
        private readonly WebView2 browser = new WebView2();
        private readonly LocalWorker local;
        private readonly NotifyIcon notifier = new NotifyIcon();
        /// <summary>
        /// Hides the tray icon 8 seconds after the most recent notification; each notify action
        /// restarts it.
        /// </summary>
        private readonly Timer notificationTimer = new Timer { Interval = 8000 };
        private bool loginBusy;
        /// <summary>
        /// Set while the close handler awaits Submissions.Drain; during that time new turn posts
        /// are refused.
        /// </summary>
        private bool drainingSubmissions;
        /// <summary>
        /// Set once draining finished, so the re-posted Close passes through OnFormClosing without
        /// being cancelled again.
        /// </summary>
        private bool submissionsDrained;
        private bool integratedFrame;
        private bool taskbarReady;
        private int unreadCount;
        /// <summary>
        /// -1 never equals a clamped count, so the next badge update always redraws after the
        /// handle is recreated.
        /// </summary>
        private int shownUnreadCount = -1;
        private readonly Updates updates;
        public BotWindow() {
            // Worker callbacks may arrive off the UI thread; BeginInvoke marshals them, and it
            // needs a live handle, hence the IsHandleCreated check.
            local = new LocalWorker(api, message => {
                if (!IsDisposed && IsHandleCreated)
                    BeginInvoke(new Action(() => Reply(message)));
            });
            updates = new Updates(message => {
                if (!IsDisposed)
                    BeginInvoke(new Action(() => Reply(message)));
            });
            // The icon is cloned so the form keeps a copy after the stream-backed icon and the
            // stream are disposed.
            using (Stream stream = Assembly.GetExecutingAssembly()
                                          .GetManifestResourceStream("BotClient.assets.robot.ico"))
            using (Icon icon = new Icon(stream, 32, 32))
                Icon = (Icon)icon.Clone();
            Text = "oNyX"; MinimumSize = new Size(420, 480);
            Rectangle working = Screen.PrimaryScreen.WorkingArea;
            // Fills the working area less 40 px, bounded by the minimum size and 1480x960. For a
            // 1920x1040 area: min(1480, max(420, 1880)) = 1480 wide, min(960, max(480, 1000)) =
            // 960 high. For a 1366x728 area: 1326x688.
            Size = new Size(Math.Min(1480, Math.Max(MinimumSize.Width, working.Width - 40)),
                            Math.Min(960, Math.Max(MinimumSize.Height, working.Height - 40)));
            notifier.Icon = Icon;
            notifier.Text = "oNyX";
            // Clicking the tray icon restores the window even if it was hidden or minimized.
            notifier.Click += (s, e) => { Show(); WindowState = FormWindowState.Normal; Activate(); };
            notificationTimer.Tick += (s, e) => {
                notifier.Visible = false;
                notificationTimer.Stop();
            };
            FormClosed += (s, e) => {
                local.Dispose();
                notifier.Dispose();
                notificationTimer.Dispose();
            };
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Color.FromArgb(12, 12, 13);
            browser.Dock = DockStyle.Fill; browser.DefaultBackgroundColor = BackColor;
            Controls.Add(browser);
            // Pushes the window-state event on every resize, but only once the core exists, so the
            // page can redraw its own maximize control.
            Resize += (s, e) => {
                if (browser.CoreWebView2 != null) Reply(WindowStateMessage());
            };
            // Initialization waits for Shown so that Handle exists for the frame attribute call.
            Shown += async delegate { await Initialize(); };
        }
        /// <summary>
        /// The base handler runs first. When the taskbar button is created, the badge is forced
        /// out, because an overlay set before that point would not be visible.
        /// </summary>
        protected override void WndProc(ref Message message) {
            base.WndProc(ref message);
            if (TaskbarButtonCreated != 0 && message.Msg == TaskbarButtonCreated) {
                taskbarReady = true;
                UpdateTaskbarBadge(true);
            }
        }
        /// <summary>
        /// A destroyed handle loses its taskbar button, so readiness is cleared and the next count
        /// is forced to redraw.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e) {
            taskbarReady = false;
            shownUnreadCount = -1;
            base.OnHandleDestroyed(e);
        }
        /// <summary>
        /// The first close with pending submissions cancels, drains, then posts Close again; that
        /// second pass returns early because submissionsDrained is set. e.Cancel is set before the
        /// first await, which is the only point at which the cancellation still counts. Closes
        /// requested during draining are cancelled and ignored.
        /// </summary>
        protected override async void OnFormClosing(FormClosingEventArgs e) {
            base.OnFormClosing(e);
            if (submissionsDrained || !api.Submissions.HasPending) return;
            e.Cancel = true;
            if (drainingSubmissions) return;
            drainingSubmissions = true;
            await api.Submissions.Drain();
            submissionsDrained = true;
            if (!IsDisposed) BeginInvoke(new Action(Close));
        }
        /// <summary>
        /// Skips the call when the taskbar is not ready, when there is no handle, or when the count
        /// is unchanged and not forced. The shown count is recorded only when Show reports success,
        /// so a failed attempt is retried on the next call.
        /// </summary>
        private void UpdateTaskbarBadge(bool force = false) {
            if (!taskbarReady || !IsHandleCreated ||
                (!force && shownUnreadCount == unreadCount)) return;
            if (TaskbarBadge.Show(Handle, unreadCount))
                shownUnreadCount = unreadCount;
        }

        private async System.Threading.Tasks.Task Initialize() {
            try {
                int dark = 1;
                try { DwmSetWindowAttribute(Handle, 20, ref dark, 4); }
                catch { }
                // Browser profile data lives under the user's local application data, in
                // Bot\WebView.
                string data = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "Bot", "WebView");
                CoreWebView2Environment environment = await CoreWebView2Environment.CreateAsync(null, data);
                await browser.EnsureCoreWebView2Async(environment);
                CoreWebView2 core = browser.CoreWebView2;
                // Older runtimes lack non-client region support and throw one of the two caught
                // exceptions; integratedFrame then stays false, and the page learns this through
                // window-state.
                try {
                    core.Settings.IsNonClientRegionSupportEnabled = true;
                    EnableIntegratedFrame();
                    integratedFrame = true;
                }
                catch (NotImplementedException) { }
                catch (COMException) { }
                // Dev tools, context menus, autofill, password saving and host objects are all
                // switched off for the hosted page.
                core.Settings.AreDevToolsEnabled = false;
                core.Settings.AreDefaultContextMenusEnabled = false;
                core.Settings.IsStatusBarEnabled = false;
                core.Settings.IsPasswordAutosaveEnabled = false;
                core.Settings.IsGeneralAutofillEnabled = false;
                core.Settings.AreHostObjectsAllowed = false;
                // Any navigation other than the index page is cancelled, including links and
                // script-driven redirects.
                core.NavigationStarting += (s, e) => {
                    if (e.Uri != Origin+"index.html") e.Cancel = true;
                };
                // Popups are swallowed, permission prompts are denied and downloads are cancelled,
                // so the page can only act through web messages.
                core.NewWindowRequested += (s, e) => e.Handled = true;
                core.PermissionRequested += (s, e) =>
                    e.State = CoreWebView2PermissionState.Deny;
                core.DownloadStarting += (s, e) => e.Cancel = true;
                // The "*" filter sends every request, external ones included, through the handler
                // below, which either serves a listed resource or answers 403.
                core.AddWebResourceRequestedFilter("*", CoreWebView2WebResourceContext.All);
                core.WebResourceRequested += (s, e) => {
                    Uri uri = new Uri(e.Request.Uri);
                    // Only the eight listed file names at the bot.local authority are served, from
                    // resources named BotClient.ui.<name>; any other path or host gets an empty
                    // 403.
                    string name = uri.AbsolutePath.TrimStart('/');
                    if (uri.GetLeftPart(UriPartial.Authority) == "https://bot.local" &&
                        (name == "index.html" || name == "app.css" || name == "app.js" ||
                         name == "app-life.js" ||
                         name == "app-notes.js" || name == "app-local.js" ||
                         name == "window.js" || name == "window.css")) {
                        Stream content = Assembly.GetExecutingAssembly()
                                              .GetManifestResourceStream("BotClient.ui."+name);
                        // The type follows the extension, so index.html falls through to
                        // text/html.
                        string contentType = name.EndsWith(".css") ? "text/css" :
                                             name.EndsWith(".js") ? "text/javascript" : "text/html";
                        // no-store keeps served files from being cached, and the policy allows
                        // only same-origin scripts and styles plus data: images, with no network
                        // connections.
                        e.Response = environment.CreateWebResourceResponse(content, 200, "OK",
                            "Content-Type: "+contentType+"; charset=utf-8\r\n" +
                            "Cache-Control: no-store\r\n" +
                            "Content-Security-Policy: default-src 'none'; " +
                            "script-src 'self'; style-src 'self'; " +
                            "img-src 'self' data:; connect-src 'none'; " +
                            "base-uri 'none'; form-action 'none'\r\n");
                    } else
                        e.Response = environment.CreateWebResourceResponse(
                            new MemoryStream(), 403, "Forbidden", "");
                };
                // Messages from any other source are dropped without a reply. Otherwise every
                // message gets exactly one reply carrying its id, whether it succeeds or fails.
                core.WebMessageReceived += async (s, e) => {
                    if (e.Source != Origin+"index.html") return;
                    JObject request = null;
                    try {
                        // The raw JSON is capped at 1,000,000 characters before parsing.
                        if (e.WebMessageAsJson.Length > 1000000)
                            throw new InvalidOperationException("Request too large");
                        request = JObject.Parse(e.WebMessageAsJson);
                        // A missing data field, or one that is not an object, becomes an empty
                        // object, so handlers can index it without null checks.
                        JToken result = await Dispatch((string)request["action"],
                            request["data"] as JObject ?? new JObject());
                        Reply(new JObject {
                            ["id"] = request["id"],
                            ["result"] = result ?? JValue.CreateNull()
                        });
                    } catch (Exception exception) {
                        // If parsing failed, request is null and the reply id is null. Only
                        // ApiFailure, UpdateFailure and LocalFailure messages reach the page;
                        // anything else gets the generic text. Status and code come only from
                        // ApiFailure.
                        Reply(new JObject {
                            ["id"] = request?["id"],
                            ["error"] = (exception is ApiFailure ||
                                         exception is BotUpdate.UpdateFailure ||
                                         exception is LocalFailure)
                                ? exception.Message
                                : "This action could not be completed. Please reconnect and try again.",
                            ["status"] = exception is ApiFailure failure ? failure.Status : 0,
                            ["code"] = exception is ApiFailure failureWithCode
                                ? failureWithCode.Code : null
                        });
                    }
                };
                core.Navigate(Origin+"index.html");
            }
            catch (WebView2RuntimeNotFoundException) {
                MessageBox.Show(this, "oNyX needs Microsoft Edge WebView2 to display its new "+
                    "interface.\n\nRun MicrosoftEdgeWebview2Setup.exe from this download, then "+
                    "reopen oNyX. Your chats and login are saved.",
                    "Install WebView2", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception) {
                MessageBox.Show(this, "oNyX could not open its interface. Extract all files into a new folder and try again. If needed, install WebView2 using the included Microsoft installer.",
                    "oNyX", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }
        /// <summary>
        /// The same shape is returned as an action result and pushed as an unsolicited event from
        /// Resize.
        /// </summary>
        private JObject WindowStateMessage() {
            return new JObject {
                ["event"] = "window-state",
                ["integrated"] = integratedFrame,
                ["maximized"] = WindowState == FormWindowState.Maximized
            };
        }
        /// <summary>
        /// Does nothing before the core exists or after disposal; the payload is sent as compact
        /// JSON.
        /// </summary>
        private void Reply(JObject value) {
            if (!IsDisposed && browser.CoreWebView2 != null)
                browser.CoreWebView2.PostWebMessageAsJson(value.ToString(Formatting.None));
        }

        /// <summary>
        /// Every action whose name starts with "local-" is refused until a token is present.
        /// </summary>
        private async System.Threading.Tasks.Task<JToken> Dispatch(string action, JObject data) {
            if (action.StartsWith("local-", StringComparison.Ordinal) &&
                string.IsNullOrEmpty(api.Token))
                throw new LocalFailure("permissions", "Sign into oNyX first.");
            switch (action) {
            case "local-status": return local.Status();
            case "local-refresh": return await local.Refresh();
            case "local-enable": return await local.Enable(false);
            case "local-offer-handled": return await local.OfferHandled();
            case "local-disable": return await local.Disable();
            case "local-install": return await local.Install();
            case "local-login": return await local.Login();
            case "local-folder": return local.PickFolder(this);
            case "local-configure": return await local.Configure(data);
            case "local-open-folder":
                // The bot id is passed through unchecked here; the result is always an empty
                // object.
                local.OpenFolder((string)data["bot_id"]);
                return new JObject();
            case "external-open": {
                // ExternalUrl returns null to reject a link; accepted links are opened through the
                // shell rather than inside the WebView.
                Uri uri = BridgePolicy.ExternalUrl((string)data["url"]);
                if (uri == null) throw new InvalidOperationException("Invalid browser link");
                Process.Start(new ProcessStartInfo {
                    FileName = uri.AbsoluteUri,
                    UseShellExecute = true
                });
                return new JObject();
            }
            case "window-state": return WindowStateMessage();
            case "window-minimize":
                WindowState = FormWindowState.Minimized;
                return WindowStateMessage();
            // Toggles between maximized and normal.
            case "window-maximize":
                WindowState = WindowState == FormWindowState.Maximized
                    ? FormWindowState.Normal : FormWindowState.Maximized;
                return WindowStateMessage();
            case "window-close":
                // The close is posted rather than run, so the empty result reply is sent before
                // the window starts closing.
                BeginInvoke(new Action(Close));
                return new JObject();
            case "window-theme":
                // Only the exact value "light" selects the light theme; anything else, including a
                // missing value, gives dark.
                bool light = (string)data["theme"] == "light";
                BackColor = light ? Color.White : Color.FromArgb(12, 12, 13);
                browser.DefaultBackgroundColor = BackColor;
                int darkFrame = light ? 0 : 1;
                try { DwmSetWindowAttribute(Handle, 20, ref darkFrame, 4); }
                catch { }
                return new JObject();
            case "ui-ready":
                // MarkReady runs on a worker thread so the UI thread is not blocked.
                await Task.Run(() => Updates.MarkReady());
                return new JObject();
            case "update-check":
                return await updates.Status();
            case "update-prepare":
                return await updates.Prepare();
            case "update-install":
                // Refused while local tasks are busy; the page's view state is capped at 500,000
                // characters.
                if (local.Busy)
                    throw new LocalFailure("stopped", "Stop local tasks before updating and restarting oNyX.");
                JObject resumeView = data["view"] as JObject ?? new JObject();
                if (resumeView.ToString().Length > 500000)
                    throw new BotUpdate.UpdateFailure("Your drafts are too large to preserve during an update. Save them first.");
                // The token and view are saved with an expiry 600 seconds ahead, so a restarted
                // process can resume through bootstrap.
                await Vault.WriteAsync("update-resume.dat", new JObject {
                    ["token"] = api.Token,
                    ["expires"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 600,
                    ["view"] = resumeView.DeepClone()
                });
                // If start fails, the update is aborted and the resume record is cleared before
                // the error goes back to the page.
                try { await updates.Start(); }
                catch {
                    await Task.Run(() => updates.Abort());
                    await Vault.WriteAsync("update-resume.dat", null);
                    throw;
                }
                // The 600 ms delay lets the restarting result reach the page before Close, which
                // still passes through the drain logic in OnFormClosing.
                System.Windows.Forms.Timer restart = new System.Windows.Forms.Timer { Interval = 600 };
                restart.Tick += (s, e) => {
                    restart.Stop();
                    restart.Dispose();
                    Close();
                };
                restart.Start();
                return new JObject { ["restarting"] = true };
            case "bootstrap":
                // All three records are read in one Vault.Run, and the resume record is cleared in
                // that same run, so it is used at most once.
                JObject[] saved = await Vault.Run(() => {
                    JObject[] values = new JObject[] {
                        Vault.Read("session.dat"), Vault.Read("update-resume.dat"),
                        Vault.Read("pending.dat") };
                    Vault.Write("update-resume.dat", null);
                    return values;
                });
                JObject stored = saved[0], resume = saved[1];
                long? resumeExpires = (long?)resume?["expires"];
                // A null expiry makes the lifted comparison false, so a record without one is
                // kept. With an expiry of 1000 and a current time of 1200, the resume is dropped.
                if (resumeExpires < DateTimeOffset.UtcNow.ToUnixTimeSeconds())
                    resume = null;
                // A saved session token wins over the resume token; with neither, the token is
                // empty and no server check is made.
                api.Token = (string)stored?["token"] ?? (string)resume?["token"] ?? "";
                bool authenticated = false; string authenticationError = null;
                if (api.Token != "") {
                    try {
                        await api.Call("GET", "/v1/auth/session");
                        authenticated = true;
                    } catch (ApiFailure failure) {
                        authenticationError = failure.Message;
                        // Only a 401 discards the token and the saved session. Other failures keep
                        // the token, leave authenticated false and report the message.
                        if (failure.Status == 401) {
                            api.Token = "";
                            await Vault.WriteAsync("session.dat", null);
                        }
                    }
                }
                if (authenticated) {
                    JObject identity = await api.Call("GET", "/v1/auth/session");
                    // The session is fetched a second time to read the username, with "owner" used
                    // when it is missing.
                    await local.Initialize((string)identity["username"] ?? "owner");
                }
                return new JObject {
                    ["authenticated"] = authenticated, ["pending"] = saved[2],
                    ["error"] = authenticationError,
                    ["version"] = Updates.CurrentVersion,
                    ["view"] = resume?["view"], ["local_execution"] = local.Status()
                };
            case "login":
                // The flag rejects overlapping sign-ins and is always reset by the finally block.
                if (loginBusy) throw new InvalidOperationException("Sign in already running");
                loginBusy = true;
                try {
                    JObject login = await api.Call("POST", "/v1/auth/login", new JObject {
                        ["username"] = (string)data["username"],
                        ["password"] = (string)data["password"],
                        ["remember"] = (bool?)data["remember"] ?? false,
                        ["device"] = "oNyX Windows"
                    });
                    api.Token = (string)login["access_token"];
                    // Without remember, session.dat is written as null, so a previously saved
                    // token does not survive a restart.
                    JObject save = (bool?)data["remember"] ?? false
                        ? new JObject { ["token"] = api.Token } : null;
                    await Vault.WriteAsync("session.dat", save);
                    JObject profile = await api.Call("GET", "/v1/auth/session");
                    await local.Initialize((string)profile["username"] ?? "owner");
                    return new JObject { ["pending"] = await Vault.ReadAsync("pending.dat") };
                }
                finally { loginBusy = false; }
            case "logout":
                // Local work is paused before the server call, and the finally block clears the
                // token and both records even if logout fails.
                local.Pause();
                // Signed out here even when the server can't be told; its failure is still reported.
                try { await api.Call("POST", "/v1/auth/logout", new JObject()); }
                finally {
                    api.Token = "";
                    await Vault.Run(() => {
                        Vault.Write("session.dat", null);
                        Vault.Write("update-resume.dat", null);
                        return true;
                    });
                    unreadCount = 0; UpdateTaskbarBadge();
                }
                return new JObject();
            case "unread-count":
                // Clamped to 0..999: 1500 becomes 999, -3 becomes 0, and a missing count becomes
                // 0.
                unreadCount = Math.Max(0, Math.Min(999,
                    (int?)data["count"] ?? 0));
                UpdateTaskbarBadge();
                return new JObject();
            case "api":
                string method = (string)data["method"];
                string path = (string)data["path"];
                // While draining, new turn posts are refused. The pattern matches
                // /v1/bots/abc/turns but not /v1/bots/abc/turns/1.
                if (drainingSubmissions && method == "POST" &&
                    Regex.IsMatch(path ?? "", "^/v1/bots/[^/]+/turns$"))
                    throw new ApiFailure(0,
                        "oNyX is closing. Reopen it to check your saved message.", null);
                if (!BridgePolicy.Allowed(method, path))
                    throw new ApiFailure(400,
                        "This action is unavailable in this app version. Check for updates and try again.", null);
                // Only an object body is forwarded; anything else is passed as null.
                return await api.Call(method, path, data["body"] as JObject);
            case "pending":
                JObject pendingValue = data["value"] as JObject;
                if (pendingValue != null) {
                    int? storageVersion = (int?)pendingValue["version"];
                    // Version 2 stores an items array; any other object is treated as a single
                    // item wrapped in an array.
                    JArray pendingItems = storageVersion == 2
                        ? pendingValue["items"] as JArray
                        : new JArray(pendingValue.DeepClone());
                    // At most 100 items and 2,000,000 characters in total. Each request_id must be
                    // 16 to 80 characters from letters, digits, "_" and "-", and each message at
                    // most 64,000 characters.
                    if (pendingItems == null || pendingItems.Count > 100 ||
                        pendingValue.ToString().Length > 2000000)
                        throw new InvalidOperationException("Invalid pending messages");
                    foreach (JToken item in pendingItems)
                        if (!Regex.IsMatch((string)item["request_id"] ?? "",
                                "^[A-Za-z0-9_-]{16,80}$") ||
                            ((string)item["message"] ?? "").Length > 64000)
                            throw new InvalidOperationException("Invalid pending message");
                }
                // A missing value, or one that is not an object, writes null, the same value the
                // other actions write to clear a record.
                await Vault.WriteAsync("pending.dat", pendingValue);
                return new JObject();
            case "file-upload":
                // Progress text is pushed to the page as file-progress events while the transfer
                // runs.
                return await Files.Upload(
                    this, api, (string)data["bot_id"], value => Reply(new JObject {
                        ["event"] = "file-progress", ["text"] = value
                    }));
            case "file-save":
                return await Files.Save(this, api, (string)data["bot_id"], (string)data["path"],
                                        (string)data["name"], value => Reply(new JObject {
                                            ["event"] = "file-progress", ["text"] = value }));
            case "notify":
                // Balloons appear only when the window does not have focus. Title and text are cut
                // to 60 and 200 characters, and the timer is restarted so the icon hides 8 seconds
                // after the latest balloon.
                if (!ContainsFocus) {
                    string title = (string)data["title"] ?? "oNyX";
                    string text = (string)data["text"] ?? "New activity";
                    notifier.BalloonTipTitle = title.Substring(0, Math.Min(title.Length, 60));
                    notifier.BalloonTipText = text.Substring(0, Math.Min(text.Length, 200));
                    notifier.Visible = true;
                    notifier.ShowBalloonTip(6000);
                    notificationTimer.Stop();
                    notificationTimer.Start();
                }
                return new JObject();
            case "clipboard":
                string clipboardText = (string)data["text"] ?? "";
                // Text is capped at 1,000,000 characters, and empty text leaves the clipboard
                // untouched.
                if (clipboardText.Length > 1000000) throw new InvalidOperationException("Text too long");
                if (clipboardText != "") Clipboard.SetText(clipboardText);
                return new JObject();
            }
            // Unrecognized actions reach the page only as the generic error, since this exception
            // type is not passed through.
            throw new InvalidOperationException("Unknown action");
        }
    }
}
