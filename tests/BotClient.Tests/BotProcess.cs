using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using Newtonsoft.Json.Linq;

// Test classes run one at a time: each starts its own Bot.exe and stand-in server, and side by side
// they crowd a small machine past the tests' timeouts.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BotClient.Tests {
    /// <summary>
    /// Runs Bot.exe as the README starts it, with a home folder of its own, and plays the page
    /// through the WebView2 stand-in's input and output.
    /// </summary>
    public sealed class BotProcess : IDisposable {
        private readonly Process process;
        private readonly BlockingCollection<string> lines = new BlockingCollection<string>();
        /// <summary>Every line the program wrote so far.</summary>
        public readonly ConcurrentQueue<string> Seen = new ConcurrentQueue<string>();
        public readonly string Home = Path.Combine(Path.GetTempPath(), "bot-test-" + Guid.NewGuid().ToString("N"));

        public BotProcess(params string[] environment) : this("", environment) { }
        /// <summary>Starts Bot.exe with the given command line arguments.</summary>
        public BotProcess(string arguments, string[] environment) {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Bot.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + arguments) {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            };
            Directory.CreateDirectory(Home);
            start.EnvironmentVariables["HOME"] = Home;
            start.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(Home, "data");
            start.EnvironmentVariables["LOCALAPPDATA"] = Path.Combine(Home, "data");
            for (int i = 0; i + 1 < environment.Length; i += 2) start.EnvironmentVariables[environment[i]] = environment[i + 1];
            process = Process.Start(start);
            process.OutputDataReceived += (s, e) => { if (e.Data != null) { Seen.Enqueue(e.Data); lines.Add(e.Data); } };
            process.BeginOutputReadLine();
        }
        public int Id => process.Id;
        public void Send(string line) { process.StandardInput.WriteLine(line); process.StandardInput.Flush(); }
        /// <summary>The next output line that starts with prefix, or null after the timeout.</summary>
        public string Expect(string prefix, int seconds = 20) {
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            string line;
            while (lines.TryTake(out line, Math.Max(0, (int)(end - DateTime.UtcNow).TotalMilliseconds)))
                if (line.StartsWith(prefix, StringComparison.Ordinal)) return line;
            return null;
        }
        /// <summary>Sends an action from the page and returns its reply.</summary>
        public JObject Call(int id, string action, JObject data = null, int seconds = 20) {
            Send(new JObject { ["id"] = id, ["action"] = action, ["data"] = data ?? new JObject() }.ToString(Newtonsoft.Json.Formatting.None));
            string reply = Expect("{\"id\":" + id + ",", seconds);
            return reply == null ? null : JObject.Parse(reply);
        }
        public void Dispose() {
            try { if (!process.HasExited) process.Kill(); } catch (InvalidOperationException) { }
            process.Dispose();
            try { Directory.Delete(Home, true); } catch (IOException) { }
        }
    }
}
