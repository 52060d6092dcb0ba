using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BotClient.Tests {
    /// <summary>
    /// Closing, closing while a turn post is in flight, and maximising and minimising under jwm (bare
    /// Xvfb has no window manager), which changes every window on the display.
    /// The unread badge needs Windows' taskbar and the balloon a window without focus, which this
    /// Mono never reports (see the README); the theme is checked in this process (DialogTests).
    /// </summary>
    public class WindowTests {
        [Fact]
        public void WindowCloseEndsTheProgram() {
            using (var bot = new BotProcess()) {
                Assert.NotNull(bot.Expect("navigated "));
                Assert.Empty((JObject)bot.Call(1, "window-close")["result"]);
                Assert.True(BotServerProcess.Exits(bot, 20));
            }
        }

        [Fact]
        public void MaximizeTogglesAndMinimizeIconifiesUnderAWindowManager() {
            using (var bot = new BotProcess()) {
                Assert.NotNull(bot.Expect("navigated "));
                // Started while the window holds the display: Xvfb resets when its last client leaves.
                using (Process wm = Process.Start(new ProcessStartInfo("jwm") { UseShellExecute = false })) {
                    try {
                        Assert.True(SpinWait.SpinUntil(() => X("xprop", "-root _NET_SUPPORTING_WM_CHECK").Contains("window id"), 20000));
                        // The window manager acts after the reply; the window's resize then sends window-state.
                        bot.Send("{\"id\":1,\"action\":\"window-maximize\",\"data\":{}}");
                        Assert.NotNull(bot.Expect("{\"event\":\"window-state\",\"integrated\":false,\"maximized\":true}"));
                        Assert.True((bool)bot.Call(2, "window-state")["result"]["maximized"]);
                        bot.Send("{\"id\":3,\"action\":\"window-maximize\",\"data\":{}}");
                        Assert.NotNull(bot.Expect("{\"event\":\"window-state\",\"integrated\":false,\"maximized\":false}"));
                        bot.Send("{\"id\":4,\"action\":\"window-minimize\",\"data\":{}}");
                        // Windows of other tests may still be there with the same name; none of them is minimised.
                        Assert.True(SpinWait.SpinUntil(() => X("xwininfo", "-root -tree").Split('\n').Where(line => line.Contains("\"oNyX\"")).Any(
                            line => X("xprop", "-id " + line.Trim().Split(' ')[0] + " WM_STATE").Contains("Iconic")), 20000));
                    } finally { wm.Kill(); wm.WaitForExit(); }
                }
            }
        }
        static string X(string program, string arguments) {
            using (Process p = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true })) {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        [Theory]
        [InlineData("https://example.com/a?b=1#c", true)]
        [InlineData("http://example.com", true)]
        [InlineData("file:///etc/passwd", false)]
        [InlineData("javascript:alert(1)", false)]
        [InlineData("mailto:someone@example.com", false)]
        [InlineData(" https://example.com/", false)]
        [InlineData("https://example.com/\u0007", false)]
        [InlineData("", false)]
        public void ExternalOpenTakesOnlyWebAddresses(string url, bool valid) {
            Assert.Equal(valid, BridgePolicy.ExternalUrl(url) != null);
        }

        [Fact]
        public void ClosingWaitsForATurnPostAndRefusesNewOnes() {
            // A server that accepts the connection and never answers keeps the post in flight.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            using (var bot = new BotProcess("ONYX_ENDPOINT", "https://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port)) {
                Assert.NotNull(bot.Expect("navigated "));
                JObject turn = new JObject { ["method"] = "POST", ["path"] = "/v1/bots/b1/turns", ["body"] = new JObject { ["message"] = "hello" } };
                bot.Send(new JObject { ["id"] = 1, ["action"] = "api", ["data"] = turn }.ToString(Newtonsoft.Json.Formatting.None));
                using (TcpClient connection = silent.AcceptTcpClient()) {
                    Assert.Empty((JObject)bot.Call(2, "window-close")["result"]);
                    JObject refused = bot.Call(3, "api", turn);
                    Assert.Equal("oNyX is closing. Reopen it to check your saved message.", (string)refused["error"]);
                    Assert.False(BotServerProcess.Exits(bot, 2));
                }
                Assert.StartsWith("Cannot connect securely", (string)JObject.Parse(bot.Expect("{\"id\":1,"))["error"]);
                Assert.True(BotServerProcess.Exits(bot, 20));
            }
            silent.Stop();
        }
    }
}
