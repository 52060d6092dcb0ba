/*
 * Starts Bot.Update.exe as a child process with a request argument and a temporary home, then
 * reads the message box it ends on. Under Mono the helper runs with a trace on MessageBox.Show, so
 * Box pulls the message and title from the traced output and then kills the waiting helper. The
 * tests compare that message, or error.txt in the staging folder. They also check that the
 * installed files and data folder are left untouched.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;
using static BotUpdate.Tests.ReleaseTests;

namespace BotUpdate.Tests {
    /// <summary>
    /// Bot.Update.exe ends each failure in a message box (the tests end it) and, once it knows its
    /// staging folder, writes the message to error.txt there first.
    /// </summary>
    public class HelperTests {
        /// <summary>Starts Bot.Update.exe from folder with the given argument; Mono writes each MessageBox.Show call to its output.</summary>
        private static Process Start(string folder, string argument, string home) {
            string helper = Path.Combine(folder, "Bot.Update.exe");
            // Mono.Runtime exists only under Mono. There the helper is launched through the mono
            // command with the trace option; elsewhere it is started directly.
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : helper, (mono ? "--trace=M:System.Windows.Forms.MessageBox:Show \"" + helper + "\" " : "") + argument) { UseShellExecute = false, RedirectStandardOutput = true };
            // Both data variables point at home/data, so wherever the helper keeps its per-user
            // data, it lands in the test's folder.
            start.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(home, "data");
            start.EnvironmentVariables["LOCALAPPDATA"] = Path.Combine(home, "data");
            return Process.Start(start);
        }
        /// <summary>Waits for the helper's box, ends the helper (the box stays open until answered) and returns the box's message.</summary>
        private static string Box(Process process) {
            using (process) {
                // The trace line of the call holds the message and the title; the message spans lines.
                Task<Match> shown = Task.Run(() => {
                    string output = "", line;
                    while ((line = process.StandardOutput.ReadLine()) != null) {
                        output += line + "\n";
                        // Group 1 is the first string argument, the message, and group 2 the
                        // second, the title.
                        Match call = Regex.Match(output, @"MessageBox:Show \([^)]*\)\(\[STRING:\w+:(.*?)\], \[STRING:\w+:(.*?)\]", RegexOptions.Singleline);
                        if (call.Success) return call;
                    }
                    return null;
                });
                Assert.True(shown.Wait(30000));
                Assert.NotNull(shown.Result);
                Assert.Equal("oNyX update", shown.Result.Groups[2].Value);
                // The helper must still be running, blocked on its open box; killing it is the
                // only way that box closes.
                Assert.False(process.HasExited);
                process.Kill();
                return shown.Result.Groups[1].Value;
            }
        }

        [Fact]
        public void WithoutARequestItOnlySaysToOpenTheApp() {
            string home = Folder();
            Assert.Equal("Open oNyX to install an update.\n\nYour previous version is available.", Box(Start(AppDomain.CurrentDomain.BaseDirectory, "", home)));
            Assert.False(Directory.Exists(Path.Combine(home, "data")));
            Directory.Delete(home, true);
        }

        [Fact]
        public void ARequestOutsideTheUpdatesFolderIsRefused() {
            string folder = Folder(), request = Path.Combine(folder, "request.json");
            // The target is this temp folder, outside any updates folder. Backslashes are doubled
            // so the JSON stays valid for Windows paths.
            File.WriteAllText(request, "{\"target\":\"" + folder.Replace("\\", "\\\\") + "\",\"pid\":1,\"started\":0}");
            Box(Start(AppDomain.CurrentDomain.BaseDirectory, "\"" + request + "\"", folder));
            Assert.Equal("Invalid update location.", File.ReadAllText(Path.Combine(folder, "error.txt")));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AManifestWithoutTheMakersSignatureInstallsNothing() {
            // Staging sits under data/Bot/updates in home, unlike the refused request above;
            // target holds an installed Bot.exe that must survive.
            string home = Folder(), staging = Path.Combine(home, "data", "Bot", "updates", "1"), target = Path.Combine(home, "app");
            Write(target, "Bot.exe", "installed app");
            Directory.CreateDirectory(staging);
            // The helper runs from its staging folder, as the app leaves it there.
            foreach (string name in new[] { "Bot.Update.exe", "Newtonsoft.Json.dll" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(staging, name));
            Write(staging, "new/Bot.exe", "new app");
            File.WriteAllText(Path.Combine(staging, "request.json"), new JObject { ["target"] = target, ["pid"] = 1, ["started"] = 0 }.ToString());
            JObject manifest = new JObject {
                ["schema"] = 1, ["version"] = "9.0.0", ["url"] = Release.Site + "/Bot-Windows-9.0.0-update.zip",
                ["sha256"] = new string('a', 64), ["size"] = 1, ["notes"] = "",
                ["files"] = new JArray(new JObject { ["path"] = "Bot.exe", ["sha256"] = Release.FileHash(Path.Combine(staging, "new", "Bot.exe")), ["size"] = 7 })
            };
            File.WriteAllText(Path.Combine(staging, "manifest.json"), new JObject {
                ["payload"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(manifest.ToString())),
                ["signature"] = Convert.ToBase64String(new byte[384])
            }.ToString());
            string request = "\"" + Path.Combine(staging, "request.json") + "\"";
            Box(Start(staging, request, home));
            Assert.Equal("This update could not be verified. Nothing was installed.", File.ReadAllText(Path.Combine(staging, "error.txt")));
            Assert.Equal("installed app", File.ReadAllText(Path.Combine(target, "Bot.exe")));
            Assert.False(Directory.Exists(Path.Combine(staging, "previous")));
            Directory.Delete(home, true);
        }
    }
}
