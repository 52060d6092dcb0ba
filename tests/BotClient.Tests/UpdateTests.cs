/*
 * Runs the client's update path against a local site. UpdateSite serves a temp folder through
 * python3's http.server, and the client is pointed at it by an environment variable. The tests
 * check the error texts for unsigned or wrongly signed release information and for an unreachable
 * site. They also check that prepare and install refuse to run before a check, and that ui-ready
 * writes the marker the helper reads. Release.Extract is checked to verify the archive and each
 * listed file before anything stays staged.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using BotUpdate;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BotClient.Tests {
    /// <summary>The update site as the README serves it: python3's http.server on a folder.</summary>
    internal sealed class UpdateSite : IDisposable {
        /// <summary>
        /// A GUID makes the folder unique to each instance, and Dispose deletes it along with
        /// everything Put wrote.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "bot-site-" + Guid.NewGuid().ToString("N"));
        public readonly string Address;
        private readonly Process server;

        public UpdateSite() {
            Directory.CreateDirectory(Folder);
            int port = FreePort();
            Address = "http://127.0.0.1:" + port;
            server = Process.Start(new ProcessStartInfo("python3", "-m http.server --bind 127.0.0.1 " + port + " --directory \"" + Folder + "\"") {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            // Polls up to 100 times at 100 ms, about ten seconds, until a TCP connect succeeds. If
            // every try fails, the constructor returns anyway without throwing.
            for (int tries = 0; tries < 100; tries++) {
                try { using (new TcpClient("127.0.0.1", port)) return; } catch (SocketException) { Thread.Sleep(100); }
            }
        }
        /// <summary>
        /// Binding port 0 lets the OS pick a free loopback port. The listener is then stopped so
        /// that python3, or nothing at all, can use that number.
        /// </summary>
        public static int FreePort() {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start(); int port = ((IPEndPoint)listener.LocalEndpoint).Port; listener.Stop();
            return port;
        }
        public void Put(string name, string text) { File.WriteAllText(Path.Combine(Folder, name), text); }
        public void Dispose() {
            // An exception from a process that is already gone is swallowed, so the folder is
            // still deleted.
            try { if (!server.HasExited) server.Kill(); } catch (InvalidOperationException) { }
            server.Dispose();
            Directory.Delete(Folder, true);
        }
    }

    public class UpdateTests {
        private const string Information = "Bot-Windows-latest.json";

        /// <summary>Release information for 9.0.0, with a signature that is not the maker's, or none.</summary>
        private static string Envelope(bool signed) {
            JObject manifest = new JObject {
                ["schema"] = 1, ["version"] = "9.0.0", ["url"] = Release.Site + "/Bot-Windows-9.0.0-update.zip",
                ["sha256"] = new string('a', 64), ["size"] = 1, ["notes"] = "",
                ["files"] = new JArray(new JObject { ["path"] = "Bot.exe", ["sha256"] = new string('b', 64), ["size"] = 1 },
                                       new JObject { ["path"] = "Bot.Update.exe", ["sha256"] = new string('c', 64), ["size"] = 1 })
            };
            // The manifest travels as base64 of its UTF-8 JSON under payload. The signature, when
            // added, is base64 of 384 bytes that are not the maker's signature.
            JObject envelope = new JObject { ["payload"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(manifest.ToString())) };
            if (signed) envelope["signature"] = Convert.ToBase64String(new byte[384]);
            return envelope.ToString();
        }

        [Fact]
        public void UpdateCheckTrustsOnlyReleaseInformationSignedByTheMaker() {
            using (var site = new UpdateSite())
            using (var bot = new BotProcess("ONYX_UPDATE_SITE", site.Address)) {
                // With no information file on the site yet, the check reports nothing available
                // and gives the running version.
                JObject none = bot.Call(1, "update-check");
                Assert.False((bool)none["result"]["available"]);
                Assert.Equal("1.0.0", (string)none["result"]["version"]);
                // A missing signature is reported as invalid information, while a present but
                // wrong one gets the verification error.
                site.Put(Information, Envelope(false));
                Assert.Equal("The update information is invalid. Try checking again later.", (string)bot.Call(2, "update-check")["error"]);
                site.Put(Information, Envelope(true));
                Assert.Equal("This update could not be verified. Nothing was installed.", (string)bot.Call(3, "update-check")["error"]);
            }
        }

        [Fact]
        public void UpdateCheckSaysWhenTheSiteCannotBeReached() {
            // No listener holds this port, so the connection fails and the check answers with the
            // unreachable-site message.
            using (var bot = new BotProcess("ONYX_UPDATE_SITE", "http://127.0.0.1:" + UpdateSite.FreePort())) {
                Assert.Equal("The update site could not be reached. Check your connection and try again.", (string)bot.Call(1, "update-check")["error"]);
            }
        }

        [Fact]
        public void PrepareAndInstallNeedAVerifiedRelease() {
            using (var bot = new BotProcess()) {
                // A fresh process has no checked release, so prepare fails, and install fails even
                // though it carries a view to save.
                Assert.Equal("Check for updates before downloading one.", (string)bot.Call(1, "update-prepare")["error"]);
                Assert.Equal("Download the update before installing it.", (string)bot.Call(2, "update-install", new JObject { ["view"] = new JObject { ["draft"] = "hello" } })["error"]);
                // The record kept for the restart is wiped again, so the next start resumes nothing.
                Assert.Equal(JTokenType.Null, bot.Call(3, "bootstrap")["result"]["view"].Type);
                Assert.False(Directory.Exists(Path.Combine(bot.Home, "data", "Bot", "updates")));
            }
        }

        [Fact]
        public void UiReadyWritesTheMarkerTheHelperWaitsFor() {
            string marker = Path.Combine(Path.GetTempPath(), "bot-ready-" + Guid.NewGuid().ToString("N") + ".json");
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Bot.exe");
            using (var bot = new BotProcess("--update-ready \"" + marker + "\"", new string[0])) {
                string version = (string)bot.Call(1, "bootstrap")["result"]["version"];
                // Bootstrap alone must not create the marker; only ui-ready writes it, with
                // version, pid and path.
                Assert.False(File.Exists(marker));
                Assert.NotNull(bot.Call(2, "ui-ready")["result"]);
                JObject ready = JObject.Parse(File.ReadAllText(marker));
                // What the helper compares: the release's version against Bot.exe's assembly
                // version, the process it started and the Bot.exe it installed.
                Version assembly = AssemblyName.GetAssemblyName(exe).Version;
                Assert.Equal(assembly.Major + "." + assembly.Minor + "." + assembly.Build, version);
                Assert.Equal(version, (string)ready["version"]);
                Assert.Equal(bot.Id, (int)ready["pid"]);
                Assert.Equal(exe, Path.GetFullPath((string)ready["path"]));
            }
            File.Delete(marker);
        }

        [Fact]
        public void ExtractChecksTheArchiveAndEveryFile() {
            string folder = Path.Combine(Path.GetTempPath(), "bot-extract-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string archive = Path.Combine(folder, "release.zip"), staged = Path.Combine(folder, "new");
            // zip writes the entries as name and text pairs, dropping a trailing unpaired name. It
            // then describes the archive with its real size and hash, plus two fixed file entries.
            Func<string[], Release> zip = entries => {
                using (ZipArchive created = new ZipArchive(File.Create(archive), ZipArchiveMode.Create))
                    for (int i = 0; i + 1 < entries.Length; i += 2)
                        using (StreamWriter writer = new StreamWriter(created.CreateEntry(entries[i]).Open())) writer.Write(entries[i + 1]);
                Release release = new Release { Size = new FileInfo(archive).Length, Hash = Release.FileHash(archive) };
                release.Files.Add(new ReleaseFile { Path = "Bot.exe", Size = 3, Hash = "ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad" });
                release.Files.Add(new ReleaseFile { Path = "lib/a.dll", Size = 3, Hash = "9834876dcfb05cb167a5c24953eba58c4ac89b1adf57f28f2f9d09af107ee8f0" });
                return release;
            };
            zip(new[] { "Bot.exe", "abc", "lib/a.dll", "aaa" }).Extract(archive, staged);
            Assert.Equal("abc", File.ReadAllText(Path.Combine(staged, "Bot.exe")));
            Assert.Equal("aaa", File.ReadAllText(Path.Combine(staged, "lib", "a.dll")));
            Directory.Delete(staged, true);

            Release changed = zip(new[] { "Bot.exe", "abc", "lib/a.dll", "aaa" });
            // The release was described before this byte was appended, so the archive's size and
            // hash no longer match.
            File.AppendAllText(archive, "!");
            Assert.Equal("The download is incomplete or changed. Nothing was installed.", Assert.Throws<UpdateFailure>(() => changed.Extract(archive, staged)).Message);
            File.Delete(archive);
            // An entry outside the release's file list fails even when both listed files match.
            Assert.Equal("Unexpected files in the update.", Assert.Throws<UpdateFailure>(() => zip(new[] { "Bot.exe", "abc", "lib/a.dll", "aaa", "extra.dll", "x" }).Extract(archive, staged)).Message);
            File.Delete(archive);
            Assert.Equal("An update file could not be verified.", Assert.Throws<UpdateFailure>(() => zip(new[] { "Bot.exe", "abd", "lib/a.dll", "aaa" }).Extract(archive, staged)).Message);
            // Three Extract calls have failed since staged was deleted, and none of them left a
            // staging folder.
            Assert.False(Directory.Exists(staged));
            Directory.Delete(folder, true);
        }
    }
}
