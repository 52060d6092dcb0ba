using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;
using static BotUpdate.Tests.ReleaseTests;

namespace BotUpdate.Tests {
    /// <summary>
    /// Bot.Update.exe ends each failure in a message box (the tests end it) and, once it knows its
    /// staging folder, error.txt there.
    /// </summary>
    public class HelperTests {
        /// <summary>Starts Bot.Update.exe from folder with the given argument.</summary>
        private static Process Start(string folder, string argument, string home) {
            string helper = Path.Combine(folder, "Bot.Update.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : helper, (mono ? "\"" + helper + "\" " : "") + argument) { UseShellExecute = false };
            start.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(home, "data");
            start.EnvironmentVariables["LOCALAPPDATA"] = Path.Combine(home, "data");
            return Process.Start(start);
        }
        /// <summary>Waits for error.txt in folder, ends the helper (its box stays open) and returns the text.</summary>
        private static string Error(Process process, string folder) {
            string error = Path.Combine(folder, "error.txt");
            using (process) {
                for (int tries = 0; tries < 300 && !File.Exists(error); tries++) Thread.Sleep(100);
                Thread.Sleep(500);
                Assert.False(process.HasExited);
                process.Kill();
            }
            return File.ReadAllText(error);
        }

        [Fact]
        public void WithoutARequestItOnlyShowsItsBox() {
            string home = Folder();
            using (Process process = Start(AppDomain.CurrentDomain.BaseDirectory, "", home)) {
                bool shown = false;
                // The box is the helper's only window; its title names it.
                for (int tries = 0; tries < 100 && !shown; tries++) {
                    Thread.Sleep(200);
                    var list = Process.Start(new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true });
                    shown = list.StandardOutput.ReadToEnd().Contains("\"oNyX update\"");
                    list.WaitForExit();
                }
                Assert.True(shown);
                Assert.False(process.HasExited);
                process.Kill();
            }
            Assert.False(Directory.Exists(Path.Combine(home, "data")));
            Directory.Delete(home, true);
        }

        [Fact]
        public void ARequestOutsideTheUpdatesFolderIsRefused() {
            string folder = Folder(), request = Path.Combine(folder, "request.json");
            File.WriteAllText(request, "{\"target\":\"" + folder.Replace("\\", "\\\\") + "\",\"pid\":1,\"started\":0}");
            Assert.Equal("Invalid update location.", Error(Start(AppDomain.CurrentDomain.BaseDirectory, "\"" + request + "\"", folder), folder));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AManifestWithoutTheMakersSignatureInstallsNothing() {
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
            Assert.Equal("This update could not be verified. Nothing was installed.", Error(Start(staging, request, home), staging));
            Assert.Equal("installed app", File.ReadAllText(Path.Combine(target, "Bot.exe")));
            Assert.False(Directory.Exists(Path.Combine(staging, "previous")));
            Directory.Delete(home, true);
        }
    }
}
