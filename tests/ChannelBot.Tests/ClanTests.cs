/*
 * Checks that clan commands become the expected server lines. The op and ddp commands designate a
 * user and rejoin, then demote the tracked shamans and later promote them back. The clan list and
 * status lines sent first decide which members count as shamans.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Xunit;

namespace ChannelBot.Tests
{
    public class ClanTests
    {
        [Fact]
        public void Setmotd_setrank_and_invite_go_to_the_server()
        {
            using (var b = new BotRun("ClanBot").Login("admin", "bob"))
            {
                b.Talk("admin", "!setmotd Hello clan  members", "!setrank bob shaman", "!setrank bob chief", "!setrank bob peon", "!invite bob");
                // Only two rank packets follow: shaman gives 3 and peon gives 1, and the chief
                // request sends nothing.
                b.Expect("CLANMOTD Hello clan  members", "PACKET 7A XX12 bob 3", "PACKET 7A XX12 bob 1");
                // The invite reply and its packet may arrive in either order, so both lines are
                // sorted before comparing.
                Assert.Equal(new[] { "CHAT Inviting bob", "PACKET 77 XX13 bob" }, new[] { b.Next(), b.Next() }.OrderBy(l => l));
            }
        }

        [Fact]
        public void Op_designates_and_ddp_demotes_then_restores_the_tracked_shamans()
        {
            using (var b = new BotRun("DdpBot").Login("admin", "bob"))
            {
                // The status lines make ben a shaman and take ann off, so the tracked shamans are
                // cid and ben.
                b.Send("CLANLIST ann:Shaman ben:Grunt cid:Shaman dan:Chieftain", "CLANSTATUS ben Shaman", "CLANSTATUS ann Grunt");
                b.Talk("admin", "!op bob");
                b.Expect("CHAT /designate bob", "CHAT /rejoin");
                b.WaitOut("ME: /rejoin"); // the queue drops a sent line just after sending it; a like line queued before is skipped
                b.Talk("admin", "!ddp carl");
                var lines = new List<string>();
                var sw = Stopwatch.StartNew();
                long demoted = 0;
                while (lines.Count < 6)
                {
                    lines.Add(b.Next());
                    // This stamps the second demotion, which the restore packets are timed
                    // against.
                    if (lines.Last() == "PACKET 7A XXX1 ben 2") demoted = sw.ElapsedMilliseconds;
                }
                Assert.Equal(new[] { "CHAT /designate carl", "CHAT /rejoin" }, lines.Where(l => l.StartsWith("CHAT")));
                Assert.Equal(new[] { "PACKET 7A XXX0 cid 2", "PACKET 7A XXX1 ben 2", "PACKET 7A YYY0 cid 3", "PACKET 7A YYY1 ben 3" },
                    lines.Where(l => l.StartsWith("PACKET")));
                // The restores must end 7.5 to 10 seconds after ben's demotion.
                Assert.InRange(sw.ElapsedMilliseconds - demoted, 7500, 10000);
            }
        }
    }
}
