/*
 * Hosts a BotWindow on a background STA thread inside the test process, signed into a
 * BotServerProcess, and drives it by passing JSON request lines to a non-public Page method on its
 * CoreWebView2 and scanning captured Console output for the reply with the same id. Environment
 * variables point the window at the server and at a temporary home, and Console.Out is swapped for
 * a synchronized StringWriter before the window starts, so its lines are captured from the first.
 * Run can schedule an answer callback that waits for another visible form and clicks through it,
 * so DialogTests can exercise the file, save and folder dialogs. The test class shares one window
 * as a class fixture, in a collection with parallelization disabled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BotClient.Tests {
    /// <summary>
    /// BotWindow in this process, signed into the stand-in server, so a test can answer its file
    /// and folder dialogs and read its state; the page's side of the WebView2 stand-in is played
    /// as lines handed to it on the window's thread, as if typed, and on Console.Out, as Bot.exe
    /// plays it on standard input and output.
    /// </summary>
    public sealed class InProcessWindow : IDisposable {
        /// <summary>
        /// Request id counter; Interlocked.Increment in Run gives each call its own id, starting at
        /// 1, so a reply can be matched to it.
        /// </summary>
        private int calls;
        /// <summary>
        /// Started by the field initializer before the constructor body runs, so Start can already
        /// read its Endpoint and Certificate.
        /// </summary>
        public readonly BotServerProcess Server = new BotServerProcess();
        public readonly string Home = SessionTests.NewHome();
        /// <summary>
        /// Collects everything the window writes to Console; it is read only through Text, under
        /// the lock on writer.
        /// </summary>
        private readonly StringWriter output = new StringWriter();
        /// <summary>
        /// The Console.Out in place before the swap, put back in Dispose.
        /// </summary>
        private readonly TextWriter console = Console.Out;
        private TextWriter writer;
        /// <summary>
        /// Assigned on the window's own thread; the other threads use it only after Start has seen
        /// the navigation line.
        /// </summary>
        internal BotWindow Window;

        public InProcessWindow() {
            // If Start throws, no fixture object exists to be disposed, so the server process is
            // killed here before the exception goes on.
            try { Start(); } catch { Server.Dispose(); throw; }
        }
        private void Start() {
            // Set process-wide before BotWindow is built, so the window reads the server address,
            // the certificate pin and folders under Home for its data, config and codex files.
            foreach (var pair in new[] { new[] { "ONYX_ENDPOINT", Server.Endpoint }, new[] { "ONYX_CERTIFICATE_SHA256", Server.Certificate },
                new[] { "XDG_DATA_HOME", Path.Combine(Home, "data") }, new[] { "XDG_CONFIG_HOME", Path.Combine(Home, "config") }, new[] { "CODEX_HOME", Path.Combine(Home, "codex") } })
                Environment.SetEnvironmentVariable(pair[0], pair[1]);
            // Fails early if Api holds an endpoint other than the one just set.
            Assert.Equal(Server.Endpoint, Endpoint());
            // The file dialogs open in the desktop folder and fail where it is missing.
            Directory.CreateDirectory(Path.Combine(Home, "config"));
            // Directory.CreateDirectory returns the DirectoryInfo, so the desktop folder is made
            // and its full path written into the file in one step.
            System.IO.File.WriteAllText(Path.Combine(Home, "config", "user-dirs.dirs"),
                "XDG_DESKTOP_DIR=\"" + Directory.CreateDirectory(Path.Combine(Home, "desktop")).FullName + "\"\n");
            // Swapped before the window thread starts, so the navigation line and every later
            // reply land in output.
            Console.SetOut(writer = TextWriter.Synchronized(output));
            // IsBackground keeps a message loop that is still running from holding the test host
            // open.
            var thread = new Thread(() => { Window = new BotWindow(); Application.Run(Window); }) { IsBackground = true };
            // WinForms dialogs and the clipboard need an STA thread, and the apartment can only be
            // set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Waits up to 30 seconds for the page to report navigation before any request is
            // typed.
            Assert.True(SpinWait.SpinUntil(() => Text.Contains("navigated "), 30000));
            // Signs in through the same action path the tests use; a null result fails the
            // fixture.
            Assert.NotNull(Run("login", new JObject { ["username"] = "owner", ["password"] = "onyx" })["result"]);
        }
        /// <summary>Read in a method of its own: Mono sets Api's fields up when it compiles a method that reads them.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string Endpoint() { return Api.Endpoint; }
        /// <summary>
        /// A snapshot of all output so far, taken under the same lock as writes through the
        /// synchronized writer.
        /// </summary>
        public string Text { get { lock (writer) return output.ToString(); } }

        /// <summary>Sends an action as the page does and returns the reply; answer handles the dialog it opens.</summary>
        public JObject Run(string action, JObject data = null, Action<Form> answer = null) {
            // The timer is made on the window's thread, so its ticks come through that thread's
            // message loop, which keeps running while a modal dialog is open.
            if (answer != null) Window.BeginInvoke(new Action(() => {
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) => {
                    // Until a visible form other than the window appears, each 200 ms tick returns
                    // without doing anything.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form != Window && form.Visible);
                    if (dialog == null) return;
                    // Disposed before answer runs, so no later tick can answer the dialog a second
                    // time.
                    timer.Dispose();
                    answer(dialog);
                };
                timer.Start();
            }));
            int id = Interlocked.Increment(ref calls); string reply = null;
            // Written without indentation so the request is one line.
            Type(new JObject { ["id"] = id, ["action"] = action, ["data"] = data ?? new JObject() }.ToString(Newtonsoft.Json.Formatting.None));
            // A dialog left unanswered fails the test rather than holding it.
            Assert.True(SpinWait.SpinUntil(() => (reply = Text.Split('\n').FirstOrDefault(line => line.StartsWith("{\"id\":" + id + ","))) != null, 60000), action);
            return JObject.Parse(reply);
        }
        /// <summary>Hands the WebView2 stand-in a line as if typed on its standard input.</summary>
        private void Type(string line) {
            // Single throws unless the window holds exactly one WebView2 control.
            var core = Window.Controls.OfType<Microsoft.Web.WebView2.WinForms.WebView2>().Single().CoreWebView2;
            // Page is a non-public instance method reached by reflection; BeginInvoke runs it on
            // the window's thread, so Type returns before the line is handled.
            var page = core.GetType().GetMethod("Page", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Window.BeginInvoke(new Action(() => page.Invoke(core, new object[] { line })));
        }
        /// <summary>Types text into a file dialog's name box, if given, and presses button.</summary>
        public static Action<Form> Choose(string text, string button) {
            return dialog => {
                // The file name box stands on the row of its label.
                Label name = All(dialog).OfType<Label>().FirstOrDefault(label => label.Text == "File name:");
                if (text != null) All(dialog).OfType<ComboBox>().First(box => box.Top == name.Top).Text = text;
                // Clicks the first button, at any depth, whose caption equals button.
                All(dialog).OfType<Button>().First(item => item.Text == button).PerformClick();
            };
        }
        private static IEnumerable<Control> All(Control control) {
            // Depth-first: each child comes before its own descendants.
            return control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(All(child)));
        }
        /// <summary>Stores a file on the server through a session of its own, as another device would.</summary>
        public void Upload(string name, byte[] data) {
            // A second Api with its own token, separate from the window's session.
            var side = new Api();
            side.Token = (string)side.Call("POST", "/v1/auth/login", new JObject { ["username"] = "owner", ["password"] = "onyx" }).Result["access_token"];
            // Sends the whole file as one base64 request at offset 0 under a fresh upload id; Wait
            // blocks until the server has answered.
            side.Call("POST", "/v1/bots/b1/files/upload", new JObject { ["upload_id"] = Guid.NewGuid().ToString("N"), ["name"] = name, ["size"] = data.Length, ["offset"] = 0, ["data"] = Convert.ToBase64String(data) }).Wait();
        }
        /// <summary>Runs change on another thread once Output shows text.</summary>
        public Task When(string text, Action change) {
            // If the text never shows within 60 seconds, change is skipped and the task still ends
            // without error.
            return Task.Run(() => { if (SpinWait.SpinUntil(() => Text.Contains(text), 60000)) change(); });
        }
        public void Dispose() {
            // Close has to run on the window's thread, so it is posted there rather than called.
            Window.BeginInvoke(new Action(Window.Close));
            Console.SetOut(console);
            Server.Dispose();
            // An IOException while deleting the home is ignored so Dispose still returns.
            try { Directory.Delete(Home, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("window in this process", DisableParallelization = true)]
    public class InProcessCollection { }

    [Collection("window in this process")]
    public class DialogTests : IClassFixture<InProcessWindow> {
        private readonly InProcessWindow bot;
        private readonly string folder;
        /// <summary>
        /// Each test gets its own files-&lt;guid&gt; folder in the shared home, so a test that
        /// lists its folder sees only the files it made.
        /// </summary>
        public DialogTests(InProcessWindow bot) { this.bot = bot; folder = Directory.CreateDirectory(Path.Combine(bot.Home, "files-" + Guid.NewGuid().ToString("N"))).FullName; }
        private string File(string name, int size) {
            string path = Path.Combine(folder, name);
            // The generator is seeded with the size, so a given size always yields the same bytes.
            var data = new byte[size]; new Random(size).NextBytes(data);
            System.IO.File.WriteAllBytes(path, data);
            return path;
        }
        private static JObject Bot(string id = "b1", string path = null, string name = null) {
            // Null path or name goes into the request as a JSON null.
            return new JObject { ["bot_id"] = id, ["path"] = path, ["name"] = name };
        }

        [Fact]
        public void FileUploadSendsChosenFilesInChunksWithinItsLimits() {
            string a = File("a.bin", 70000), empty = File("empty.txt", 0);
            // Several quoted paths in the name box choose several files at once.
            JArray files = (JArray)bot.Run("file-upload", Bot(), InProcessWindow.Choose("\"" + a + "\" \"" + empty + "\"", "Open"))["result"]["files"];
            Assert.Equal(new[] { "uploads/a.bin", "uploads/empty.txt" }, files.Select(file => (string)file["path"]));
            Assert.Equal(70000, (int)files[0]["size"]);
            // The expected steps fit 32768-byte chunks with the percentage rounded down:
            // 32768/70000 ≈ 46.8 gives 46, 65536/70000 ≈ 93.6 gives 93, and the empty file reports
            // 100 at once.
            foreach (string step in new[] { "a.bin · 46%", "a.bin · 93%", "a.bin · 100%", "empty.txt · 100%" })
                Assert.Contains("{\"event\":\"file-progress\",\"text\":\"Uploading " + step + "\"}", bot.Text);
            bot.Run("file-upload", Bot("__notes__"), InProcessWindow.Choose(a, "Open"));
            // The special bot id sends the upload to the notes endpoint, as the server log shows.
            Assert.NotNull(bot.Server.Expect("POST /v1/notes/files/upload 200"));
            // Cancelling is not an error: the result is an empty file list.
            Assert.Empty((JArray)bot.Run("file-upload", Bot(), InProcessWindow.Choose(null, "Cancel"))["result"]["files"]);

            // These failures keep their messages in the window: the page gets the generic error.
            Assert.Equal(SessionTests.Generic, (string)bot.Run("file-upload", Bot("a/b"))["error"]);
            // Seven one-byte files, each name quoted, picked together.
            string seven = string.Join(" ", Enumerable.Range(0, 7).Select(i => "\"" + File(i + ".txt", 1) + "\""));
            Assert.Equal(SessionTests.Generic, (string)bot.Run("file-upload", Bot(), InProcessWindow.Choose(seven, "Open"))["error"]);
            string large = Path.Combine(folder, "large.bin");
            // SetLength gives a file one byte over 25 MiB without writing its contents.
            using (var stream = System.IO.File.Create(large)) stream.SetLength(25 * 1024 * 1024 + 1);
            Assert.Equal(SessionTests.Generic, (string)bot.Run("file-upload", Bot(), InProcessWindow.Choose(large, "Open"))["error"]);

            string shrinking = File("shrinking.bin", 2000000);
            // Runs the truncate command to cut the file to 40000 bytes as soon as its first
            // progress line appears, so the file shrinks while it is being read.
            Task cut = bot.When("Uploading shrinking.bin · ", () => Process.Start("truncate", "-s 40000 \"" + shrinking + "\"").WaitForExit());
            Assert.Equal(SessionTests.Generic, (string)bot.Run("file-upload", Bot(), InProcessWindow.Choose(shrinking, "Open"))["error"]);
            // Waited on so the truncate process has ended before the test leaves.
            cut.Wait();
        }

        [Fact]
        public void FileSaveWritesTheWholeFileOrNothing() {
            // Seeded generator, so the uploaded bytes are the same on every run.
            var data = new byte[70000]; new Random(1).NextBytes(data);
            bot.Upload("s.bin", data);
            string target = Path.Combine(folder, "saved.bin");
            Assert.True((bool)bot.Run("file-save", Bot("b1", "uploads/s.bin", "s.bin"), InProcessWindow.Choose(target, "Save"))["result"]["saved"]);
            Assert.Equal(data, System.IO.File.ReadAllBytes(target));
            Assert.Contains("{\"event\":\"file-progress\",\"text\":\"Saving s.bin · 100%\"}", bot.Text);
            // A cancelled save answers saved false rather than an error.
            Assert.False((bool)bot.Run("file-save", Bot("b1", "uploads/s.bin", "s.bin"), InProcessWindow.Choose(null, "Cancel"))["result"]["saved"]);
            // A blank path is refused before any dialog opens, as no answer is given.
            Assert.Equal(SessionTests.Generic, (string)bot.Run("file-save", Bot("b1", " ", "x"))["error"]);

            string other = Path.Combine(folder, "other.bin");
            JObject missing = bot.Run("file-save", Bot("b1", "uploads/none.bin", "none.bin"), InProcessWindow.Choose(other, "Save"));
            // The server's own 404 reaches the page with its message and status, unlike the
            // generic error of the other failures.
            Assert.Equal("File not found.", (string)missing["error"]);
            Assert.Equal(404, (int)missing["status"]);
            var big = new byte[2000000]; new Random(2).NextBytes(big);
            bot.Upload("big.bin", big);
            // Reversed and uploaded under the same name while the save is running, so the content
            // changes under the download.
            Array.Reverse(big);
            Task change = bot.When("Saving big.bin · ", () => bot.Upload("big.bin", big));
            Assert.Equal(SessionTests.Generic, (string)bot.Run("file-save", Bot("b1", "uploads/big.bin", "big.bin"), InProcessWindow.Choose(other, "Save"))["error"]);
            change.Wait();
            // Nothing is left behind when the download fails: no target and no temporary file.
            Assert.Equal(new[] { "saved.bin" }, Directory.GetFiles(folder).Select(Path.GetFileName));
        }

        [Fact]
        public void LocalFolderAsksForAFolderOnlyOnceLocalExecutionIsOn() {
            // The path under XDG_DATA_HOME where Codex is looked for; the codex.exe from the stubs
            // folder is copied there.
            string codex = Path.Combine(bot.Home, "data", "Programs", "OpenAI", "Codex", "bin", "codex.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(codex));
            System.IO.File.Copy(Path.Combine(BotServerProcess.Root, "stubs", "codex", "codex.exe"), codex, true);
            bot.Run("local-login");
            // local-refresh is called again until it reports ready, for up to 20 seconds.
            Assert.True(SpinWait.SpinUntil(() => (bool)bot.Run("local-refresh")["result"]["ready"], 20000));
            Assert.True((bool)bot.Run("local-enable")["result"]["enabled"]);
            // Pressing OK without choosing a folder gets this error rather than a result.
            Assert.Equal("Choose a project folder on a local Windows drive.", (string)bot.Run("local-folder", null, InProcessWindow.Choose(null, "OK"))["error"]);
            Assert.True((bool)bot.Run("local-folder", null, InProcessWindow.Choose(null, "Cancel"))["result"]["cancelled"]);
            // Switched off again so the shared window starts other tests with local execution
            // disabled.
            Assert.False((bool)bot.Run("local-disable")["result"]["enabled"]);
        }

        [Fact]
        public void ClipboardTakesTheTextAndIgnoresEmptyText() {
            bot.Run("clipboard", new JObject { ["text"] = "copied" });
            // Empty text leaves the clipboard as it was.
            bot.Run("clipboard", new JObject { ["text"] = "" });
            // The clipboard is read on the window's STA thread.
            Assert.Equal("copied", (string)bot.Window.Invoke(new Func<string>(Clipboard.GetText)));
        }

        [Fact]
        public void ThemeSetsTheWindowBackground() {
            bot.Run("window-theme", new JObject { ["theme"] = "light" });
            // Colors are compared as ARGB values, since two Color structs with the same ARGB value
            // can still differ in Equals.
            Assert.Equal(Color.White.ToArgb(), ((Color)bot.Window.Invoke(new Func<Color>(() => bot.Window.BackColor))).ToArgb());
            bot.Run("window-theme", new JObject { ["theme"] = "dark" });
            Assert.Equal(Color.FromArgb(12, 12, 13).ToArgb(), ((Color)bot.Window.Invoke(new Func<Color>(() => bot.Window.BackColor))).ToArgb());
        }
    }
}
