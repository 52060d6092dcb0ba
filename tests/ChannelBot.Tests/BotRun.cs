using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

// Test classes run one at a time: Mono 6.8 has crashed the test host while several of them started
// side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ChannelBot.Tests
{
    /// <summary>One connection from a bot, seen from the server's side.</summary>
    class Conn
    {
        public const string Closed = "<closed>";
        readonly StreamWriter writer;
        readonly BlockingCollection<string> lines = new BlockingCollection<string>();

        public Conn(TcpClient tcp)
        {
            var stream = tcp.GetStream();
            writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\n" };
            var reader = new StreamReader(stream);
            Logon = reader.ReadLine();
            new Thread(() =>
            {
                try { for (string l; (l = reader.ReadLine()) != null;) lines.Add(l); } catch (IOException) { }
                lines.Add(Closed);
            }) { IsBackground = true }.Start();
        }

        public string Logon { get; }

        public void Send(params string[] ls) { foreach (var l in ls) writer.WriteLine(l); }

        public string Next(int ms = 15000) => lines.TryTake(out var l, ms) ? l : null;
    }

    /// <summary>The stand-in Battle.net server: accepts bots on 127.0.0.1:6112 and hands each
    /// connection to the test whose bot logged on under that name.</summary>
    static class Server
    {
        static readonly ConcurrentDictionary<string, BlockingCollection<Conn>> byName = new ConcurrentDictionary<string, BlockingCollection<Conn>>();
        static readonly Lazy<TcpListener> listener = new Lazy<TcpListener>(() =>
        {
            var l = new TcpListener(IPAddress.Loopback, 6112);
            l.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var tcp = l.AcceptTcpClient();
                    new Thread(() => { var c = new Conn(tcp); Queue(c.Logon.Split(' ')[1]).Add(c); }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            return l;
        });

        static BlockingCollection<Conn> Queue(string name) => byName.GetOrAdd(name, _ => new BlockingCollection<Conn>());

        public static void Start() => _ = listener.Value;

        public static Conn Accept(string name, int ms = 30000) => Queue(name).TryTake(out var c, ms) ? c : null;
    }

    /// <summary>A channel bot started in its own folder from the shipped start files.</summary>
    class BotRun : IDisposable
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        public readonly string Name, Dir;
        readonly Process proc;
        readonly BlockingCollection<string> output = new BlockingCollection<string>();
        public Conn Conn;
        bool joined;

        /// <param name="config">Key=Value lines replacing those of the shipped config.txt.</param>
        /// <param name="users">Lines added to the shipped users.txt.</param>
        public BotRun(string name, string[] config = null, string[] users = null, string[] tagbans = null, string[] autobans = null)
        {
            Name = name;
            Dir = Path.Combine(Path.GetTempPath(), "channelbot-" + name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            File.Copy(Path.Combine(Bin, "commands.txt"), PathOf("commands.txt"));
            var cfg = File.ReadAllLines(Path.Combine(Bin, "config.txt")).ToList();
            foreach (var kv in new[] { "Username=" + name }.Concat(config ?? new string[0]))
                cfg = cfg.Select(l => l.Split('=')[0] == kv.Split('=')[0] ? kv : l).ToList();
            File.WriteAllLines(PathOf("config.txt"), cfg);
            File.WriteAllLines(PathOf("users.txt"), File.ReadAllLines(Path.Combine(Bin, "users.txt")).Concat(users ?? new string[0]));
            if (tagbans != null) File.WriteAllLines(PathOf("tagbans.txt"), tagbans);
            if (autobans != null) File.WriteAllLines(PathOf("autobans.txt"), autobans);
            Server.Start();
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "ChannelBot.exe") + "\"")
            {
                WorkingDirectory = Dir, UseShellExecute = false,
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            proc = Process.Start(psi);
            proc.OutputDataReceived += (s, e) => { if (e.Data != null) output.Add(e.Data); };
            proc.ErrorDataReceived += (s, e) => { };
            proc.BeginOutputReadLine();
            proc.BeginErrorReadLine();
        }

        public string PathOf(string name) => Path.Combine(Dir, name);

        public bool Exited(int ms) => proc.WaitForExit(ms);

        /// <summary>Takes the bot's connection, logs it in, sees it move to its channel, and shows
        /// it (an operator unless ops is false) and the given "name [flags [ping]]" users.</summary>
        public BotRun Login(params string[] shown) => Login(true, shown);

        public BotRun Login(bool ops, params string[] shown)
        {
            Conn = Server.Accept(Name);
            Assert.NotNull(Conn);
            joined = false;
            Send("LOGINOK", "ENTER " + Name, "CHANNEL 0 The Void");
            Expect("CHAT /join Op Bots");
            joined = true;
            Show(new[] { Name + (ops ? " ChannelOperator" : "") }.Concat(shown).ToArray());
            return this;
        }

        /// <summary>Shows users in the channel, then waits past the second in which the bot
        /// ignores (or with automod bans) a user who talks right after being seen.</summary>
        public void Show(params string[] users)
        {
            Send(new[] { "CHANNEL 0 Op Bots" }.Concat(users.Select(u => "SHOW " + u)).ToArray());
            WaitOut("USER: " + users.Last().Split(' ')[0] + " ");
            Thread.Sleep(1100);
        }

        public void Send(params string[] lines) => Conn.Send(lines);

        /// <summary>Sends chat lines from one user.</summary>
        public void Talk(string user, params string[] texts) => Send(texts.Select(t => "TALK " + user + " None " + t).ToArray());

        /// <summary>The next line the bot sends. The bot's 1 ms queue timer can run several ticks at once
        /// while its first send is still being compiled, sending "/join" more than once; repeats are skipped.</summary>
        public string Next(int ms = 20000)
        {
            var l = Conn.Next(ms);
            while (joined && l == "CHAT /join Op Bots") l = Conn.Next(ms);
            return l;
        }

        /// <summary>The next lines the bot sends are exactly these.</summary>
        public void Expect(params string[] lines)
        {
            foreach (var l in lines) Assert.Equal(l, Next());
        }

        public void Type(params string[] lines) { foreach (var l in lines) proc.StandardInput.WriteLine(l); }

        /// <summary>Waits for a console line holding the text and returns it.</summary>
        public string WaitOut(string text, int ms = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (output.TryTake(out var l, Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds)))
                if (l.Contains(text)) return l;
            throw new Xunit.Sdk.XunitException("no console line with: " + text);
        }

        public void Dispose()
        {
            try { if (!proc.HasExited) proc.Kill(); } catch (InvalidOperationException) { }
            proc.WaitForExit(5000);
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
