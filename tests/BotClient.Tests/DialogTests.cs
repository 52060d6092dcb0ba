using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BotClient.Tests {
    /// <summary>
    /// BotWindow in this process, signed into the stand-in server, so a test can answer its file
    /// and folder dialogs; the WebView2 stand-in writes the page's events to Output.
    /// </summary>
    public sealed class InProcessWindow : IDisposable {
        private static readonly MethodInfo dispatch = typeof(BotWindow).GetMethod("Dispatch", BindingFlags.Instance | BindingFlags.NonPublic);
        public readonly BotServerProcess Server = new BotServerProcess();
        public readonly string Home = SessionTests.NewHome();
        private readonly StringWriter output = new StringWriter();
        private readonly TextWriter console = Console.Out;
        private TextWriter writer;
        internal BotWindow Window;

        public InProcessWindow() {
            try { Start(); } catch { Server.Dispose(); throw; }
        }
        private void Start() {
            foreach (var pair in new[] { new[] { "ONYX_ENDPOINT", Server.Endpoint }, new[] { "ONYX_CERTIFICATE_SHA256", Server.Certificate },
                new[] { "XDG_DATA_HOME", Path.Combine(Home, "data") }, new[] { "XDG_CONFIG_HOME", Path.Combine(Home, "config") }, new[] { "CODEX_HOME", Path.Combine(Home, "codex") } })
                Environment.SetEnvironmentVariable(pair[0], pair[1]);
            Assert.Equal(Server.Endpoint, Endpoint());
            // The file dialogs open in the desktop folder and fail where it is missing.
            Directory.CreateDirectory(Path.Combine(Home, "config"));
            System.IO.File.WriteAllText(Path.Combine(Home, "config", "user-dirs.dirs"),
                "XDG_DESKTOP_DIR=\"" + Directory.CreateDirectory(Path.Combine(Home, "desktop")).FullName + "\"\n");
            Console.SetIn(new StringReader(""));
            Console.SetOut(writer = TextWriter.Synchronized(output));
            var thread = new Thread(() => { Window = new BotWindow(); Application.Run(Window); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(SpinWait.SpinUntil(() => Text.Contains("navigated "), 30000));
            Run("login", new JObject { ["username"] = "owner", ["password"] = "onyx" });
        }
        /// <summary>Read in a method of its own: Mono sets Api's fields up when it compiles a method that reads them.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string Endpoint() { return Api.Endpoint; }
        public string Text { get { lock (writer) return output.ToString(); } }

        /// <summary>Runs an action through Dispatch on the window's thread; answer handles the dialog it opens.</summary>
        public JToken Run(string action, JObject data = null, Action<Form> answer = null) {
            Task<JToken> task = null;
            var started = new ManualResetEventSlim();
            Window.BeginInvoke(new Action(() => {
                if (answer != null) {
                    var timer = new System.Windows.Forms.Timer { Interval = 200 };
                    timer.Tick += (s, e) => {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form != Window && form.Visible);
                        if (dialog == null) return;
                        timer.Dispose();
                        answer(dialog);
                    };
                    timer.Start();
                }
                try { task = (Task<JToken>)dispatch.Invoke(Window, new object[] { action, data ?? new JObject() }); }
                finally { started.Set(); }
            }));
            // A dialog left unanswered fails the test rather than holding it.
            if (!started.Wait(60000)) throw new TimeoutException(action);
            try { if (!task.Wait(60000)) throw new TimeoutException(action); }
            catch (AggregateException failure) { throw failure.InnerException; }
            return task.Result;
        }
        /// <summary>Types text into a file dialog's name box, if given, and presses button.</summary>
        public static Action<Form> Choose(string text, string button) {
            return dialog => {
                // The file name box stands on the row of its label.
                Label name = All(dialog).OfType<Label>().FirstOrDefault(label => label.Text == "File name:");
                if (text != null) All(dialog).OfType<ComboBox>().First(box => box.Top == name.Top).Text = text;
                All(dialog).OfType<Button>().First(item => item.Text == button).PerformClick();
            };
        }
        private static IEnumerable<Control> All(Control control) {
            return control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(All(child)));
        }
        /// <summary>Stores a file on the server through a session of its own, as another device would.</summary>
        public void Upload(string name, byte[] data) {
            var side = new Api();
            side.Token = (string)side.Call("POST", "/v1/auth/login", new JObject { ["username"] = "owner", ["password"] = "onyx" }).Result["access_token"];
            side.Call("POST", "/v1/bots/b1/files/upload", new JObject { ["upload_id"] = Guid.NewGuid().ToString("N"), ["name"] = name, ["size"] = data.Length, ["offset"] = 0, ["data"] = Convert.ToBase64String(data) }).Wait();
        }
        /// <summary>Runs change on another thread once Output shows text.</summary>
        public Task When(string text, Action change) {
            return Task.Run(() => { if (SpinWait.SpinUntil(() => Text.Contains(text), 60000)) change(); });
        }
        public void Dispose() {
            Window.BeginInvoke(new Action(Window.Close));
            Console.SetOut(console);
            Server.Dispose();
            try { Directory.Delete(Home, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("window in this process", DisableParallelization = true)]
    public class InProcessCollection { }

    [Collection("window in this process")]
    public class DialogTests : IClassFixture<InProcessWindow> {
        private readonly InProcessWindow bot;
        private readonly string folder;
        public DialogTests(InProcessWindow bot) { this.bot = bot; folder = Directory.CreateDirectory(Path.Combine(bot.Home, "files-" + Guid.NewGuid().ToString("N"))).FullName; }
        private string File(string name, int size) {
            string path = Path.Combine(folder, name);
            var data = new byte[size]; new Random(size).NextBytes(data);
            System.IO.File.WriteAllBytes(path, data);
            return path;
        }
        private static JObject Bot(string id = "b1", string path = null, string name = null) {
            return new JObject { ["bot_id"] = id, ["path"] = path, ["name"] = name };
        }

        [Fact]
        public void FileUploadSendsChosenFilesInChunksWithinItsLimits() {
            string a = File("a.bin", 70000), empty = File("empty.txt", 0);
            JArray files = (JArray)bot.Run("file-upload", Bot(), InProcessWindow.Choose("\"" + a + "\" \"" + empty + "\"", "Open"))["files"];
            Assert.Equal(new[] { "uploads/a.bin", "uploads/empty.txt" }, files.Select(file => (string)file["path"]));
            Assert.Equal(70000, (int)files[0]["size"]);
            foreach (string step in new[] { "a.bin · 46%", "a.bin · 93%", "a.bin · 100%", "empty.txt · 100%" })
                Assert.Contains("{\"event\":\"file-progress\",\"text\":\"Uploading " + step + "\"}", bot.Text);
            bot.Run("file-upload", Bot("__notes__"), InProcessWindow.Choose(a, "Open"));
            Assert.NotNull(bot.Server.Expect("POST /v1/notes/files/upload 200"));
            Assert.Empty((JArray)bot.Run("file-upload", Bot(), InProcessWindow.Choose(null, "Cancel"))["files"]);

            Assert.Equal("Choose a bot first.", Assert.Throws<InvalidOperationException>(() => bot.Run("file-upload", Bot("a/b"))).Message);
            string seven = string.Join(" ", Enumerable.Range(0, 7).Select(i => "\"" + File(i + ".txt", 1) + "\""));
            Assert.Equal("Choose at most six files.", Assert.Throws<InvalidOperationException>(() => bot.Run("file-upload", Bot(), InProcessWindow.Choose(seven, "Open"))).Message);
            string large = Path.Combine(folder, "large.bin");
            using (var stream = System.IO.File.Create(large)) stream.SetLength(25 * 1024 * 1024 + 1);
            Assert.Equal("Each attachment must be at most 25 MB.", Assert.Throws<InvalidOperationException>(() => bot.Run("file-upload", Bot(), InProcessWindow.Choose(large, "Open"))).Message);

            string shrinking = File("shrinking.bin", 2000000);
            Task cut = bot.When("Uploading shrinking.bin · ", () => Process.Start("truncate", "-s 40000 \"" + shrinking + "\"").WaitForExit());
            Assert.Equal("The selected file changed during upload.", Assert.Throws<IOException>(() => bot.Run("file-upload", Bot(), InProcessWindow.Choose(shrinking, "Open"))).Message);
            cut.Wait();
        }

        [Fact]
        public void FileSaveWritesTheWholeFileOrNothing() {
            var data = new byte[70000]; new Random(1).NextBytes(data);
            bot.Upload("s.bin", data);
            string target = Path.Combine(folder, "saved.bin");
            Assert.True((bool)bot.Run("file-save", Bot("b1", "uploads/s.bin", "s.bin"), InProcessWindow.Choose(target, "Save"))["saved"]);
            Assert.Equal(data, System.IO.File.ReadAllBytes(target));
            Assert.Contains("{\"event\":\"file-progress\",\"text\":\"Saving s.bin · 100%\"}", bot.Text);
            Assert.False((bool)bot.Run("file-save", Bot("b1", "uploads/s.bin", "s.bin"), InProcessWindow.Choose(null, "Cancel"))["saved"]);
            Assert.Equal("Invalid file.", Assert.Throws<InvalidOperationException>(() => bot.Run("file-save", Bot("b1", " ", "x"))).Message);

            string other = Path.Combine(folder, "other.bin");
            Assert.Equal(404, Assert.Throws<ApiFailure>(() => bot.Run("file-save", Bot("b1", "uploads/none.bin", "none.bin"), InProcessWindow.Choose(other, "Save"))).Status);
            var big = new byte[2000000]; new Random(2).NextBytes(big);
            bot.Upload("big.bin", big);
            Array.Reverse(big);
            Task change = bot.When("Saving big.bin · ", () => bot.Upload("big.bin", big));
            Assert.Equal("This file changed during download. Please retry.", Assert.Throws<IOException>(() => bot.Run("file-save", Bot("b1", "uploads/big.bin", "big.bin"), InProcessWindow.Choose(other, "Save"))).Message);
            change.Wait();
            // Nothing is left behind when the download fails: no target and no temporary file.
            Assert.Equal(new[] { "saved.bin" }, Directory.GetFiles(folder).Select(Path.GetFileName));
        }

        [Fact]
        public void LocalFolderAsksForAFolderOnlyOnceLocalExecutionIsOn() {
            string codex = Path.Combine(bot.Home, "data", "Programs", "OpenAI", "Codex", "bin", "codex.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(codex));
            System.IO.File.Copy(Path.Combine(BotServerProcess.Root, "stubs", "codex", "codex.exe"), codex, true);
            bot.Run("local-login");
            Assert.True(SpinWait.SpinUntil(() => (bool)bot.Run("local-refresh")["ready"], 20000));
            Assert.True((bool)bot.Run("local-enable")["enabled"]);
            var failure = Assert.Throws<LocalFailure>(() => bot.Run("local-folder", null, InProcessWindow.Choose(null, "OK")));
            Assert.Equal("Choose a project folder on a local Windows drive.", failure.Message);
            Assert.True((bool)bot.Run("local-folder", null, InProcessWindow.Choose(null, "Cancel"))["cancelled"]);
            Assert.False((bool)bot.Run("local-disable")["enabled"]);
        }

        [Fact]
        public void ClipboardTakesTheTextAndIgnoresEmptyText() {
            bot.Run("clipboard", new JObject { ["text"] = "copied" });
            bot.Run("clipboard", new JObject { ["text"] = "" });
            Assert.Equal("copied", (string)bot.Window.Invoke(new Func<string>(Clipboard.GetText)));
        }
    }
}
