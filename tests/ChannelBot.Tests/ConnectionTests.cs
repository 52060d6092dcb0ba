using System.IO;
using Xunit;

namespace ChannelBot.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void Reconnect_joins_the_channel_again_and_quit_leaves()
        {
            using (var b = new BotRun("ReconnectBot").Login("admin"))
            {
                b.Talk("admin", "!re");
                b.Expect(Conn.Closed);
                // The old connection's reader ends after the bot has set its first-join flag again,
                // and the last one's after the bot has set exit: a line typed then ends the console loop.
                b.WaitOut("INFO: Connection closed");
                b.Login("admin");
                b.Talk("admin", "!quit");
                b.Expect(Conn.Closed);
                b.WaitOut("INFO: Connection closed");
                b.Type("bye");
                b.WaitOut("Disconnected; press <enter> to exit.");
            }
        }

        [Fact]
        public void Config_values_keep_their_equals_signs()
        {
            using (var b = new BotRun("EqualsBot", new[] { "Password=pa=ss", "Channel=Op=Bots" }))
            {
                b.Conn = Server.Accept(b.Name);
                b.Send("LOGINOK", "ENTER EqualsBot", "CHANNEL 0 The Void");
                b.Expect("CHAT /join Op=Bots");
                Assert.Contains("Password=pa=ss", File.ReadAllLines(b.PathOf("config.txt")));
            }
        }
    }
}
