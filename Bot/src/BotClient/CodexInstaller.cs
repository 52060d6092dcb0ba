/*
 * Fetches the installer script over HTTPS by following redirects itself, checking each address
 * with CheckUri before any request is sent. The body must pass a size cap, strict UTF-8 decoding
 * and a check that it is not an HTML page. Download() supplies the real request factory and the
 * deadline to the internal overload. Failures the code recognizes are raised as LocalFailure with
 * a category of "installer", "download" or "timeout" and a message meant for the user.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace BotClient {
    /// <summary>
    /// Downloads the Codex install script and returns its text without running it.
    /// </summary>
    internal static class CodexInstaller {
        /// <summary>
        /// The 256,000-byte cap applies both to the declared Content-Length and to the bytes
        /// actually read.
        /// </summary>
        private const int MaxBytes = 256000;
        private const int MaxRedirects = 3;
        private static readonly Uri Installer = new Uri("https://chatgpt.com/codex/install.ps1");

        private static LocalFailure Invalid() {
            return new LocalFailure("installer", "OpenAI returned an invalid Codex installer. Try the PowerShell install below, then click Check setup.");
        }
        private static void CheckUri(Uri uri) {
            // Both the start address and every redirect target must be exactly this script path on
            // one of two hosts, on the default https port, with no user info, query or fragment.
            if (uri.Scheme != "https" || !uri.IsDefaultPort || uri.UserInfo.Length != 0 ||
                ((uri.Host != "chatgpt.com" && uri.Host != "releases.openai.com") || uri.AbsolutePath != "/codex/install.ps1" ||
                 uri.Query.Length != 0 || uri.Fragment.Length != 0))
                throw new LocalFailure("installer", "The Codex installer redirected to an unsupported address. Try the PowerShell install below, then click Check setup.");
        }
        /// <summary>
        /// The 30-second deadline covers the whole download, and each 15-second per-request timeout
        /// runs inside it.
        /// </summary>
        public static Task<string> Download() {
            return Download(uri => (HttpWebRequest)WebRequest.Create(uri), TimeSpan.FromSeconds(30));
        }
        /// <summary>
        /// createRequest only builds the request object, and the loop then overwrites its redirect,
        /// timeout and user-agent settings.
        /// </summary>
        internal static async Task<string> Download(Func<Uri, HttpWebRequest> createRequest, TimeSpan timeout) {
            // One 30-second deadline covers the whole chain of redirects and the body read. When
            // it fires it aborts the current request.
            using (CancellationTokenSource deadline = new CancellationTokenSource(timeout)) {
                Uri uri = Installer;
                // Each pass sends one request. A followed redirect uses continue to come back here
                // with the new URI and a fresh request.
                for (int redirects = 0; ; redirects++) {
                    // On the first pass this checks the start address. A redirect target is
                    // checked again here after its check before continue.
                    CheckUri(uri);
                    HttpWebRequest request = createRequest(uri);
                    request.AllowAutoRedirect = false; request.Timeout = 15000;
                    request.ReadWriteTimeout = 15000; request.UserAgent = "oNyX-Codex-Setup/1.0";
                    // Disposing the registration at the end of each pass means a deadline that
                    // fires later aborts only the request still in flight.
                    using (CancellationTokenRegistration registration = deadline.Token.Register(request.Abort)) {
                        try {
                            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync()) {
                                int status = (int)response.StatusCode;
                                // Only these five statuses count as redirects. Any other status
                                // that arrives as a response falls through to the check for 200.
                                if (status == 301 || status == 302 || status == 303 || status == 307 || status == 308) {
                                    string location = response.Headers[HttpResponseHeader.Location]; Uri redirected;
                                    // At most 3 redirects are followed, so a fourth redirect
                                    // fails. Relative Location values are resolved against the
                                    // current URI.
                                    if (redirects >= MaxRedirects || string.IsNullOrEmpty(location) || !Uri.TryCreate(uri, location, out redirected))
                                        throw new LocalFailure("installer", "The Codex installer download could not complete its redirects. Try the PowerShell install below, then click Check setup.");
                                    CheckUri(redirected); uri = redirected; continue;
                                }
                                // A success code other than 200, such as 204, is reported as a
                                // download failure.
                                if (response.StatusCode != HttpStatusCode.OK) throw HttpFailure(uri, status);
                                // ContentLength is -1 when the server sends no length, so this
                                // check passes and the read loop enforces the cap.
                                if (response.ContentLength > MaxBytes) throw Invalid();
                                using (Stream input = response.GetResponseStream())
                                using (MemoryStream output = new MemoryStream()) {
                                    byte[] buffer = new byte[4096]; int read;
                                    while ((read = await input.ReadAsync(buffer, 0, buffer.Length, deadline.Token)) > 0) {
                                        // For example, with 254,000 bytes already held and 4,096
                                        // more read, the total is 258,096, which is over 256,000,
                                        // so the read fails before anything is written.
                                        if (output.Length + read > MaxBytes) throw Invalid();
                                        output.Write(buffer, 0, read);
                                    }
                                    // Strict UTF-8 decoding throws on invalid bytes, and the catch
                                    // below turns that into Invalid.
                                    string script = new UTF8Encoding(false, true).GetString(output.ToArray()).TrimStart('\uFEFF');
                                    // A body starting with '<' is treated as an HTML page rather
                                    // than a script.
                                    if (string.IsNullOrWhiteSpace(script) || script.TrimStart().StartsWith("<", StringComparison.Ordinal)) throw Invalid();
                                    return script;
                                }
                            }
                        } catch (Exception) when (deadline.IsCancellationRequested) {
                            throw new LocalFailure("timeout", "The Codex installer download timed out. Try the PowerShell install below, then click Check setup.");
                        } catch (WebException exception) {
                            // Error statuses such as 404 or 500 arrive as a WebException that
                            // carries a response. That response is disposed before the failure is
                            // thrown.
                            using (HttpWebResponse response = exception.Response as HttpWebResponse) if (response != null) throw HttpFailure(uri, (int)response.StatusCode);
                            // With no response, TLS trust failures get a different message from
                            // other connection failures.
                            string reason = exception.Status == WebExceptionStatus.TrustFailure || exception.Status == WebExceptionStatus.SecureChannelFailure ? "Windows could not verify OpenAI's HTTPS connection." : "Windows could not connect to " + uri.Host + ".";
                            throw new LocalFailure("download", reason + " Try the PowerShell install below, then click Check setup.");
                        } catch (DecoderFallbackException) { throw Invalid(); }
                    }
                }
            }
        }
        /// <summary>
        /// This only builds the exception, and callers throw it.
        /// </summary>
        private static LocalFailure HttpFailure(Uri uri, int status) {
            return new LocalFailure("download", "Codex installer download failed at " + uri.Host + " (HTTP " + status + "). Try the PowerShell install below, then click Check setup.");
        }
    }
}
