/*
 * Drives a chat bot through BotRun: each test names a bot, may seed its user list, logs users in,
 * sends their lines and waits for the bot's CHAT replies. The tests check that commands need
 * enough access and that set cannot give a level at or above the caller's own. They also check
 * that reload rereads the lists, and that a trigger change takes effect and is saved to
 * config.txt.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace ChannelBot.Tests
{
    public class AccessTests
    {
        [Fact]
        public void Commands_need_enough_access()
        {
            // Seeded lines separate name and access with a tab or a space. Here nobody and bob
            // have no entry at all.
            using (var b = new BotRun("AccessBot", users: new[] { "low\t1", "mod 7", "helper 2" }).Login("admin", "low", "mod", "helper", "nobody", "bob"))
            {
                // None of the lines sent here or by helper, low and mod below is expected to
                // answer. The first reply waited for is low's whoami.
                b.Talk("nobody", "?trigger", "!whoami", "!version", "!whois admin", "!uptime", "!commands", "!tagbans", "!autobans", "!reload", "!cq");
                b.Talk("helper", "!kick bob", "!k b*");
                b.Talk("low", "!set bob 1", "!invite bob", "!ban bob", "!b b*", "!unban bob", "!u b*", "!autoban bob", "!tagban b*", "!am", "!pingban");
                b.Talk("mod", "!pingban >5", "!op bob", "!say hi", "!settrigger #", "!setmotd hi", "!setrank bob peon", "!ddp bob", "!re", "!quit");
                b.Talk("low", "!whoami");
                b.Expect("CHAT Your access is: 1");
                // The trigger saved in config.txt is still !, since mod's settrigger was refused.
                Assert.Contains("Trigger=!", File.ReadAllLines(b.PathOf("config.txt")));
            }
        }

        [Fact]
        public void Whois_find_whoami_say_version_and_info_answer()
        {
            using (var b = new BotRun("InfoBot").Login("admin"))
            {
                b.Talk("admin", "!whois admin", "!find ghost", "!whoami", "!say hello  there", "!version", "!info");
                b.Expect("CHAT admin has the access of 10", "CHAT That user is not added.", "CHAT Your access is: 10",
                    "CHAT hello  there", "CHAT OpsBot v0.4.2 Build: 13 by SampleUser@Realm");
                // The 1 ms queue timer can send !info's two lines doubled or swapped.
                var info = new HashSet<string>();
                // Reads at most three lines and stops once two distinct ones are seen. The uptime
                // line is reduced to a key because its numbers change.
                for (int i = 0; i < 3 && info.Count < 2; i++)
                {
                    var l = b.Next();
                    info.Add(l != null && Regex.IsMatch(l, @"^CHAT Uptime: \d+ days, \d+ hours, \d+ minutes, \d+ seconds\.$") ? "uptime" : l);
                }
                Assert.Equal(new[] { "CHAT Bancount: 0", "uptime" }, info.OrderBy(l => l));
            }
        }

        [Fact]
        public void Set_changes_access_only_below_the_callers_own()
        {
            // mod is seeded with two spaces before the access and still gets access 7.
            using (var b = new BotRun("SetBot", users: new[] { "mod  7" }).Login("admin", "mod", "bob"))
            {
                b.Talk("admin", "!set bob 5");
                // mod, at access 7, can neither set bob to 9 nor change admin, who has more
                // access.
                b.Talk("mod", "!set bob 9", "!set admin 3");
                b.Expect("CHAT bob access has been changed from 0 to 5.",
                    "CHAT Cannot change access for bob for you cannot add people with greater access.",
                    "CHAT Cannot change access for admin for the user has greater or equal access to you.");
                Assert.Contains("bob 5", File.ReadAllLines(b.PathOf("users.txt")));
            }
        }

        [Fact]
        public void Commands_lists_commands_txt_and_reload_rereads_the_lists()
        {
            using (var b = new BotRun("ReloadBot").Login("admin", "newbie"))
            {
                File.WriteAllLines(b.PathOf("commands.txt"), new[] { "first line", "second line" });
                // The new user is appended while the bot runs, so newbie only gets access 1 from
                // the reload.
                File.AppendAllLines(b.PathOf("users.txt"), new[] { "newbie 1" });
                b.Talk("admin", "!commands", "!reload");
                b.Expect("CHAT first line", "CHAT second line", "CHAT All settings reloaded.");
                b.Talk("newbie", "!whoami");
                b.Expect("CHAT Your access is: 1");
            }
        }

        [Fact]
        public void Trigger_is_told_and_changed()
        {
            using (var b = new BotRun("TriggerBot").Login("admin"))
            {
                b.Talk("admin", "?trigger", "!settrigger ~", "!whoami", "~whoami");
                b.Expect("CHAT My trigger is ! [ Alt + 033 ] ", "CHAT Trigger is set to ~ [ Alt + 126 ] ", "CHAT Your access is: 10");
                Assert.Contains("Trigger=~", File.ReadAllLines(b.PathOf("config.txt")));
                // After the change, commands work with the new two-character trigger.
                b.Talk("admin", "~settrigger ##", "?trigger", "##whoami");
                b.Expect("CHAT Trigger is set to ## [ Alt + 035 ] ", "CHAT My trigger is ## [ Alt + 035 ] ", "CHAT Your access is: 10");
            }
        }
    }
}
