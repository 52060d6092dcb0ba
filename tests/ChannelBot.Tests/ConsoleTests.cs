/*
 * Drives the bot through lines typed on its standard input. Plain lines go to chat, /channel
 * prints the users, and /exit closes the connection and later ends the process. The send queue
 * paces lines and drops some of them, and !cq clears it. A Starcraft client setting makes the bot
 * refuse to start a connection at all.
 */
using System;
using System.Diagnostics;
using Xunit;

namespace ChannelBot.Tests
{
    public class ConsoleTests
    {
        [Fact]
        public void Console_lists_the_channel_sends_chat_and_exits()
        {
            using (var b = new BotRun("ConsoleBot").Login("admin", "bob None 120"))
            {
                b.Type("/channel");
                b.WaitOut("USERS IN CHANNEL 3:");
                // Each listed user line begins with the name and " : ".
                Assert.StartsWith("bob : ", b.WaitOut("bob : "));
                b.Type("Hello all");
                b.Expect("CHAT Hello all");
                b.Type("/exit");
                b.Expect(Conn.Closed);
                b.WaitOut("Disconnected; press <enter> to exit.");
                // An empty line answers the exit prompt, and the process must then end within ten
                // seconds.
                b.Type("");
                Assert.True(b.Exited(10000));
            }
        }

        [Theory]
        [InlineData("star")]
        [InlineData("SEXP")]
        public void Starcraft_clients_are_refused_without_connecting(string client)
        {
            using (var b = new BotRun("Star" + client, new[] { "Client=" + client }))
            {
                b.WaitOut("STARCRAFT AND STARCRAFT BROODWAR ARE NOT SUPPORTED AT THIS TIME");
                // No connection may arrive under the bot's name within 1.5 seconds.
                Assert.Null(Server.Accept(b.Name, 1500));
            }
        }

        [Fact]
        public void Queue_paces_lines_and_drops_duplicates_empty_lines_and_bans_outside_the_channel()
        {
            using (var b = new BotRun("QueueBot").Login("admin", "bob"))
            {
                // The repeated "one", both /ban lines and the empty line are dropped, so only
                // hold, one and two reach chat.
                b.Type("hold", "one", "one", "/ban ghost spam", "/ban QueueBot spam", "", "two");
                b.Expect("CHAT hold");
                var sw = Stopwatch.StartNew();
                b.Expect("CHAT one");
                var first = sw.ElapsedMilliseconds;
                b.Expect("CHAT two");
                // The gap between the two sent lines must fall between 3.4 and 6.5 seconds.
                Assert.InRange(sw.ElapsedMilliseconds - first, 3400, 6500);
            }
        }

        [Fact]
        public void Clearqueue_drops_the_waiting_lines()
        {
            using (var b = new BotRun("ClearBot").Login("admin"))
            {
                // The lines after hold wait in the queue, and !cq clears them, so the next lines
                // sent are the two replies.
                b.Type("hold", "lost one", "lost two");
                b.Expect("CHAT hold");
                b.Talk("admin", "!cq", "!whoami");
                b.Expect("CHAT Queue Cleared.", "CHAT Your access is: 10");
            }
        }
    }
}
