using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BotClient.Tests {
    /// <summary>The window's own actions, and closing while a turn post is in flight.</summary>
    public class WindowTests {
        [Fact]
        public void WindowActionsAnswerAndCloseEndsTheProgram() {
            using (var bot = new BotProcess()) {
                Assert.NotNull(bot.Expect("navigated "));
                // Without a window manager (Xvfb) the state stays normal, so only the reply is checked.
                foreach (string action in new[] { "window-maximize", "window-minimize" })
                    Assert.Equal("window-state", (string)bot.Call(1, action)["result"]["event"]);
                Assert.Empty((JObject)bot.Call(4, "window-theme", new JObject { ["theme"] = "light" })["result"]);
                foreach (int count in new[] { 5, -3, 5000 })
                    Assert.Empty((JObject)bot.Call(5, "unread-count", new JObject { ["count"] = count })["result"]);
                Assert.Empty((JObject)bot.Call(6, "notify", new JObject { ["title"] = new string('t', 100), ["text"] = "New reply" })["result"]);
                Assert.Equal(SessionTests.Generic, (string)bot.Call(7, "external-open", new JObject { ["url"] = "file:///etc/passwd" })["error"]);
                Assert.Equal(SessionTests.Generic, (string)bot.Call(8, "external-open", new JObject { ["url"] = " https://example.com/" })["error"]);
                Assert.Empty((JObject)bot.Call(9, "window-close")["result"]);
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
