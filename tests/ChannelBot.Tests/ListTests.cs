/*
 * Checks the autoban and tagban commands. Each one toggles an entry, bans or unbans as needed,
 * lists the entries and rewrites its file.
 */
using System.IO;
using Xunit;

namespace ChannelBot.Tests
{
    public class ListTests
    {
        [Fact]
        public void Autoban_toggles_a_lower_user_and_is_listed_and_saved()
        {
            using (var b = new BotRun("AutobanBot", users: new[] { "mod 7" }).Login("admin", "mod", "bob"))
            {
                b.Talk("admin", "!autoban Bob");
                b.Expect("CHAT Adding autoban Bob.", "CHAT /ban Bob Autoban");
                // The file stores the name in lower case, while the chat lines keep the case as
                // typed.
                Assert.Equal(new[] { "bob" }, File.ReadAllLines(b.PathOf("autobans.txt")));
                b.Talk("admin", "!autobans", "!autoban bob");
                b.Talk("mod", "!autoban admin");
                // mod has access 7, so mod cannot autoban the higher admin.
                b.Expect("CHAT Autobans: bob", "CHAT Removing autoban bob.", "CHAT /unban bob",
                    "CHAT Cannot autoban admin for he has equal to or greater access.");
                Assert.Empty(File.ReadAllLines(b.PathOf("autobans.txt")));
            }
        }

        [Fact]
        public void Tagbans_are_listed_six_a_line_and_toggled()
        {
            using (var b = new BotRun("TagBot", tagbans: new[] { "t1", "t2", "t3", "t4", "t5", "t6", "t7" }).Login("admin"))
            {
                b.Talk("admin", "!tagbans", "!tagban [xx]*", "!tagban T1");
                // The seven tagbans are listed six to a line. T1 removes t1 regardless of case,
                // and a new entry is written last in the file.
                b.Expect("CHAT Tagbans: t1, t2, t3, t4, t5, t6", "CHAT Tagbans: t7", "CHAT Adding tagban: [xx]*", "CHAT Removing tagban: T1");
                Assert.Equal(new[] { "t2", "t3", "t4", "t5", "t6", "t7", "[xx]*" }, File.ReadAllLines(b.PathOf("tagbans.txt")));
            }
        }
    }
}
