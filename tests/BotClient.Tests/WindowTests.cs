using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BotClient.Tests {
    /// <summary>
    /// Closing, and closing while a turn post is in flight. Maximising and minimising need a window
    /// manager, the unread badge Windows' taskbar and the balloon a window without focus, which this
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
