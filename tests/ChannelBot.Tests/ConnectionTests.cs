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
                b.Login("admin");
                b.Talk("admin", "!quit");
                b.Expect(Conn.Closed);
                b.Type("bye");
                b.WaitOut("Disconnected; press <enter> to exit.");
            }
        }
    }
}
