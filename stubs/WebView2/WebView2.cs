// Stand-in for Microsoft Edge WebView2 (Microsoft.Web.WebView2.Core and .WinForms), which needs
// Windows' WebView2Loader.dll. It holds just the members BotWindow uses and renders nothing. The
// page's side is played on standard input, one line each:
//   {...}                  a web message from the navigated page (raises WebMessageReceived)
//   from <source> {...}    a web message from another document or frame
//   navigate <uri>         the page navigates (raises NavigationStarting, then asks for the page)
//   request <uri>          the page asks for a resource (raises WebResourceRequested)
// Standard output gets each PostWebMessageAsJson as one line, and one line for each navigation
// ("navigation <uri> cancelled" or "navigated <uri>") and resource ("resource <status> <uri>").
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Microsoft.Web.WebView2.Core {
    public class WebView2RuntimeNotFoundException : Exception { }
    public enum CoreWebView2PermissionState { Default, Allow, Deny }
    public enum CoreWebView2WebResourceContext { All }

    public sealed class CoreWebView2Environment {
        /// <summary>
        /// Both arguments are ignored and this never fails, whereas WebView2's CreateAsync throws
        /// WebView2RuntimeNotFoundException when no runtime is installed.
        /// </summary>
        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder, string userDataFolder) {
            return Task.FromResult(new CoreWebView2Environment());
        }
        public CoreWebView2WebResourceResponse CreateWebResourceResponse(Stream content, int statusCode, string reasonPhrase, string headers) {
            return new CoreWebView2WebResourceResponse { Content = content, StatusCode = statusCode, ReasonPhrase = reasonPhrase, Headers = headers };
        }
    }
    public sealed class CoreWebView2WebResourceResponse {
        public Stream Content { get; set; }
        public int StatusCode { get; set; }
        public string ReasonPhrase { get; set; }
        public string Headers { get; set; }
    }
    public sealed class CoreWebView2WebResourceRequest { public string Uri { get; internal set; } }
    /// <summary>
    /// These settings are only stored and nothing here reads them, whereas in WebView2 they change
    /// what the browser allows.
    /// </summary>
    public sealed class CoreWebView2Settings {
        public bool IsNonClientRegionSupportEnabled { get; set; }
        public bool AreDevToolsEnabled { get; set; } = true;
        public bool AreDefaultContextMenusEnabled { get; set; } = true;
        public bool IsStatusBarEnabled { get; set; } = true;
        public bool IsPasswordAutosaveEnabled { get; set; }
        public bool IsGeneralAutofillEnabled { get; set; } = true;
        public bool AreHostObjectsAllowed { get; set; } = true;
    }
    public sealed class CoreWebView2NavigationStartingEventArgs : EventArgs {
        public string Uri { get; internal set; }
        public bool Cancel { get; set; }
    }
    public sealed class CoreWebView2NewWindowRequestedEventArgs : EventArgs { public bool Handled { get; set; } }
    public sealed class CoreWebView2PermissionRequestedEventArgs : EventArgs { public CoreWebView2PermissionState State { get; set; } }
    public sealed class CoreWebView2DownloadStartingEventArgs : EventArgs { public bool Cancel { get; set; } }
    public sealed class CoreWebView2WebResourceRequestedEventArgs : EventArgs {
        public CoreWebView2WebResourceRequest Request { get; internal set; }
        public CoreWebView2WebResourceResponse Response { get; set; }
    }
    public sealed class CoreWebView2WebMessageReceivedEventArgs : EventArgs {
        public string Source { get; internal set; }
        public string WebMessageAsJson { get; internal set; }
    }

    public sealed class CoreWebView2 {
        private readonly SynchronizationContext context;
        private readonly List<Regex> filters = new List<Regex>();
        private string source;
        public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();
        public event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;
        /// <summary>
        /// NewWindowRequested, PermissionRequested and DownloadStarting are never raised by this
        /// stub, while WebView2 raises them when the page opens a window, asks for a permission or
        /// starts a download.
        /// </summary>
        public event EventHandler<CoreWebView2NewWindowRequestedEventArgs> NewWindowRequested;
        public event EventHandler<CoreWebView2PermissionRequestedEventArgs> PermissionRequested;
        public event EventHandler<CoreWebView2DownloadStartingEventArgs> DownloadStarting;
        public event EventHandler<CoreWebView2WebResourceRequestedEventArgs> WebResourceRequested;
        public event EventHandler<CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;

        internal CoreWebView2(SynchronizationContext context) {
            this.context = context;
            // Waits for input in short polls, not in one blocking read: at exit Mono can miss the abort
            // of a background thread that is blocked in read() and then waits for it for ever.
            new Thread(() => {
                var line = new List<byte>();
                var buffer = new byte[4096];
                while (true) {
                    var ready = new PollFd { Fd = 0, Events = 1 };
                    if (poll(ref ready, (UIntPtr)1, 200) <= 0) continue;
                    long count = (long)read(0, buffer, (IntPtr)buffer.Length);
                    if (count <= 0) return;
                    for (int i = 0; i < count; i++) {
                        if (buffer[i] != '\n') { line.Add(buffer[i]); continue; }
                        string text = Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
                        line.Clear();
                        this.context.Post(_ => Page(text), null);
                    }
                }
            }) { IsBackground = true }.Start();
        }
        private struct PollFd { public int Fd; public short Events, Revents; }
        [DllImport("libc", SetLastError = true)] private static extern int poll(ref PollFd fds, UIntPtr count, int timeout);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext context) {
            filters.Add(new Regex("^" + Regex.Escape(uri).Replace("\\*", ".*") + "$"));
        }
        public void Navigate(string uri) {
            var starting = new CoreWebView2NavigationStartingEventArgs { Uri = uri };
            NavigationStarting?.Invoke(this, starting);
            if (starting.Cancel) { Console.Out.WriteLine("navigation " + uri + " cancelled"); return; }
            Request(uri);
            source = uri;
            Console.Out.WriteLine("navigated " + uri);
        }
        public void PostWebMessageAsJson(string json) { Console.Out.WriteLine(json); }

        private void Request(string uri) {
            var requested = new CoreWebView2WebResourceRequestedEventArgs { Request = new CoreWebView2WebResourceRequest { Uri = uri } };
            // A request that matches no filter, or whose handler sets no Response, is reported as
            // 404 here, whereas WebView2 would fetch it from the network.
            if (filters.Exists(filter => filter.IsMatch(uri))) WebResourceRequested?.Invoke(this, requested);
            CoreWebView2WebResourceResponse response = requested.Response;
            long length = response?.Content?.Length ?? 0;
            Console.Out.WriteLine("resource " + (response?.StatusCode ?? 404) + " " + uri + " " + length);
        }
        private void Page(string line) {
            if (line.StartsWith("navigate ")) Navigate(line.Substring(9).Trim());
            else if (line.StartsWith("request ")) Request(line.Substring(8).Trim());
            else if (line.StartsWith("from ")) {
                int split = line.IndexOf(' ', 5);
                if (split > 0) Message(line.Substring(5, split - 5), line.Substring(split + 1));
            } else if (line.Trim().Length != 0 && source != null) Message(source, line.Trim());
        }
        private void Message(string from, string json) {
            WebMessageReceived?.Invoke(this, new CoreWebView2WebMessageReceivedEventArgs { Source = from, WebMessageAsJson = json });
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms {
    using Microsoft.Web.WebView2.Core;

    public class WebView2 : System.Windows.Forms.Control {
        public Color DefaultBackgroundColor { get; set; } = Color.White;
        public CoreWebView2 CoreWebView2 { get; private set; }
        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null) {
            if (CoreWebView2 == null)
                CoreWebView2 = new CoreWebView2(SynchronizationContext.Current ?? new SynchronizationContext());
            return Task.FromResult(0);
        }
    }
}
