/*
 * Drives the bot's WinForms windows inside the test process and bot.exe as a separate mono
 * process, checking console answers, settings, tray hiding, image search and self-update. Each
 * test gets a fresh temp folder as its current directory, holding the data files and Settings.ini.
 * It also gets a python page server on a free loopback port, serving pages the test writes into
 * www, and shell scripts on PATH that log the name and arguments they were started with. Tests
 * read the main window's private controls and call its handlers through reflection, while X finds
 * and presses the separate process's windows. Tests run one at a time because they share the
 * process-wide PATH, current directory and open forms.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using bot;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Assistant.Tests
{
    /// <summary>
    /// Runs the assistant in a fresh folder with its data files, a page server (python3 -m
    /// http.server) and programs on PATH that note what they were asked to open.
    /// </summary>
    public class AssistantTests : IDisposable
    {
        /// <summary>
        /// Takes in private and static members too, since the tests read the form's controls and
        /// call its event handlers directly.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// The test output folder, holding the data files, bot.exe and libkernel32.so to copy;
        /// Dispose makes it the current directory again.
        /// </summary>
        static readonly string Out = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Each name becomes a logging script in bin; the programs-window test expects every name
        /// but the first two, which the console link and the search start.
        /// </summary>
        static readonly string[] Started = { "chrome", "chrome.exe", "notepad.exe", "explorer.exe", "mspaint.exe", "winword.exe", "excel.exe",
            "powerpnt.exe", "cmd.exe", "control.exe", "taskmgr.exe", "resmon.exe", "appwiz.cpl", "msinfo32.exe" };
        /// <summary>
        /// Unique for each test instance, so no run sees files left by another.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "bot-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// path keeps PATH as it was, for Dispose to restore.
        /// </summary>
        readonly string www, log, path = Environment.GetEnvironmentVariable("PATH");
        readonly int port;
        readonly Process server;
        readonly List<Process> bots = new List<Process>();
        /// <summary>
        /// Set only by tests that call Jwm.
        /// </summary>
        Process wm;
        /// <summary>
        /// Kept so Dispose can close the window a test opened.
        /// </summary>
        Main main;

        public AssistantTests()
        {
            www = Dir("www");
            log = Path.Combine(dir, "started.log");
            Dir("data");
            foreach (var f in new[] { "Translater.txt", "Csharplanguagebasiccourse.pdf" })
                File.Copy(Path.Combine(Out, f), Path.Combine(dir, f));
            foreach (var p in Started)
                File.WriteAllText(Path.Combine(Dir("bin"), p), "#!/bin/sh\necho \"$(basename \"$0\") $*\" >> " + log + "\n");
            // The scripts must be executable before the bot can start them through PATH.
            Process.Start("chmod", "+x " + string.Join(" ", Started.Select(p => dir + "/bin/" + p))).WaitForExit();
            // bin goes first so its scripts are found before any real program of the same name.
            Environment.SetEnvironmentVariable("PATH", dir + "/bin:" + path);
            // Relative paths such as data\Settings.ini and botnew.exe in the tests resolve against
            // this folder.
            Environment.CurrentDirectory = dir;
            // Binding to port 0 lets the system pick a free port, which is then released for the
            // page server to take.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            server = Process.Start(new ProcessStartInfo("python3", $"-m http.server {port} --bind 127.0.0.1 --directory {www}")
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // Blocks until the server accepts connections, so the first page request doesn't fail
            // as if there were no connection.
            Until(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } });
            // Writes the default settings; tests call Ini again to change single keys.
            Ini();
        }

        public void Dispose()
        {
            // ToList copies the open forms first, because disposing a form removes it from the
            // collection being walked.
            foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            main?.Dispose();
            Application.DoEvents(); // lets the closed windows go from the display
            // Kills only the copies of bot.exe still running.
            foreach (var p in bots.Where(p => !p.HasExited))
                p.Kill();
            wm?.Kill();
            if (!server.HasExited)
                server.Kill();
            Environment.SetEnvironmentVariable("PATH", path);
            // The folder must stop being the current directory before it is deleted, and the next
            // test expects to start from the output folder.
            Environment.CurrentDirectory = Out;
            Directory.Delete(dir, true);
        }

        /// <summary>Starts a window manager with a tray (Debian's jwm) on the display: bare Xvfb minimises nothing.</summary>
        void Jwm()
        {
            wm = Process.Start(new ProcessStartInfo("jwm") { UseShellExecute = false });
            // Returns only once a tray owns its selection, so a notify icon shown next has
            // somewhere to go.
            X.Tray();
        }

        string Dir(string name) => Directory.CreateDirectory(Path.Combine(dir, name)).FullName;

        /// <summary>
        /// Rewrites data\Settings.ini with the names Ann and Robo and points every web address at
        /// the local server. The exception is ping, by default a .invalid host that never resolves,
        /// so the update check finds no connection; search sets the searchtool key.
        /// </summary>
        void Ini(string search = "www.google.ru", string ping = "nohost.invalid")
        {
            string url = "http://127.0.0.1:" + port + "/";
            File.WriteAllText(Path.Combine(dir, "data", "Settings.ini"), "[Main]\r\nname=Ann\r\nbotname=Robo\r\nsearchtool=" + search +
                "\r\n[Web]\r\ncourse=" + url + "course.html\r\nweather=" + url + "weather.html\r\nping=" + ping +
                "\r\nversion=" + url + "version.txt\r\nupdate=" + url + "bot.exe\r\n");
        }

        /// <summary>
        /// Polls done every 100 ms on the calling thread and fails the test with "timed out" once
        /// ms milliseconds have passed.
        /// </summary>
        static void Until(Func<bool> done, int ms = 20000)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < ms, "timed out");
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Reads a field of the object's own type by name, private ones included.
        /// </summary>
        static object Get(object o, string name) => o.GetType().GetField(name, Any).GetValue(o);
        /// <summary>
        /// Calls a method by name, private ones included, with args as its parameters; event
        /// handlers get their sender and event args this way.
        /// </summary>
        static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);

        Main Open()
        {
            main = new Main();
            // Show returns at once, so the test keeps running while the window is open.
            main.Show(); // runs Main_Load
            return main;
        }

        /// <summary>
        /// The whole console text, greeting included, which is why most checks look only at its
        /// end.
        /// </summary>
        string Console => ((RichTextBox)Get(main, "ConsoleBox")).Text;

        string Say(string command)
        {
            ((TextBox)Get(main, "ConsoleInput")).Text = command;
            // Runs the method the bot uses for an entered command; the answer is in ConsoleBox
            // when the call returns.
            Call(main, "ActionMethod", "ignored");
            return Console;
        }

        string Log()
        {
            // A script's line ends with a newline, so waiting for it avoids reading a half-written
            // line.
            Until(() => File.Exists(log) && File.ReadAllText(log).EndsWith("\n"), 5000);
            return File.ReadAllText(log);
        }

        /// <summary>Runs a job that opens modal windows and hands each one to handle (or closes it).</summary>
        static List<string> Modal(Action run, Action<Form> handle = null)
        {
            // Captions of the modal windows, in the order they appeared.
            var seen = new List<string>();
            var done = new HashSet<Form>();
            // A WinForms timer ticks on this thread, and it still fires while run is blocked in
            // ShowDialog because a modal dialog pumps messages.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // done.Add is false for a form already handled, so each dialog is handed over
                    // once even if it stays open across ticks.
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && done.Add(f)).ToList())
                    {
                        seen.Add(f.Text);
                        if (handle != null) handle(f); else f.Close();
                    }
                };
                timer.Start();
                // Runs synchronously; each dialog it shows is closed, by handle or by the timer,
                // which lets run return.
                run();
            }
            return seen;
        }

        [Fact]
        public void GreetsWithTheNamesFromSettings()
        {
            Open();
            // The greeting lines end in \n while most command answers end in \r\n, so line endings
            // are part of each check.
            Assert.Equal("Hey there, Ann\nIt's your bot called Robo\n", Console);
        }

        [Theory]
        [InlineData("hello", "Hi, Ann. Have a nice day.\n")]
        [InlineData("!NAME", "Your name: Ann\n")]
        [InlineData("!botname", "Your bot is called: Robo\n")]
        [InlineData("!author", "visit my vk page https://profile.example/botauthor\r\n")]
        [InlineData("!sites", "http://www.animalplanet.com\r\nhttp://www.discovery.com\r\n")]
        [InlineData("!random 7", "[ERROR]Number has to be from 1 to 6.\r\n")]
        [InlineData("!random 0", "[ERROR]Number has to be from 1 to 6.\r\n")]
        [InlineData("!random", "[ERROR]You didn't match the number. Try again !random [*number]\r\n")]
        [InlineData("!translate cat", "cat - кошка\r\n")]
        [InlineData("!translate zebra", "[ERROR] Your word is incorrect.\r\n")]
        [InlineData("!sharp", "[ERROR] Here's no one program able to open this pdf file.")]
        [InlineData("what", "[ERROR] I don't know that command. Try again\r\n")]
        public void ConsoleCommandsAnswer(string command, string answer)
        {
            Open();
            // EndsWith skips the greeting that Open already wrote to the console.
            Assert.EndsWith(answer, Say(command));
        }

        [Fact]
        public void ClearAndTimeCommands()
        {
            Open();
            // !clear empties the console, greeting included.
            Assert.Equal("", Say("!clear"));
            // Only the first 8 characters of the current date and time are compared, so the
            // seconds passing between the two calls don't matter.
            Assert.StartsWith("Current time: " + DateTime.Now.ToString().Substring(0, 8), Say("!time"));
        }

        [Fact]
        public void TimeCommandTellsTheAfternoonUnderAnAmPmCulture()
        {
            var culture = CultureInfo.CurrentCulture;
            string tz = Environment.GetEnvironmentVariable("TZ");
            // At 09:xx UTC, for example, (48 - 9) % 24 - 10 = 5, and UTC+5 is 14:xx; at 00:xx it
            // gives -10, which is 14:xx of the day before.
            int offset = (48 - DateTime.UtcNow.Hour) % 24 - 10; // the UTC offset (-10 to +13) where it is now 2 PM
            // Etc/GMT names carry the reverse sign, so UTC+5 is Etc/GMT-5; the format always
            // writes the sign.
            Environment.SetEnvironmentVariable("TZ", "Etc/GMT" + (-offset).ToString("+0;-0"));
            // Drops the cached local zone so TimeZoneInfo.Local reads the new TZ.
            TimeZoneInfo.ClearCachedData();
            // An AM/PM culture, under which the answer must name the afternoon.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            try
            {
                Open();
                Assert.EndsWith("Afternoon\r\n", Say("!time"));
            }
            finally
            {
                // Restored even when the check fails, since later tests run in the same process.
                CultureInfo.CurrentCulture = culture;
                Environment.SetEnvironmentVariable("TZ", tz);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Theory]
        [InlineData(1)]
        [InlineData(6)]
        public void RandomRollsOneToSixAgainstTheNumber(int number)
        {
            Open();
            var lines = Say("!random " + number).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("Your number is " + number, lines[2]);
            // The rolled number is the last word of the fourth line.
            int lucky = int.Parse(lines[3].Substring(lines[3].LastIndexOf(' ') + 1));
            Assert.InRange(lucky, 1, 6);
            // The roll is random, so the expected line follows from whether it hit the chosen
            // number.
            Assert.StartsWith(lucky == number ? "You're so lucky today." : "Your number is not lucky.", lines[3]);
        }

        [Fact]
        public void CourseAndWeatherAreReadFromTheirPages()
        {
            // The bot takes the value from this span on the course page.
            File.WriteAllText(Path.Combine(www, "course.html"), "<p><span class=\"inline-stocks__value_inner\">74,25</span></p>");
            File.WriteAllText(Path.Combine(www, "weather.html"), "<a aria-label=\"+5 В°C\">");
            Open();
            Assert.EndsWith("Current Dollar Course: 74,25 руб.\r\n", Say("!course"));
            Assert.EndsWith("Current Weather in Voronezh: +5 °C.\r\n", Say("!weather"));
            // With the server gone the next request fails, which the bot reports as no connection.
            server.Kill();
            server.WaitForExit();
            Assert.EndsWith("You have no internet connection. Try again later.\r\n", Say("!course"));
        }

        /// <summary>
        /// The query sits between spaces and is escaped, so each space becomes %20 and the plus
        /// %2B.
        /// </summary>
        [Theory]
        [InlineData("www.google.ru", "chrome.exe https://www.google.ru/search?q=%20cat%20%2Bfood%20\n")]
        [InlineData("www.yandex.ru", "chrome.exe https://yandex.ru/search/?text=%20cat%20%2Bfood%20\n")]
        public void SearchOpensTheSearchSiteFromSettings(string site, string started)
        {
            Open();
            // Written after Open, so the search site is read when the command runs, not when the
            // window loads.
            Ini(search: site);
            Say("!search cat +food");
            Assert.Equal(started, Log());
        }

        [Fact]
        public void SearchWithAnotherSiteOpensNothing()
        {
            Open();
            Ini(search: "www.bing.com");
            Say("!search cat");
            // There is no line to wait for, so the test waits a second before checking that
            // nothing started.
            Thread.Sleep(1000);
            Assert.False(File.Exists(log));
        }

        [Fact]
        public void ConsoleLinkOpensInChrome()
        {
            Open();
            // Calls the handler directly with the link text the console would pass; it starts
            // chrome without .exe.
            Call(main, "ConsoleBox_LinkClicked", null, new LinkClickedEventArgs("http://www.discovery.com"));
            Assert.Equal("chrome http://www.discovery.com\n", Log());
        }

        [Fact]
        public void ProgramsWindowStartsEachProgram()
        {
            Open();
            Say("!programs");
            var programs = Application.OpenForms.OfType<Programs>().Single();
            var links = programs.Controls.OfType<LinkLabel>().OrderBy(l => l.TabIndex).ToList();
            foreach (var link in links)
                Call(programs, programs.GetType().GetMethods(Any).Single(m => m.Name.StartsWith(link.Name + "_LinkClicked")).Name, link, null);
            // Waits for one log line per link; the scripts run side by side, so line order is not
            // kept and both lists are sorted before comparing.
            Until(() => File.Exists(log) && File.ReadAllLines(log).Length == links.Count, 5000);
            Assert.Equal(Started.Skip(2).OrderBy(p => p), File.ReadAllLines(log).Select(l => l.Trim()).OrderBy(p => p));
        }

        [Fact]
        public void SettingsDialogSavesTheNamesForTheMainWindow()
        {
            Open();
            // The dialog is modal, so its fields are checked and filled and Save is pressed from
            // Modal's timer.
            var shown = Modal(() => Call(main, "SettingsButton_Click", null, EventArgs.Empty), f =>
            {
                var boxes = f.Controls.OfType<TextBox>().OrderBy(b => b.TabIndex).ToList();
                Assert.Equal(new[] { "Ann", "Robo" }, boxes.Select(b => b.Text));
                boxes[0].Text = "Bob";
                boxes[1].Text = "Max";
                f.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            });
            // The Settings dialog was the only modal window.
            Assert.Equal(new[] { "Settings" }, shown);
            Assert.EndsWith("Hi, Bob. Have a nice day.\n", Say("hello"));
            Assert.EndsWith("Your bot is called: Max\n", Say("!botname"));
            // Reads the file back to check that Save wrote both names and kept searchtool.
            var ini = new INIManager(@"data\Settings.ini");
            Assert.Equal(new[] { "Bob", "Max", "www.google.ru" }, new[] { "name", "botname", "searchtool" }.Select(k => ini.GetPrivateString("Main", k)));
        }

        [Fact]
        public void CommandsButtonListsTheCommands()
        {
            Open();
            Call(main, "CommandsButton_Click", null, EventArgs.Empty);
            var text = Application.OpenForms.OfType<Commands>().Single().Controls[0].Text.Split('\n');
            // Only the first word of each line, the command itself, is compared.
            Assert.Equal(new[] { "!clear", "hello", "!name", "!botname", "!time", "!course", "!search", "!weather", "!author", "!sites",
                "!random", "!sharp", "!programs", "!translate" }, text.Select(l => l.Split(' ')[0]));
        }

        [Fact]
        public void MinimisingHidesTheWindowInTheTrayAndADoubleClickBringsItBack()
        {
            Jwm();
            Open();
            // Minimising hides the window to the tray; the loops below pump messages so the form's
            // handlers run while waiting.
            main.WindowState = FormWindowState.Minimized;
            Until(() => { Application.DoEvents(); return !main.Visible; });
            // Waits for a window titled with the hint the bot shows on hiding.
            Until(() => { Application.DoEvents(); return X.Find("This application was hidden. To reset it just double click on its icon on task panel") != IntPtr.Zero; });
            // Checks the X map state as well as the form's Visible flag.
            Assert.False(X.Viewable(main.Handle));
            Assert.Equal("Robo", ((NotifyIcon)Get(main, "notifyIcon1")).Text);
            // Calls the tray icon's double-click handler directly rather than clicking the tray.
            Call(main, "notifyIcon1_DoubleClick", null, EventArgs.Empty);
            Until(() => { Application.DoEvents(); return X.Viewable(main.Handle) && main.WindowState == FormWindowState.Normal; });
        }

        [Theory]
        [InlineData("nohost.invalid", "0.0", "Error")]
        [InlineData("localhost", "0.0", "PolBot")]
        [InlineData("localhost", null, "Update Error!")]
        public void UpdateCheckReports(string ping, string version, string caption)
        {
            Ini(ping: ping);
            if (version != null)
                File.WriteAllText(Path.Combine(www, "version.txt"), version);
            // CheckForUpdate runs on this thread and shows one message box whose caption gives the
            // outcome: an unresolvable ping host gives Error, version 0.0 gives PolBot, and no
            // version file gives Update Error!.
            Assert.Equal(new[] { caption }, Modal(StartForm.CheckForUpdate));
        }

        [Fact]
        public void ImageSearchTellsAMatchAtTheCornerFromNoMatch()
        {
            var src = new Bitmap(4, 4);
            // Gives all 16 pixels distinct red values, 10 to 160, so each 2×2 crop occurs once and
            // its place is known.
            for (int i = 0; i < 16; i++)
                src.SetPixel(i % 4, i / 4, Color.FromArgb(10 + i * 10, 0, 0));
            var contains = typeof(Main).Assembly.GetType("bot.BitmapExtension").GetMethod("Contains");
            Func<Bitmap, object> find = part => contains.Invoke(null, new object[] { src, part });
            // Cropped at x 1, y 2, so that is where it must be found; the next crop checks that a
            // match at the corner 0,0 is also found.
            Assert.Equal(new Point(1, 2), find(src.Clone(new Rectangle(1, 2, 2, 2), src.PixelFormat)));
            Assert.Equal(new Point(0, 0), find(src.Clone(new Rectangle(0, 0, 2, 2), src.PixelFormat)));
            // A blank bitmap's pixels match none in src, so a missing match must not come back as
            // 0,0; the 4×4 case tries a part as large as the source.
            Assert.NotEqual(new Point(0, 0), find(new Bitmap(2, 2)));
            Assert.NotEqual(new Point(0, 0), find(new Bitmap(4, 4)));
        }

        // The jobs below run bot.exe itself, under the test's X display, and press its buttons.

        /// <summary>Starts a copy of bot.exe; with a version, as a build of that version (its product version "1.0.0" or "1.0.0+commit" made so).</summary>
        Process Bot(string version = null)
        {
            foreach (var f in new[] { "bot.exe", "libkernel32.so" }) // no bot.exe.config: the program runs without it
                File.Copy(Path.Combine(Out, f), Path.Combine(dir, f), true);
            // Latin-1 maps each byte to one char and back, so the binary survives the trip through
            // a string.
            var latin1 = Encoding.GetEncoding(28591);
            if (version != null)
                File.WriteAllBytes("bot.exe", latin1.GetBytes(Regex.Replace(latin1.GetString(File.ReadAllBytes("bot.exe")), @"1\.0\.0(?=[+\0])", version)));
            // Working in dir, the copy reads this test's Settings.ini and so uses its page server.
            var start = new ProcessStartInfo("mono", "bot.exe") { UseShellExecute = false, WorkingDirectory = dir };
            start.EnvironmentVariables["LD_LIBRARY_PATH"] = dir; // as the README starts it
            var bot = Process.Start(start);
            bots.Add(bot);
            return bot;
        }

        [Fact]
        public void StartsWithStartFormWhoseNextShowsTheMainWindowAndClosingItEnds()
        {
            var bot = Bot();
            X.Close(X.Wait("Error")); // no connection for the update check
            // Next is pressed only once the error box has gone.
            X.Gone("Error");
            X.Click(X.Wait("Next"));
            X.Close(X.Wait("Bot"));
            Assert.True(bot.WaitForExit(20000));
        }

        [Fact]
        public void ExitButtonEndsAlsoWithItsIconInATray()
        {
            Jwm();
            var bot = Bot();
            X.Close(X.Wait("Error"));
            X.Gone("Error");
            X.Click(X.Wait("Next"));
            X.Click(X.Wait("Exit"));
            Assert.True(bot.WaitForExit(20000));
            // 0 shows the bot ended by itself rather than being killed.
            Assert.Equal(0, bot.ExitCode);
        }

        [Fact]
        public void NewerVersionIsDownloadedInPlaceOfTheOldAndStartedAndCleansUpAndRuns()
        {
            // A reachable ping host and a higher served version make the bot download the update
            // from the local server.
            Ini(ping: "localhost");
            File.WriteAllText(Path.Combine(www, "version.txt"), "9.9");
            // The served update is this same bot.exe.
            File.Copy(Path.Combine(Out, "bot.exe"), Path.Combine(www, "bot.exe"));
            var bot = Bot();
            var ok = X.Wait("OK"); // "Updating Complete!"
            // While the message waits, bot.exe has become botold.exe and the download botnew.exe.
            Assert.True(File.Exists("botnew.exe") && File.Exists("botold.exe") && !File.Exists("bot.exe"));
            Ini(); // the restarted copy then finds no connection
            X.Click(ok);
            // After OK the first process ends; the files checked below show the copy it started
            // renamed back to bot.exe with both other files gone.
            Assert.True(bot.WaitForExit(20000));
            X.Close(X.Wait("Error")); // shown by botnew.exe after its clean-up
            Assert.True(File.Exists("bot.exe") && !File.Exists("botnew.exe") && !File.Exists("botold.exe"));
            X.Gone("Error");
            X.Click(X.Wait("Next"));
            X.Click(X.Wait("Settings")); // the main window's button: its dialog shows the names the main window read
            X.Wait("Ann");
            X.Wait("Robo");
            X.Click(X.Wait("Cancel"));
            X.Click(X.Wait("Exit"));
            X.Gone("Bot");
        }

        [Fact]
        public void UpdateCheckComparesVersionsByNumber()
        {
            Ini(ping: "localhost");
            // As a string 1.0.10 sorts before 1.0.9, since '1' comes before '9' at the fifth
            // character, so an update follows only if versions are compared by number.
            File.WriteAllText(Path.Combine(www, "version.txt"), "1.0.10\n");
            File.Copy(Path.Combine(Out, "bot.exe"), Path.Combine(www, "bot.exe"));
            // Patched to 1.0.9, the running copy is older than the served 1.0.10.
            Bot("1.0.9");
            X.Wait("OK"); // "Updating Complete!" rather than "Up to date!"
            Assert.True(File.Exists("botnew.exe"));
        }
    }
}
