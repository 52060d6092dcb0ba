using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using BotUpdate;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BotClient {
    /// <summary>
    /// Checks the update site for signed release information, stages a newer release in its own
    /// folder under %LOCALAPPDATA%\Bot\updates and starts Bot.Update.exe on it, which installs it
    /// once this app has closed.
    /// </summary>
    internal sealed class Updates {
        public static string ReadyMarker;
        /// <summary>
        /// The update site (setting UpdateSite). The archive named in the signed information is
        /// fetched under the same file name from this site.
        /// </summary>
        public static readonly string Site = Api.Setting("UpdateSite", Release.Site).TrimEnd('/');
        private const string Information = "/Bot-Windows-latest.json";
        private static readonly string[] HelperFiles = { "Bot.Update.exe", "Bot.Update.exe.config", "Newtonsoft.Json.dll" };
        private readonly Action<JObject> emit;
        private Release found;
        private Release prepared;
        private string staging;

        public Updates(Action<JObject> emit) { this.emit = emit; }

        /// <summary>Major, minor and build of Bot.exe, the three parts the helper compares.</summary>
        public static string CurrentVersion {
            get { Version version = typeof(Updates).Assembly.GetName().Version; return version.Major + "." + version.Minor + "." + version.Build; }
        }
        private static string Executable => Path.GetFullPath(typeof(Updates).Assembly.Location);
        private static string Root => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Bot", "updates");

        /// <summary>
        /// Tells the helper that started this app with --update-ready that the new version opened:
        /// it accepts the marker only with its release's version, this process id and this path.
        /// </summary>
        public static void MarkReady() {
            if (ReadyMarker == null) return;
            using (Process self = Process.GetCurrentProcess())
                File.WriteAllText(ReadyMarker, new JObject { ["version"] = CurrentVersion, ["pid"] = self.Id, ["path"] = Executable }.ToString(Formatting.None));
        }

        public Task<JObject> Status() {
            return Task.Run(() => {
                JObject status = new JObject { ["available"] = false, ["version"] = CurrentVersion };
                found = null;
                string envelope;
                // One byte past Read's limit is enough for Read to reject an oversized answer.
                using (MemoryStream body = new MemoryStream()) {
                    if (!Fetch(Site + Information, 128 * 1024 + 1, body, null)) return status;
                    envelope = Encoding.UTF8.GetString(body.ToArray());
                }
                Release release = Release.Read(envelope);
                bool newer = Release.ParseVersion(release.Version) > Release.ParseVersion(CurrentVersion);
                if (newer) found = release;
                status["available"] = newer; status["latest"] = release.Version; status["notes"] = release.Notes;
                return status;
            });
        }

        public Task<JObject> Prepare() {
            return Task.Run(() => {
                Release release = found;
                if (release == null) throw new UpdateFailure("Check for updates before downloading one.");
                Abort();
                Directory.CreateDirectory(Root); Release.NoLinks(Root);
                string folder = Path.Combine(Root, DateTime.UtcNow.ToString("yyyyMMddHHmmss") + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
                Directory.CreateDirectory(folder);
                try {
                    string archive = Path.Combine(folder, "release.zip");
                    int shown = -1;
                    using (FileStream output = new FileStream(archive, FileMode.CreateNew, FileAccess.Write)) {
                        // Read has already tied the address to Release.Site, so only its file name
                        // is taken over to the set site. At most Size + 1 bytes are kept; Extract
                        // rejects any other length.
                        bool fetched = Fetch(Site + release.Url.Substring(Release.Site.Length), release.Size, output, done => {
                            int percent = (int)Math.Min(100, done * 100 / release.Size);
                            if (percent != shown) { shown = percent; emit(new JObject { ["event"] = "update-progress", ["percent"] = percent }); }
                        });
                        if (!fetched) throw new UpdateFailure("The update could not be downloaded. Try again later.");
                    }
                    string files = Path.Combine(folder, "new");
                    release.Extract(archive, files);
                    // The helper has to run from the staging folder, so the release's own helper
                    // and what it loads are copied up beside the request.
                    foreach (string name in HelperFiles)
                        if (File.Exists(Path.Combine(files, name))) File.Copy(Path.Combine(files, name), Path.Combine(folder, name));
                    File.WriteAllText(Path.Combine(folder, "manifest.json"), release.Envelope);
                    using (Process self = Process.GetCurrentProcess())
                        File.WriteAllText(Path.Combine(folder, "request.json"), new JObject {
                            ["target"] = Path.GetDirectoryName(Executable), ["pid"] = self.Id,
                            ["started"] = self.StartTime.ToUniversalTime().Ticks
                        }.ToString(Formatting.None));
                } catch {
                    Directory.Delete(folder, true);
                    throw;
                }
                prepared = release; staging = folder;
                return new JObject { ["ready"] = true, ["version"] = release.Version };
            });
        }

        public Task Start() {
            return Task.Run(() => {
                string folder = staging;
                if (folder == null) throw new UpdateFailure("Download the update before installing it.");
                prepared.VerifyFolder(Path.Combine(folder, "new"));
                Process.Start(new ProcessStartInfo {
                    FileName = Path.Combine(folder, "Bot.Update.exe"),
                    Arguments = "\"" + Path.Combine(folder, "request.json") + "\"",
                    WorkingDirectory = folder, UseShellExecute = false
                }).Dispose();
            });
        }

        /// <summary>Removes the staging folder that Prepare left.</summary>
        public void Abort() {
            string folder = staging;
            staging = null; prepared = null;
            if (folder != null && Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        /// <summary>
        /// Copies the file at url into output, at most limit + 1 bytes; false when the site has no
        /// such file (404).
        /// </summary>
        private static bool Fetch(string url, long limit, Stream output, Action<long> progress) {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.AllowAutoRedirect = false; request.Timeout = 15000; request.ReadWriteTimeout = 15000;
            try {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse()) {
                    if (response.StatusCode != HttpStatusCode.OK) throw SiteFailure((int)response.StatusCode);
                    using (Stream input = response.GetResponseStream()) {
                        byte[] buffer = new byte[65536]; long total = 0; int read;
                        while (total <= limit && (read = input.Read(buffer, 0, (int)Math.Min(buffer.Length, limit + 1 - total))) > 0) {
                            output.Write(buffer, 0, read); total += read;
                            progress?.Invoke(total);
                        }
                    }
                    return true;
                }
            } catch (WebException exception) {
                using (HttpWebResponse response = exception.Response as HttpWebResponse) {
                    if (response == null) throw new UpdateFailure("The update site could not be reached. Check your connection and try again.");
                    if (response.StatusCode == HttpStatusCode.NotFound) return false;
                    throw SiteFailure((int)response.StatusCode);
                }
            }
        }
        private static UpdateFailure SiteFailure(int status) {
            return new UpdateFailure("The update site answered with an error (HTTP " + status + "). Try again later.");
        }
    }
}
