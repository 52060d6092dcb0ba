/*
 * Sends JSON requests to a fixed server over HTTPS on a background task, accepting the server only
 * when its certificate's SHA-256 fingerprint matches a configured value and the certificate is
 * within its validity dates. Each call reads the current bearer token once, checks the path,
 * writes an optional JSON body and returns the parsed JSON reply. HTTP errors and connection
 * faults become ApiFailure. POST calls that create bot turns are registered with a shared
 * SubmissionTracker, so callers can see or wait for submissions still in flight.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BotClient {
    /// <summary>
    /// Carries the HTTP status and an optional server-supplied error code alongside the message;
    /// the status is 0 when no response arrived or the reply was too large.
    /// </summary>
    public sealed class ApiFailure : Exception {
        public int Status { get; private set; }
        public string Code { get; private set; }
        public ApiFailure(int status, string text, string code = null) : base(text) { Status = status; Code = code; }
    }

    public sealed class Api {
        /// <summary>
        /// Static readonly, so the value is resolved once when the type loads; later changes to the
        /// environment or config file take effect only after a restart.
        /// </summary>
        public static readonly string Endpoint = Setting("Endpoint", "https://203.0.113.10:8787");
        public static readonly string CertificateSha256 = Setting("CertificateSha256", "520005923c6af8518fba96ddf86280fd85d4e142dc0a0d09383bfba37d095023");
        public string Token = "";
        public readonly SubmissionTracker Submissions = new SubmissionTracker();

        public Task<JObject> Call(string method, string path, JObject body = null, string workerKey = null) {
            // The token is copied before the task starts, so a change to Token after Call returns
            // does not affect this request.
            string token = Token;
            Task<JObject> call = Task.Run(() => {
                // This check runs inside the task, so a bad path surfaces as a faulted task rather
                // than as an exception thrown by Call itself.
                if (!path.StartsWith("/v1/", StringComparison.Ordinal) || path.Contains("\\")) throw new InvalidOperationException("Invalid API path");
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Endpoint + path);
                request.Method = method; request.Timeout = 15000; request.ReadWriteTimeout = 15000;
                request.AllowAutoRedirect = false; request.Accept = "application/json";
                // Pins one exact certificate: chain and policy errors are ignored, and the
                // lowercase hex SHA-256 of the raw certificate bytes must equal CertificateSha256,
                // so a configured value containing uppercase letters never matches.
                request.ServerCertificateValidationCallback = delegate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors errors) {
                    if (cert == null) return false;
                    using (X509Certificate2 certificate = new X509Certificate2(cert))
                    using (SHA256 sha = SHA256.Create()) {
                        string actual = BitConverter.ToString(sha.ComputeHash(certificate.RawData)).Replace("-", "").ToLowerInvariant();
                        return actual == CertificateSha256 && DateTime.UtcNow >= certificate.NotBefore.ToUniversalTime() && DateTime.UtcNow <= certificate.NotAfter.ToUniversalTime();
                    }
                };
                if (!string.IsNullOrEmpty(token)) request.Headers[HttpRequestHeader.Authorization] = "Bearer " + token;
                if (!string.IsNullOrEmpty(workerKey)) request.Headers["X-Onyx-Worker-Key"] = workerKey;
                try {
                    if (body != null) {
                        byte[] data = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
                        request.ContentType = "application/json"; request.ContentLength = data.Length;
                        using (Stream stream = request.GetRequestStream()) stream.Write(data, 0, data.Length);
                    }
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse()) {
                        // Redirects are turned off above, so a 3xx reply arrives here and is
                        // rejected instead of followed.
                        if ((int)response.StatusCode >= 300) throw new ApiFailure((int)response.StatusCode, "Unexpected server response.");
                        return Read(response);
                    }
                } catch (WebException ex) {
                    // A WebException that carries an HTTP response (4xx or 5xx) is reported with
                    // the server's "error" and "code" fields when its body parses; without a
                    // response, it is reported as a connection or certificate failure with status
                    // 0.
                    HttpWebResponse response = ex.Response as HttpWebResponse;
                    if (response != null) using (response) {
                        string message = "Server request failed."; string code = null;
                        // Parse failures, including a reply body that is too large, are swallowed
                        // so the original status is still reported.
                        try { JObject failed = Read(response); message = (string)failed["error"] ?? message; code = (string)failed["code"]; } catch {}
                        throw new ApiFailure((int)response.StatusCode, message, code);
                    }
                    throw new ApiFailure(0, "Cannot connect securely to the VPS. Check your connection, then reconnect. Your request will not be automatically sent again.");
                }
            });
            // Only POSTs to /v1/bots/{id}/turns are tracked, and the id may not contain a slash:
            // "/v1/bots/a1/turns" matches, but "/v1/bots/a/b/turns" does not.
            return method == "POST" && Regex.IsMatch(path, "^/v1/bots/[^/]+/turns$") ? Submissions.Track(call) : call;
        }

        /// <summary>
        /// A setting from the environment variable ONYX_NAME (for Endpoint, ONYX_ENDPOINT), else
        /// from appSettings in Bot.exe.config, else fallback.
        /// </summary>
        internal static string Setting(string name, string fallback) {
            // The lookbehind inserts an underscore before each capital that follows a lowercase
            // letter or digit, so "CertificateSha256" becomes "CERTIFICATE_SHA256" after the
            // prefix.
            string value = Environment.GetEnvironmentVariable("ONYX_" + Regex.Replace(name, "(?<=[a-z0-9])(?=[A-Z])", "_").ToUpperInvariant());
            if (string.IsNullOrEmpty(value)) value = System.Configuration.ConfigurationManager.AppSettings[name];
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        private static JObject Read(HttpWebResponse response) {
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8)) {
                StringBuilder builder = new StringBuilder(); char[] chunk = new char[8192]; int count;
                // Reads in 8,192-character chunks and stops once more than 8,388,608 characters
                // have built up, before any parsing; the limit counts characters, not bytes.
                while ((count = reader.Read(chunk, 0, chunk.Length)) > 0) { builder.Append(chunk, 0, count); if (builder.Length > 8388608) throw new ApiFailure(0, "Server response is too large."); }
                return JObject.Parse(builder.ToString());
            }
        }
    }
}
