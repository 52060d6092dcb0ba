/*
 * Starts the client in a child process and drives it through text lines. The tests wait for its
 * resource and navigation reports, send requests, navigations and messages from another origin,
 * and check which are served, refused, cancelled or answered. Calls yield JSON replies that carry
 * either a result or an error field.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BotClient.Tests {
    public class StartTests {
        [Fact]
        public void WindowOpensServesOnlyItsPageAndAnswersItsPage() {
            using (var bot = new BotProcess()) {
                Assert.NotNull(bot.Expect("resource 200 https://bot.local/index.html"));
                Assert.NotNull(bot.Expect("navigated https://bot.local/index.html"));
                // Call sends the window-state action under id 1. The result echoes the event name,
                // and both flags start false on a fresh window.
                JObject state = bot.Call(1, "window-state");
                Assert.Equal("window-state", (string)state["result"]["event"]);
                Assert.False((bool)state["result"]["integrated"]);
                Assert.False((bool)state["result"]["maximized"]);

                bot.Send("request https://bot.local/app.js");
                Assert.NotNull(bot.Expect("resource 200 https://bot.local/app.js"));
                // Another path on the page's own host still gets 403, and so does app.js on a
                // different host.
                bot.Send("request https://bot.local/secret.txt");
                Assert.NotNull(bot.Expect("resource 403 https://bot.local/secret.txt"));
                bot.Send("request https://other.example/app.js");
                Assert.NotNull(bot.Expect("resource 403 https://other.example/app.js"));
                bot.Send("navigate https://other.example/index.html");
                Assert.NotNull(bot.Expect("navigation https://other.example/index.html cancelled"));
            }
        }

        [Fact]
        public void OtherPagesGetNoReplyAndUnknownActionsGetTheErrorReply() {
            using (var bot = new BotProcess()) {
                Assert.NotNull(bot.Expect("navigated https://bot.local/index.html"));
                bot.Send("from https://other.example/ {\"id\":2,\"action\":\"window-state\"}");
                // Id 3 names an unknown action, so the reply holds the generic error text and
                // status 0 instead of a result.
                JObject unknown = bot.Call(3, "no-such-action");
                Assert.Equal("This action could not be completed. Please reconnect and try again.", (string)unknown["error"]);
                Assert.Equal(0, (int)unknown["status"]);
                // The reply to 3 came after 2 was handled, so 2 was dropped rather than delayed.
                Assert.DoesNotContain(bot.Seen, line => line.StartsWith("{\"id\":2,"));
            }
        }
    }
}
