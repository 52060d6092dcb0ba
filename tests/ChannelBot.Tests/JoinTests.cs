/*
 * Checks how the bot treats users who join. While the bot holds operator flags, it bans joining
 * users for ban evasion, autoban and tagban. When ping bans are enabled, ping rules take the place
 * of those checks. !pingban changes the rule and saves it to config.txt. Automod bans a user who
 * talks right after joining. Most tests end with !whoami, whose reply marks the end of the
 * expected lines.
 */
using System.IO;
using Xunit;

namespace ChannelBot.Tests
{
    public class JoinTests
    {
        [Fact]
        public void Joining_users_are_banned_for_evasion_autoban_and_tagban_while_the_bot_has_ops()
        {
            using (var b = new BotRun("JoinBot", tagbans: new[] { "[xx]*" }, autobans: new[] { "eve", "eve2" }).Login("admin"))
            {
                // eve2 joins while the bot's flags are None, so no ban follows. joe is banned
                // because of the earlier ban notice, Eve matches autoban eve despite the case, and
                // [XX]kid matches [xx]*. axxbkid, xxkid and admin are left alone.
                b.Send("FLAGS JoinBot None", "JOIN eve2", "FLAGS JoinBot ChannelOperator", "INFO joe was banned by admin",
                    "JOIN joe", "JOIN Eve", "JOIN [XX]kid", "JOIN axxbkid", "JOIN xxkid", "JOIN admin");
                b.Talk("admin", "!whoami");
                b.Expect("CHAT /ban joe Ban Evasion", "CHAT /ban Eve Autoban", "CHAT /ban [XX]kid Tagban: [xx]*", "CHAT Your access is: 10");
            }
        }

        [Fact]
        public void Ping_rules_replace_the_other_join_checks()
        {
            using (var b = new BotRun("PingBot", new[] { "Pingban=True", "Pingbans=>500,<5,=77" }, autobans: new[] { "eve" }).Login("admin"))
            {
                // With Pingban on, the autobanned eve passes at ping 100. fast, far and exact
                // break <5, >500 and =77, while ok passes and admin is not banned even at 900.
                b.Send("JOIN eve None 100", "JOIN fast None 3", "JOIN far None 600", "JOIN ok None 100", "JOIN admin None 900", "JOIN exact None 77");
                b.Talk("admin", "!whoami");
                b.Expect("CHAT /ban fast Pingban(3<5)", "CHAT /ban far Pingban(600>500)", "CHAT /ban exact Pingban(77=77)", "CHAT Your access is: 10");
            }
        }

        [Fact]
        public void Pingban_rule_and_toggle_are_saved_and_applied()
        {
            using (var b = new BotRun("PingSetBot").Login("admin"))
            {
                b.Talk("admin", "!pingban >300", "!pingban");
                b.Send("JOIN slow None 400", "JOIN quick None 200");
                // This ban reason has a space before the bracket, unlike the reasons in the rules
                // read from config.
                b.Expect("CHAT Pingbans are now set to: >300", "CHAT Pingban status: True pingbans are >300", "CHAT /ban slow Pingban (400>300)");
                var config = File.ReadAllLines(b.PathOf("config.txt"));
                Assert.Contains("Pingban=True", config);
                Assert.Contains("Pingbans=>300", config);
            }
        }

        [Fact]
        public void Automod_bans_a_user_who_talks_at_once()
        {
            using (var b = new BotRun("AutomodBot", users: new[] { "quick 1" }).Login("admin"))
            {
                // !am turns automod on, so spam, who talks at once, is banned. !automod turns it
                // off again before quick joins, so quick gets neither a ban nor a !whoami reply.
                b.Talk("admin", "!am");
                b.Send("JOIN spam", "TALK spam None buy gold");
                b.Talk("admin", "!automod");
                b.Send("JOIN quick", "TALK quick None !whoami");
                b.Talk("admin", "!whoami");
                b.Expect("CHAT Automod status: True", "CHAT /ban spam Automod", "CHAT Automod status: False", "CHAT Your access is: 10");
                Assert.Contains("Automod=False", File.ReadAllLines(b.PathOf("config.txt")));
            }
        }

        [Fact]
        public void Automod_times_emotes_like_talk_and_from_the_last_channel_join()
        {
            using (var b = new BotRun("RejoinBot", new[] { "Automod=True" }).Login("admin", "old"))
            {
                // An emote is read as a command just like talk.
                b.Send("EMOTE admin None !whoami");
                b.Expect("CHAT Your access is: 10");
                // Showing the channel again restarts the join timing. spam joins after that and
                // talks at once, so automod bans it.
                b.Show("RejoinBot ChannelOperator", "admin");
                b.Send("JOIN spam", "TALK spam None buy gold");
                b.Talk("admin", "!whoami");
                b.Expect("CHAT /ban spam Automod", "CHAT Your access is: 10");
            }
        }
    }
}
