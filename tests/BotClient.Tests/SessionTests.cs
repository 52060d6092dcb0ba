/*
 * Covers sign-in, the saved session and the pending message store by running Bot.exe against a
 * BotServerProcess, with each test's runs sharing one temporary home so a later start reads what
 * an earlier run saved. Start, NewHome, Login and Generic are shared with LocalTests and
 * DialogTests. Requests go through BotProcess.Call with ids the test picks, and the server's log
 * lines, read with Expect, confirm which HTTP calls were made and how they ended.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BotClient.Tests {
    /// <summary>Sign-in, the saved session and pending messages, through Bot.exe and the stand-in server.</summary>
    public class SessionTests {
        /// <summary>
        /// The error the page gets for actions refused with a message kept in the client.
        /// </summary>
        internal static readonly string Generic = "This action could not be completed. Please reconnect and try again.";

        /// <summary>A Bot.exe on server whose per-user files live in home, so a later start finds them.</summary>
        internal static BotProcess Start(BotServerProcess server, string home) {
            string data = Path.Combine(home, "data");
            // Both data variables point at the same folder under home, along with HOME itself.
            var bot = new BotProcess(server.Environment.Concat(new[] { "HOME", home, "XDG_DATA_HOME", data, "LOCALAPPDATA", data }).ToArray());
            // Waits for the page to report navigation, so Call can be used at once.
            Assert.NotNull(bot.Expect("navigated "));
            return bot;
        }
        /// <summary>
        /// A fresh folder in the temp directory, its name unique through a GUID.
        /// </summary>
        internal static string NewHome() { return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bot-test-" + Guid.NewGuid().ToString("N"))).FullName; }
        /// <summary>
        /// The caller passes the id, so the call fits the test's own numbering.
        /// </summary>
        internal static JObject Login(BotProcess bot, int id, bool remember, string password = "onyx") {
            return bot.Call(id, "login", new JObject { ["username"] = "owner", ["password"] = password, ["remember"] = remember });
        }

        [Fact]
        public void LoginWithoutRememberSignsInForThisRunOnly() {
            string home = NewHome();
            using (var server = new BotServerProcess()) {
                using (var bot = Start(server, home)) {
                    JObject start = bot.Call(1, "bootstrap");
                    Assert.False((bool)start["result"]["authenticated"]);
                    // With nothing saved and nothing refused, error is a JSON null, not a missing
                    // key.
                    Assert.Equal(JTokenType.Null, start["result"]["error"].Type);
                    Assert.Equal("1.0.0", (string)start["result"]["version"]);
                    Assert.False((bool)start["result"]["local_execution"]["enabled"]);

                    JObject wrong = Login(bot, 2, false, "nope");
                    Assert.Equal("Wrong username or password.", (string)wrong["error"]);
                    // A wrong password comes back with the server's 401 and its message.
                    Assert.Equal(401, (int)wrong["status"]);
                    JObject login = Login(bot, 3, false);
                    // Nothing was stored, so pending is null.
                    Assert.Equal(JTokenType.Null, login["result"]["pending"].Type);
                    Assert.NotNull(server.Expect("GET /v1/auth/session 200"));
                    // Even in the same run, bootstrap reports not authenticated after a login
                    // without remember.
                    Assert.False((bool)bot.Call(4, "bootstrap")["result"]["authenticated"]);
                }
                // A second Bot.exe on the same home finds no saved session.
                using (var again = Start(server, home))
                    Assert.False((bool)again.Call(1, "bootstrap")["result"]["authenticated"]);
            }
            Directory.Delete(home, true);
        }

        [Fact]
        public void RememberedSessionSignsInAtStartUntilTheServerRefusesIt() {
            string home = NewHome();
            using (var server = new BotServerProcess()) {
                using (var bot = Start(server, home))
                    Assert.NotNull(Login(bot, 1, true)["result"]);
                using (var again = Start(server, home)) {
                    JObject start = again.Call(1, "bootstrap");
                    Assert.True((bool)start["result"]["authenticated"]);
                    // Starting with the saved session also fills in the worker id.
                    Assert.NotNull((string)start["result"]["local_execution"]["worker_id"]);
                }
            }
            // A new server knows no session: 401 signs out and forgets the saved one.
            using (var other = new BotServerProcess())
            using (var bot = Start(other, home)) {
                JObject refused = bot.Call(1, "bootstrap");
                Assert.False((bool)refused["result"]["authenticated"]);
                Assert.Equal("Sign in again.", (string)refused["result"]["error"]);
                // The refusal is reported once; the next bootstrap has no error.
                JObject later = bot.Call(2, "bootstrap");
                Assert.Equal(JTokenType.Null, later["result"]["error"].Type);
                Assert.NotNull(other.Expect("GET /v1/auth/session 401"));
            }
            Directory.Delete(home, true);
        }

        [Fact]
        public void LogoutEndsTheSessionAndForgetsTheSavedOne() {
            string home = NewHome();
            using (var server = new BotServerProcess())
            using (var bot = Start(server, home)) {
                Login(bot, 1, true);
                // Logout answers with an empty result object.
                Assert.Empty((JObject)bot.Call(2, "logout")["result"]);
                Assert.NotNull(server.Expect("POST /v1/auth/logout 200"));
                JObject start = bot.Call(3, "bootstrap");
                Assert.False((bool)start["result"]["authenticated"]);
                Assert.Equal(JTokenType.Null, start["result"]["error"].Type);
                // Signed out, the worker actions are refused before they run.
                Assert.Equal("Sign into oNyX first.", (string)bot.Call(4, "local-status")["error"]);
                // With the server gone, the failure is reported and the saved session forgotten all the same.
                Login(bot, 5, true);
                server.Dispose();
                // With the server down, logout reports status 0 rather than an HTTP code.
                Assert.Equal(0, (int)bot.Call(6, "logout")["status"]);
                Assert.Equal(JTokenType.Null, bot.Call(7, "bootstrap")["result"]["error"].Type);
            }
            Directory.Delete(home, true);
        }

        [Fact]
        public void PendingIsStoredWithinItsLimitsAndReadBackAtBootstrapAndLogin() {
            string home = NewHome();
            JObject Item(string id, int length) { return new JObject { ["request_id"] = id, ["bot_id"] = "b1", ["message"] = new string('m', length) }; }
            JObject Items(params JObject[] items) { return new JObject { ["version"] = 2, ["items"] = new JArray(items) }; }
            string valid = "req_0123456789abcdef";
            using (var server = new BotServerProcess())
            using (var bot = Start(server, home)) {
                JObject legacy = Item(valid, 5);
                // A single item without a version wrapper is accepted and read back unchanged.
                Assert.Empty((JObject)bot.Call(1, "pending", new JObject { ["value"] = legacy })["result"]);
                Assert.Equal(legacy, bot.Call(2, "bootstrap")["result"]["pending"]);
                // 64000 characters is accepted here, while 64001 below is refused, so the message
                // limit is exactly 64000.
                JObject stored = Items(Item(valid, 10), Item(valid + "x", 64000));
                Assert.Empty((JObject)bot.Call(3, "pending", new JObject { ["value"] = stored })["result"]);

                // Refused in turn: 101 items, an id that is too short, an id with a '!', a
                // 64001-character message, a version with no items, and an object with no
                // request_id.
                JObject[] refused = {
                    Items(Enumerable.Range(0, 101).Select(i => Item(valid + i, 1)).ToArray()),
                    Items(Item("short", 1)), Items(Item(valid + "!", 1)), Items(Item(valid, 64001)),
                    new JObject { ["version"] = 2 }, new JObject { ["message"] = "no id" }
                };
                // Ids 10 to 15, one per refused value.
                for (int i = 0; i < refused.Length; i++)
                    Assert.Equal(Generic, (string)bot.Call(10 + i, "pending", new JObject { ["value"] = refused[i] })["error"]);
                // The refused values leave the last stored value untouched.
                Assert.Equal(stored, bot.Call(20, "bootstrap")["result"]["pending"]);
                Assert.Equal(stored, Login(bot, 21, false)["result"]["pending"]);

                // pending with no value clears the store, so bootstrap then shows null.
                Assert.Empty((JObject)bot.Call(22, "pending", new JObject())["result"]);
                Assert.Equal(JTokenType.Null, bot.Call(23, "bootstrap")["result"]["pending"].Type);
            }
            Directory.Delete(home, true);
        }

        [Fact]
        public void ApiPassesAllowedCallsAndRefusesOtherPaths() {
            string home = NewHome();
            using (var server = new BotServerProcess())
            using (var bot = Start(server, home)) {
                Login(bot, 1, false);
                // PUT on a bot path is passed through, and the server's reply comes back as the
                // result.
                JObject saved = bot.Call(2, "api", new JObject { ["method"] = "PUT", ["path"] = "/v1/bots/b1", ["body"] = new JObject { ["settings"] = new JObject { ["model"] = "m1" } } });
                Assert.Equal("m1", (string)saved["result"]["bot"]["settings"]["model"]);
                Assert.NotNull(server.Expect("PUT /v1/bots/b1 200"));
                // The server's own failures come through with their status.
                JObject missing = bot.Call(3, "api", new JObject { ["method"] = "GET", ["path"] = "/v1/notes/files/content?path=none&offset=0" });
                Assert.Equal("File not found.", (string)missing["error"]);
                Assert.Equal(404, (int)missing["status"]);
                string unavailable = "This action is unavailable in this app version. Check for updates and try again.";
                // Refused alike: the session check, worker registration, a path that steps up with
                // .., DELETE on a bot and a missing path; each gets status 400 and the same
                // message.
                foreach (var call in new[] { new[] { "GET", "/v1/auth/session" }, new[] { "POST", "/v1/local-workers/register" }, new[] { "GET", "/v1/bots/../auth/session" }, new[] { "DELETE", "/v1/bots/b1" }, new[] { "PUT", null } }) {
                    JObject refused = bot.Call(4, "api", new JObject { ["method"] = call[0], ["path"] = call[1] });
                    Assert.Equal(unavailable, (string)refused["error"]);
                    Assert.Equal(400, (int)refused["status"]);
                }
            }
            // Deleted only after the bot and server are disposed.
            Directory.Delete(home, true);
        }
    }
}
