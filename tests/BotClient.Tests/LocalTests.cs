/*
 * Runs one Bot.exe against a BotServerProcess in a temporary home through the whole local
 * execution sequence: no Codex installed, Codex copied in but not signed in, signed in and ready,
 * enabled with registration and polling visible in the server log, configured, and then disabled.
 * At each stage it checks the exact message that enable, configure and folder actions return while
 * one of their preconditions is unmet. Ids rise by one with each call so each reply belongs to one
 * request.
 */
using System.IO;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BotClient.Tests {
    /// <summary>The local worker's actions, with the Codex stand-in where the README puts it.</summary>
    public class LocalTests {
        [Fact]
        public void LocalWorkerFindsCodexSignsInRegistersAndPollsUntilDisabled() {
            // The home outlives the server and bot, which the using blocks dispose, and is deleted
            // after them.
            string home = SessionTests.NewHome();
            using (var server = new BotServerProcess())
            using (var bot = SessionTests.Start(server, home)) {
                SessionTests.Login(bot, 1, false);
                JObject status = (JObject)bot.Call(2, "local-status")["result"];
                Assert.False((bool)status["installed"]);
                Assert.True((bool)status["offer"]);
                Assert.Equal("Install Codex on this PC first.", (string)bot.Call(3, "local-enable")["error"]);

                string codex = Path.Combine(home, "data", "Programs", "OpenAI", "Codex", "bin", "codex.exe");
                Directory.CreateDirectory(Path.GetDirectoryName(codex));
                // Copied to the path under the data folder that Start passes as XDG_DATA_HOME and
                // LOCALAPPDATA; local-refresh then reports it installed.
                File.Copy(Path.Combine(BotServerProcess.Root, "stubs", "codex", "codex.exe"), codex);
                status = (JObject)bot.Call(4, "local-refresh")["result"];
                Assert.True((bool)status["installed"]);
                Assert.False((bool)status["authenticated"]);
                Assert.Equal("Sign into Codex on this PC, then enable local execution.", (string)bot.Call(5, "local-enable")["error"]);
                Assert.True((bool)bot.Call(6, "local-login")["result"]["installed"]);
                // The sign-in output of the Codex copy comes through the bot's output stream.
                Assert.NotNull(bot.Expect("Successfully logged in"));
                Assert.True((bool)bot.Call(7, "local-refresh")["result"]["ready"]);
                // Installed already: install only checks again.
                Assert.True((bool)bot.Call(8, "local-install")["result"]["installed"]);

                status = (JObject)bot.Call(9, "local-enable")["result"];
                Assert.True((bool)status["enabled"]);
                Assert.NotNull(server.Expect("POST /v1/local-workers/register 200"));
                // The poll path uses the worker id that enable returned.
                Assert.NotNull(server.Expect("POST /v1/local-workers/" + (string)status["worker_id"] + "/poll 200"));
                // Enabling also sends a local-status event, with connected true once polling is
                // running.
                Assert.NotNull(bot.Expect("{\"event\":\"local-status\",\"status\":{\"supported\":true,\"enabled\":true,\"installed\":true,\"authenticated\":true,\"ready\":true,\"connected\":true"));
                Assert.False((bool)bot.Call(10, "local-offer-handled")["result"]["offer"]);

                JObject vps = bot.Call(11, "local-configure", new JObject { ["bot_id"] = "b1", ["kind"] = "vps", ["settings"] = new JObject { ["model"] = "m1" } });
                Assert.Equal("vps", (string)vps["result"]["bot"]["settings"]["execution_target"]["kind"]);
                Assert.Equal("m1", (string)vps["result"]["bot"]["settings"]["model"]);
                // Switching to local needs a project folder chosen again, which this run never
                // did.
                Assert.Equal("Choose the project folder again to grant these permissions.", (string)bot.Call(12, "local-configure", new JObject { ["bot_id"] = "b1", ["kind"] = "local" })["error"]);
                // Only vps and local are accepted as kinds.
                Assert.Equal("Choose VPS or This PC.", (string)bot.Call(13, "local-configure", new JObject { ["bot_id"] = "b1", ["kind"] = "cloud" })["error"]);
                // A bot id containing a path step is refused before any call is made.
                Assert.Equal("Choose a bot first.", (string)bot.Call(14, "local-configure", new JObject { ["bot_id"] = "../b1", ["kind"] = "vps" })["error"]);
                Assert.Equal("Choose a project folder on a local Windows drive.", (string)bot.Call(15, "local-open-folder", new JObject { ["bot_id"] = "b1" })["error"]);

                JObject off = (JObject)bot.Call(16, "local-disable")["result"];
                Assert.False((bool)off["enabled"]);
                Assert.False((bool)off["connected"]);
                // Once disabled, folder and local configure both get the same precondition
                // message.
                Assert.Equal("Enable local execution and sign into Codex first.", (string)bot.Call(17, "local-folder")["error"]);
                Assert.Equal("Enable local execution and sign into Codex first.", (string)bot.Call(18, "local-configure", new JObject { ["bot_id"] = "b1", ["kind"] = "local" })["error"]);
            }
            // Reached only when every assert passed; a failure leaves the folder behind.
            Directory.Delete(home, true);
        }
    }
}
