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
    /// Bot.Update.exe ends each failure in a message box (answered here) and, once it knows its
    /// staging folder, error.txt there.
    /// </summary>
    public class HelperTests {
        /// <summary>Runs the helper's Main here, closes its box and returns the box's text.</summary>
        private static string Run(params string[] args) {
            MethodInfo main = typeof(Release).Assembly.GetType("Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            string text = null;
            Thread thread = new Thread(() => {
                // The timer ticks inside the box's own message loop, on the helper's thread.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Text == "oNyX update");
                    if (box == null) return;
                    timer.Stop();
                    // The box's text is kept in a field of the message box form.
                    text = string.Join("\n", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(field => field.FieldType == typeof(string)).Select(field => field.GetValue(box)));
                    box.Close();
                };
                timer.Start();
                main.Invoke(null, new object[] { args });
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA); thread.Start();
            Assert.True(thread.Join(30000), "The helper showed no message.");
            return text;
        }

        [Fact]
        public void WithoutARequestItOnlySaysToOpenTheApp() {
            Assert.Contains("Open oNyX to install an update.", Run());
        }

        [Fact]
        public void ARequestOutsideTheUpdatesFolderIsRefused() {
            string folder = Folder(), request = Path.Combine(folder, "request.json");
            File.WriteAllText(request, "{\"target\":\"" + folder.Replace("\\", "\\\\") + "\",\"pid\":1,\"started\":0}");
            Assert.Contains("Invalid update location.", Run(request));
            Assert.Equal("Invalid update location.", File.ReadAllText(Path.Combine(folder, "error.txt")));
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
            string helper = Path.Combine(staging, "Bot.Update.exe"), request = "\"" + Path.Combine(staging, "request.json") + "\"";
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : helper, mono ? "\"" + helper + "\" " + request : request) { UseShellExecute = false };
            start.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(home, "data");
            start.EnvironmentVariables["LOCALAPPDATA"] = Path.Combine(home, "data");
            string error = Path.Combine(staging, "error.txt");
            using (Process process = Process.Start(start)) {
                for (int tries = 0; tries < 300 && !File.Exists(error); tries++) Thread.Sleep(100);
                // Its message box stays open until answered; the test ends it here.
                Thread.Sleep(500);
                Assert.False(process.HasExited);
                process.Kill();
            }
            Assert.Equal("This update could not be verified. Nothing was installed.", File.ReadAllText(error));
            Assert.Equal("installed app", File.ReadAllText(Path.Combine(target, "Bot.exe")));
            Assert.False(Directory.Exists(Path.Combine(staging, "previous")));
            Directory.Delete(home, true);
        }
    }
}
