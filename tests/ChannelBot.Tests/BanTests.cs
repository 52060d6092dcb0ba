/*
 * Runs a fresh bot for each test, shows it some users, sends chat commands as those users, and
 * expects the bot's replies in exact order. Bans and kicks by name go through only against users
 * with lower access. Wildcard patterns match whole names in any letter case and skip operators and
 * users listed in users.txt. The ban list is built only from the server's ban and unban notices.
 */
using Xunit;

namespace ChannelBot.Tests
{
    public class BanTests
    {
        [Fact]
        public void Ban_and_kick_by_name_spare_equal_access()
        {
            using (var b = new BotRun("BanBot", users: new[] { "mod 7", "helper 3" }).Login("admin", "mod", "helper", "bob", "carl"))
            {
                // Access comes from the users.txt lines added above, mod 7 and helper 3, so each
                // first command goes through and each second one, aimed higher or equal, is
                // refused.
                b.Talk("mod", "!ban bob flooding now", "!b admin");
                b.Talk("helper", "!kick carl bye", "!k mod");
                b.Expect("CHAT /ban bob flooding now", "CHAT Cannot ban a user with equal or greater access",
                    "CHAT /kick carl bye", "CHAT Cannot kick a user with equal or greater access");
            }
        }

        [Fact]
        public void Ban_and_kick_by_name_spare_higher_access_typed_in_other_case()
        {
            using (var b = new BotRun("CaseBot", users: new[] { "mod 7", "helper 3" }).Login("admin", "mod", "helper"))
            {
                // The targets are typed in a different case but still resolve to the higher-access
                // users, so both commands are refused.
                b.Talk("mod", "!ban ADMIN");
                b.Talk("helper", "!kick Mod");
                b.Expect("CHAT Cannot ban a user with equal or greater access", "CHAT Cannot kick a user with equal or greater access");
            }
        }

        [Fact]
        public void Wildcard_ban_and_kick_match_whole_names_and_spare_operators_and_added_users()
        {
            using (var b = new BotRun("WildBot", users: new[] { "bobby 3" })
                .Login("admin", "bob1", "jimbob", "bobop ChannelOperator", "bobby", "bob2", "alice", "axxbjoe", "[xx]joe"))
            {
                // BOB* matches bob1 and bob2 but not jimbob, bobop (an operator) or bobby (listed
                // in users.txt). *ice matches alice, and [xx]* matches [xx]joe but not axxbjoe.
                b.Talk("admin", "!ban BOB* spam", "!kick *ice", "!b [xx]*");
                b.Expect("CHAT /ban bob1 spam", "CHAT /ban bob2 spam", "CHAT /kick alice", "CHAT /ban [xx]joe");
            }
        }

        [Fact]
        public void Ban_list_follows_the_servers_notices_for_bancount_and_unban()
        {
            using (var b = new BotRun("UnbanBot").Login("admin"))
            {
                // carl is removed by his unban notice and the "has been banned" wording is not
                // counted, which leaves bob1 and Bob2.
                b.Send("INFO bob1 was banned by admin.", "INFO Bob2 was banned by admin.", "INFO carl was banned by admin.",
                    "INFO carl was unbanned by admin.", "INFO bob3 has been banned");
                b.Talk("admin", "!bancount", "!unban bob*", "!u dave");
                b.Expect("CHAT Bancount: 2", "CHAT /unban bob1", "CHAT /unban bob2", "CHAT /unban dave");
            }
        }
    }
}
