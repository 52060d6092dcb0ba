using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BotClient.Tests {
    /// <summary>
    /// Runs the stand-in server (stubs/BotServer) on 127.0.0.1 as the README starts it and keeps
    /// its request log; Environment points a Bot.exe at it.
    /// </summary>
    public sealed class BotServerProcess : IDisposable {
        public static readonly string Root = FindRoot();
        private readonly Process process;
        private readonly BlockingCollection<string> log = new BlockingCollection<string>();
        /// <summary>The address, and the SHA-256 of the test certificate that the client pins.</summary>
        public readonly string Endpoint, Certificate;
        public string[] Environment => new[] { "ONYX_ENDPOINT", Endpoint, "ONYX_CERTIFICATE_SHA256", Certificate };

        public BotServerProcess(int port = 0) {
            string configuration = Path.GetFileName(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\')));
            string server = Path.Combine(Root, "stubs", "BotServer", "bin", configuration, "net10.0", "BotServer.dll");
            process = Process.Start(new ProcessStartInfo("dotnet", "\"" + server + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            process.OutputDataReceived += (s, e) => { if (e.Data != null) log.Add(e.Data); };
            process.BeginOutputReadLine();
            string first = Expect("listening ", 30);
            if (first == null) throw new InvalidOperationException("The stand-in server did not start: " + server);
            Endpoint = first.Split(' ')[1]; Certificate = first.Split(' ')[3];
        }
        /// <summary>The next log line that starts with prefix, or null after the timeout.</summary>
        public string Expect(string prefix, int seconds = 20) {
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            string line;
            while (log.TryTake(out line, Math.Max(0, (int)(end - DateTime.UtcNow).TotalMilliseconds)))
                if (line.StartsWith(prefix, StringComparison.Ordinal)) return line;
            return null;
        }
        public static int FreePort() {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start(); int port = ((IPEndPoint)listener.LocalEndpoint).Port; listener.Stop();
            return port;
        }
        private static string FindRoot() {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "Bot.slnx"))) folder = Path.GetDirectoryName(folder.TrimEnd('/', '\\'));
            return folder;
        }
        /// <summary>True once the Bot.exe has ended, within the timeout.</summary>
        public static bool Exits(BotProcess bot, int seconds) {
            try { using (var process = Process.GetProcessById(bot.Id)) return process.WaitForExit(seconds * 1000); }
            catch (ArgumentException) { return true; }
        }
        public void Dispose() {
            try { if (!process.HasExited) process.Kill(); } catch (InvalidOperationException) { }
            process.Dispose();
        }
    }
}
