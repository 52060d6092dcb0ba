/*
 * Runs a console Battle.net channel-moderation bot. Main loads the access database, the tagban and
 * autoban lists and the settings, attaches static handlers to BattleNetClient events and connects,
 * then reads console lines until /exit. Channel state is held in shared static lists (Users with
 * its parallel joinTimes, Bans, UOps, shamans), which the channel, flag and info handlers keep
 * current. Chat, emotes and whispers go to commands, which checks the sender's level in db and
 * turns a matched command into queued chat lines or clan packets. Every chat line passes through
 * enqueue into bnetqueue, and queueTimer_Elapsed sends one line per tick with a delay that grows
 * with message length.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BNSharp;
using BNSharp.MBNCSUtil;
using BNSharp.Net;
using BNSharp.BattleNet.Clans;
using System.Timers;
using System.Text.RegularExpressions;
using System.IO;
namespace Bot
{
    class Program
    {
        /// <summary>
        /// Shown as the console title and queued back by the ver, about and version commands.
        /// </summary>
        static string myver = "OpsBot v0.4.2 Build: 13 by SampleUser@Realm";
        /// <summary>
        /// Access database. getaccess returns an integer level for a lowercased name, and commands
        /// treats 0 as not added. Each command compares the sender's level against its own
        /// threshold.
        /// </summary>
        static clsBotdb db = new clsBotdb();
        /// <summary>
        /// Tag patterns. preparecheck turns wildcard text into a regular-expression string for mass
        /// ban, kick and unban. On join, get returns a reason, or an empty string when nothing
        /// matches.
        /// </summary>
        static clsTagban tagban = new clsTagban();
        /// <summary>
        /// Names banned on sight. get gives a bool for a lowercased name, the autoban command
        /// toggles membership, and client_UserJoined checks it.
        /// </summary>
        static clsAutoban autoban = new clsAutoban();
        /// <summary>
        /// Paces outgoing chat. Each tick sends at most one queued line and then resets its own
        /// Interval.
        /// </summary>
        static System.Timers.Timer queueTimer = new System.Timers.Timer();
        /// <summary>
        /// Drives the two-tick shaman rank change. Only the ddp command starts it.
        /// </summary>
        static System.Timers.Timer ddpTimer = new System.Timers.Timer();
        /// <summary>
        /// FIFO of outgoing chat lines. enqueue appends to the end and queueTimer_Elapsed takes
        /// index 0. Every access locks on this list itself.
        /// </summary>
        static ArrayList bnetqueue = new ArrayList();
        /// <summary>
        /// Lowercased names of users now in the channel, with names containing '*' kept in their
        /// "*name" form. Entry i pairs with joinTimes[i].
        /// </summary>
        static ArrayList Users = new ArrayList();
        /// <summary>
        /// DateTime.Now.Ticks taken when the matching Users entry was added. The chat and emote
        /// handlers use it to measure how soon after joining someone speaks.
        /// </summary>
        static ArrayList joinTimes = new ArrayList();
        /// <summary>
        /// Lowercased names that server info messages reported as banned. The unban wildcard and
        /// the ban-evasion check on join read from it. It is cleared on every channel join.
        /// </summary>
        static ArrayList Bans = new ArrayList();

        /// <summary>
        /// Holds the trigger, product code, channel name, the pingban and automod switches, the
        /// pingban rules and the isd2 flag. Commands that change it call set.save straight away.
        /// </summary>
        static Settings set = new Settings();
        /// <summary>
        /// Lowercased names that carry the channel-operator flag. Wildcard ban and kick pass over
        /// them.
        /// </summary>
        static ArrayList UOps = new ArrayList();

        /// <summary>
        /// True until the first JoinedChannel queues /join for the configured channel. The
        /// reconnect command sets it again.
        /// </summary>
        static bool firstjoin = true;
        /// <summary>
        /// Whether the bot itself holds operator status. Join-time bans and Automod act only while
        /// it is true.
        /// </summary>
        static bool ops = false;

        /// <summary>
        /// Ends the console loop. It is set by typing /exit or by the quit command.
        /// </summary>
        static bool exit = false;

        /// <summary>
        /// Lowercased clan members of shaman rank. The clan member list and member status events
        /// fill it, and ddpTimer_Elapsed walks it.
        /// </summary>
        static ArrayList shamans = new ArrayList();
        /// <summary>
        /// Selects the branch of ddpTimer_Elapsed: 0 demotes, any other value restores and stops.
        /// The ddp command resets it to 0.
        /// </summary>
        static int ddpStep = 0;
        /// <summary>
        /// The single connection that every handler sends through.
        /// </summary>
        static BattleNetClient client;
        /// <summary>
        /// All persistent data loads before the client exists and before any handler is attached.
        /// The queue timer starts before connecting, so lines queued during login go out as soon as
        /// they arrive.
        /// </summary>
        static void Main(string[] args)
        {
            db.load();
            tagban.load();
            autoban.load();
            Console.Title = myver;
            queueTimer.Elapsed += new System.Timers.ElapsedEventHandler(queueTimer_Elapsed);
            ddpTimer.Elapsed += new System.Timers.ElapsedEventHandler(ddpTimer_Elapsed);
            // This 1 ms start makes the first queued line go out almost at once. After that,
            // queueTimer_Elapsed sets the pacing interval.
            queueTimer.Interval = 1;
            queueTimer.Start();
            // Settings load after the timers are wired but before the client is built, because
            // BattleNetClient takes set as its configuration.
            set.load();
            db.save();
            set.save();

            // Each handler below is attached before Connect, so no event from the first connection
            // is missed.
            client = new BattleNetClient(set);
            client.UserJoined += new UserEventHandler(client_UserJoined);
            client.UserSpoke += new ChatMessageEventHandler(client_UserSpoke);
            client.WhisperReceived += new ChatMessageEventHandler(client_WhisperReceived);
            client.UserShown += new UserEventHandler(client_UserShown);
            client.Connected += new EventHandler((object e, EventArgs f) =>
            {
                Console.WriteLine("Connected to {0}", client.Settings.Server);
            });
            client.Error += new BNSharp.ErrorEventHandler(client_Error);
            client.EventExceptionThrown += new EventExceptionEventHandler(client_EventExceptionThrown);
            client.LoginSucceeded += new EventHandler((object e, EventArgs f) =>
                    {
                        Console.WriteLine("Login accepted for {0}", client.Settings.Username);
                    });
            client.UserLeft += new UserEventHandler(client_UserLeft);
            client.ServerBroadcast += new ServerChatEventHandler(client_ServerBroadcast);
            client.Information += new InformationEventHandler(client_Information);
            client.InformationReceived += new ServerChatEventHandler(client_InformationReceived);
            client.EnteredChat += new EnteredChatEventHandler(client_EnteredChat);
            client.JoinedChannel += new ServerChatEventHandler(client_JoinedChannel);
            client.UserFlagsChanged += new UserEventHandler(client_UserFlagsChanged);
            client.UserEmoted += new ChatMessageEventHandler(client_UserEmoted);
            client.ClanMemberListReceived += new ClanMemberListEventHandler(client_CList);
            client.ClanRankChanged += new ClanRankChangeEventHandler(client_clan_rankchange);
            client.ClanMemberStatusChanged += new ClanMemberStatusEventHandler(client_clan_memberstatus);
            // For the STAR and SEXP product codes only a notice is printed and no connection is
            // made. The console loop below runs either way.
            if (set.Client.ToUpper() == ("STAR") || set.Client.ToUpper() == ("SEXP"))
            {
                Console.WriteLine("STARCRAFT AND STARCRAFT BROODWAR ARE NOT SUPPORTED AT THIS TIME");
            }
            else
            {
                client.Connect();
            }
            // /exit and /channel are matched after ToLower, so case does not matter. Every other
            // console line, slash commands included, is queued as outgoing chat through enqueue.
            do
            {
                string msg = Console.ReadLine();
                if (msg.ToLower().Equals("/exit", StringComparison.Ordinal))
                {
                    exit = true;
                }
                else if (msg.ToLower().Equals("/channel", StringComparison.Ordinal))
                {
                    showchannel();
                }
                else
                {
                    enqueue(msg);
                }
            }
            while (!exit == true);
            // The quit command also sets exit, but this loop only sees it after the next console
            // line is read, because ReadLine blocks.
            client.Close();
            System.Console.WriteLine("<" + DateTime.Now.TimeOfDay + "> Disconnected; press <enter> to exit.");
            System.Console.ReadLine();
        }
        /// <summary>
        /// Console-only dump of the channel list. The current tick is printed in the header so that
        /// each user's join tick can be compared with it.
        /// </summary>
        private static void showchannel()
        {
            Console.WriteLine("USERS IN CHANNEL {0}: CURRENT TICK - {1}", Users.Count, DateTime.Now.Ticks);
            int i;
            // This assumes Users and joinTimes have the same length. A shorter joinTimes throws when read
            // here.
            for (i = 0; i != Users.Count; i++)
            {
                Console.WriteLine(Users[i] + " : " + joinTimes[i]);
            }
        }
        /// <summary>
        /// Environment.TickCount counts milliseconds since the system started, so this reports
        /// machine uptime, not bot uptime. For example, 90061000 ms gives "1 days, 1 hours, 1
        /// minutes, 1 seconds."
        /// </summary>
        private static string SystemUptime()
        {
            TimeSpan time = TimeSpan.FromMilliseconds(Environment.TickCount);
            return "Uptime: " + time.Days + " days, " + time.Hours + " hours, " + time.Minutes + " minutes, " + time.Seconds + " seconds.";
        }
        /// <summary>
        /// Random.Next excludes the upper bound, so rnd(10, 700) returns 10 to 699. The queue timer
        /// uses it to add jitter to its delays.
        /// </summary>
        private static int rnd(int min, int max)
        {
            Random rn = new Random();
            return rn.Next(min, max);
        }
        /// <summary>
        /// Central dispatcher, called with the sender name (already in "*name" form) and the raw
        /// text from chat, emotes and whispers. Messages with a space go to the argument commands
        /// and messages without one go to the bare commands. Every test is a separate if rather
        /// than else-if, so one message can match several commands. For example, bare "info" runs
        /// both the uptime and the bancount replies. Access is always looked up by the lowercased
        /// sender name.
        /// </summary>
        private static void commands(string username, string message)
        {

            // ?trigger needs no trigger prefix, so any user with access above 0 can ask for the
            // trigger.
            if (message.ToLower().Equals("?trigger") && db.getaccess(username.ToLower()) > 0)
            {
                // The Alt code is the first character's numeric value. Values below 100 get a
                // leading 0: '!' is 33 and shows as "Alt + 033", while '~' is 126 and shows as
                // "Alt + 126".
                char trigger = set.Trigger[0];
                int atrigger = trigger;
                if (atrigger < 100)
                {
                    enqueue("My trigger is " + set.Trigger + " [ Alt + 0" + atrigger + " ] ");
                }
                else
                {
                    enqueue("My trigger is " + set.Trigger + " [ Alt + " + atrigger + " ] ");
                }

            }
            // In C# the literal "\\\\" is two backslash characters. That prefix works whatever the
            // configured trigger is.
            if (message.StartsWith(set.Trigger) || message.StartsWith(("\\\\")) == true)
            {
                // array[0] is the prefixed command word and array[1] onward are the arguments.
                // Splitting on single spaces means two spaces in a row produce an empty argument.
                if (message.Contains(' ') == true)
                {
                    string[] array = message.Split(' ');
                    string cmd = array[0];
                    // Only the prefix is stripped: 2 characters for the backslash form, otherwise
                    // the trigger's length. With trigger "." the text ".ban foo" gives "ban". The
                    // command word is not lowercased here, unlike the bare-command branch.
                    if (cmd.StartsWith(("\\\\")) == true)
                    {
                        cmd = cmd.Remove(0, 2);
                    }
                    else
                    {
                        cmd = cmd.Remove(0, set.Trigger.Length);
                    }
                    // Stores one rule string that client_UserJoined parses: comma-separated
                    // entries, each a comparison character (>, < or =) followed by a number, such
                    // as ">300,<5". Only the first word is kept.
                    if (cmd == "pingban" && db.getaccess(username.ToLower()) > 7)
                    {
                        set.pingbans = array[1];
                        enqueue("Pingbans are now set to: " + set.pingbans);
                        set.save();
                    }
                    // Only the first word after the command becomes the trigger, and it is saved
                    // before the confirmation is built from it.
                    if (cmd == "settrigger" && db.getaccess(username.ToLower()) > 8)
                    {
                        set.Trigger = array[1];
                        set.save();
                        // The Alt code shown is that of the trigger's first character.
                        char trigger = set.Trigger[0];
                        int atrigger = trigger;
                        if (atrigger < 100)
                        {
                            enqueue("Trigger is set to " + set.Trigger + " [ Alt + 0" + atrigger + " ] ");
                        }
                        else
                        {
                            enqueue("Trigger is set to " + set.Trigger + " [ Alt + " + atrigger + " ] ");
                        }
                    }
                    // Only for the WAR3 and W3XP codes. The remaining words are joined back with
                    // single spaces, and the result goes only to the console, not to the channel.
                    if (cmd == "setmotd" && db.getaccess(username.ToLower()) > 8)
                    {
                        if (set.Client.ToUpper() == "WAR3" || set.Client.ToUpper() == "W3XP")
                        {
                            string msg = array[1];
                            for (int i = 2; i < (array.Length); i++)
                            {
                                msg = msg + " " + array[i];
                            }
                            client.SetClanMessageOfTheDay(msg);
                            Console.WriteLine("New clan message set to: {0}", msg);
                        }
                    }
                    // Needs a target name and a rank word. The rank byte is 1 for peon, 2 for
                    // grunt and 3 for shaman. Any other word sends nothing, but the console line
                    // below is still printed.
                    if (cmd == "setrank" && db.getaccess(username.ToLower()) > 8)
                    {
                        int i = array.Count();
                        if (i > 2)
                        {
                            // Uses the same packet ID as ddpTimer_Elapsed: a four-character
                            // string, then the target name, then the rank byte appended in the
                            // switch.
                            BncsPacket rankPacket = new BncsPacket(0x7A);
                            rankPacket.InsertDwordString("XX12");
                            rankPacket.InsertCString(array[1]);
                            switch (array[2].ToLower())
                            {
                                case "peon":
                                    rankPacket.InsertByte(1);
                                    client.Send(rankPacket);
                                    break;
                                case "grunt":
                                    rankPacket.InsertByte(2);
                                    client.Send(rankPacket);
                                    break;
                                case "shaman":
                                    rankPacket.InsertByte(3);
                                    client.Send(rankPacket);
                                    break;
                            }
                            Console.WriteLine("Set {0} To Rank {1}", array[1], array[2]);
                        }
                    }
                    // A toggle that needs level 7 or more and strictly more access than the
                    // target. A listed name is removed and unbanned, an unlisted one is added and
                    // banned, and the list is saved each time.
                    if (cmd == "autoban")
                    {
                        int attacker = db.getaccess(username.ToLower());
                        int defender = db.getaccess(array[1].ToLower());
                        if (attacker >= 7)
                        {
                            if (attacker > defender)
                            {
                                if (autoban.get(array[1].ToLower()))
                                {
                                    enqueue("Removing autoban " + array[1] + ".");
                                    autoban.rem(array[1].ToLower());
                                    autoban.save();
                                    enqueue("/unban " + array[1]);
                                }
                                else
                                {
                                    enqueue("Adding autoban " + array[1] + ".");
                                    autoban.add(array[1].ToLower());
                                    autoban.save();
                                    enqueue("/ban " + array[1] + " Autoban");
                                }
                            }
                            else
                            {
                                enqueue("Cannot autoban " + array[1] + " for he has equal to or greater access.");
                            }
                        }
                    }
                    // The WAR3 and W3XP cases are identical. Any other product code ignores the
                    // command. The announcement is queued but the packet is sent at once, so the
                    // invite can go out before the chat line does.
                    if (cmd == "invite")
                    {
                        switch (set.Client.ToUpper())
                        {
                            case "WAR3":
                                if (db.getaccess(username.ToLower()) > 5)
                                {
                                    BncsPacket invitePacket = new BncsPacket(0x77);
                                    invitePacket.InsertDwordString("XX13");
                                    invitePacket.InsertCString(array[1]);
                                    enqueue("Inviting " + array[1]);
                                    client.Send(invitePacket);
                                }
                                break;
                            case "W3XP":
                                if (db.getaccess(username.ToLower()) > 5)
                                {
                                    BncsPacket invitePacket = new BncsPacket(0x77);
                                    invitePacket.InsertDwordString("XX13");
                                    invitePacket.InsertCString(array[1]);
                                    enqueue("Inviting " + array[1]);
                                    client.Send(invitePacket);
                                }
                                break;
                        }
                    }
                    // A toggle for a lowercased pattern, saved right away. Adding one bans nobody
                    // now; it only affects later joins through tagban.get.
                    if (cmd == "tagban" && db.getaccess(username.ToLower()) >= 7)
                    {
                        if (tagban.exist(array[1].ToLower()))
                        {
                            enqueue("Removing tagban: " + array[1]);
                            tagban.rem(array[1].ToLower());
                            tagban.save();
                        }
                        else
                        {
                            enqueue("Adding tagban: " + array[1]);
                            tagban.add(array[1].ToLower());
                            tagban.save();
                        }
                    }
                    // Level 9 or more. The rejoined words go to the queue as-is, so they can also
                    // be slash commands such as /kick.
                    if (cmd == "say" && db.getaccess(username.ToLower()) >= 9)
                    {
                        string message2 = array[1];
                        for (int i = 2; i < array.Length; i++)
                        {
                            message2 = message2 + " " + array[i];
                        }
                        enqueue(message2);
                    }
                    // A target with '*' is a wildcard over the people now in the channel.
                    // Otherwise it is a single ban that carries the remaining words as the reason.
                    if (cmd == "ban" || cmd == "b")
                    {
                        int attacker = db.getaccess(username.ToLower());
                        if (attacker >= 7)
                        {
                            // Both the pattern and each channel name pass through preparecheck,
                            // with stars stripped from the name first. Users with any access, or
                            // with operator status, are skipped. Each reason word gets a leading
                            // space, so ".ban foo* spam" queues "/ban <name> spam".
                            if (array[1].Contains('*') == true)
                            {
                                Regex r = new Regex(tagban.preparecheck(array[1].ToLower()));
                                String s = "";
                                String reason = "";
                                if (array.Length > 2)
                                {
                                    for (int i = 2; i < array.Length; i++)
                                    {
                                        reason = reason + " " + array[i];
                                    }
                                }
                                for (int i = 0; i != Users.Count; i++)
                                {
                                    s = tagban.preparecheck(Users[i].ToString().ToLower().Replace("*", ""));
                                    Match m = r.Match(s);
                                    if (m.Success && db.getaccess(Users[i].ToString().ToLower()) == 0 && !UOps.Contains(Users[i].ToString().ToLower()))
                                    {
                                        enqueue("/ban " + Users[i].ToString() + reason);
                                        continue;
                                    }
                                }
                            }
                            else
                            {
                                // A single name is looked up lowercased, like the other access
                                // lookups.
                                int defender = db.getaccess(array[1].ToLower());
                                // Strictly greater, so two users of equal level cannot ban each
                                // other.
                                if (attacker > defender)
                                {
                                    string temp = array[1];
                                    for (int i = 2; i < array.Length; i++)
                                    {
                                        temp = temp + " " + array[i];
                                    }
                                    enqueue("/ban " + temp);
                                }
                                else
                                {
                                    enqueue("Cannot ban a user with equal or greater access");
                                }
                            }
                        }
                    }

                    // Level 7 or more, with no access comparison. A wildcard is matched against
                    // Bans rather than Users, because banned users are no longer in the channel.
                    if (cmd == "unban" || cmd == "u")
                    {
                        if (db.getaccess(username.ToLower()) >= 7)
                        {
                            if (array[1].Contains('*') == true)
                            {
                                Regex r = new Regex(tagban.preparecheck(array[1].ToLower()));
                                String s = "";
                                for (int i = 0; i != Bans.Count; i++)
                                {
                                    s = tagban.preparecheck(Bans[i].ToString().ToLower().Replace("*", ""));
                                    Match m = r.Match(s);
                                    if (m.Success)
                                    {
                                        enqueue("/unban " + Bans[i]);
                                    }

                                }
                            }
                            else
                            {
                                enqueue("/unban " + array[1]);
                            }
                        }

                    }
                    // Works like ban, with the same wildcard and access rules, but needs only
                    // level 3.
                    if (cmd == "kick" || cmd == "k")
                    {
                        int attacker = db.getaccess(username.ToLower());
                        if (attacker >= 3)
                        {
                            if (array[1].Contains('*') == true)
                            {
                                Regex r = new Regex(tagban.preparecheck(array[1].ToLower()));
                                String s = "";
                                String reason = "";
                                if (array.Length > 2)
                                {
                                    for (int i = 2; i < array.Length; i++)
                                    {
                                        reason = reason + " " + array[i];
                                    }
                                }
                                for (int i = 0; i != Users.Count; i++)
                                {
                                    s = tagban.preparecheck(Users[i].ToString().ToLower().Replace("*", ""));
                                    Match m = r.Match(s);
                                    if (m.Success && db.getaccess(Users[i].ToString().ToLower()) == 0 && !UOps.Contains(Users[i].ToString().ToLower()))
                                    {
                                        enqueue("/kick " + Users[i].ToString() + reason);
                                        continue;
                                    }
                                }
                            }
                            else
                            {
                                int defender = db.getaccess(array[1].ToLower());
                                if (attacker > defender)
                                {
                                    string temp = array[1];
                                    for (int i = 2; i < array.Length; i++)
                                    {
                                        temp = temp + " " + array[i];
                                    }
                                    enqueue("/kick " + temp);
                                }
                                else
                                {
                                    enqueue("Cannot kick a user with equal or greater access");
                                }
                            }
                        }
                    }
                    // A level of 0 is reported as not added, so a user explicitly set to 0 looks
                    // the same as one never added.
                    if (cmd == "whois" || cmd == "find")
                    {
                        if (db.getaccess(username.ToLower()) >= 1)
                        {
                            int access = db.getaccess(array[1].ToLower());
                            if (access == 0)
                            {
                                enqueue("That user is not added.");
                            }
                            else
                            {
                                enqueue(array[1] + " has the access of " + access);
                            }
                        }
                    }
                    // Three conditions: the sender has more than 1, strictly more than the target,
                    // and at least the new level. A sender at 7 can raise a user at 3 to 7 but not
                    // to 8, and cannot touch a user at 7. array[2] goes through Convert.ToInt32,
                    // so it must be an integer.
                    if (cmd == "set")
                    {
                        int attacker = db.getaccess(username.ToLower());
                        if (attacker > 1)
                        {
                            int defender = db.getaccess(array[1].ToLower());
                            if (attacker > defender)
                            {
                                int newAccess = Convert.ToInt32(array[2]);
                                if (attacker >= newAccess)
                                {
                                    enqueue(array[1] + " access has been changed from " + defender + " to " + newAccess + ".");
                                    db.add(array[1].ToLower(), newAccess);
                                    db.save();
                                }
                                else
                                {
                                    enqueue("Cannot change access for " + array[1] + " for you cannot add people with greater access.");
                                }
                            }
                            else
                            {
                                enqueue("Cannot change access for " + array[1] + " for the user has greater or equal access to you.");
                            }
                        }
                    }
                    // /designate must be queued before /rejoin. The queue keeps that order because
                    // each line is distinct and is sent in turn.
                    if (cmd == "op")
                    {
                        if (db.getaccess(username.ToLower()) > 7)
                        {
                            enqueue("/designate " + array[1]);
                            enqueue("/rejoin");
                        }
                    }
                    // Makes the same designate and rejoin moves as op, then resets ddpStep and
                    // starts the shaman rank cycle. WAR3 or W3XP only, level above 8.
                    if (cmd == "ddp")
                    {
                        if ((set.Client.ToUpper() == "WAR3" || set.Client.ToUpper() == "W3XP") && db.getaccess(username.ToLower()) > 8)
                        {
                            enqueue("/designate " + array[1]);
                            enqueue("/rejoin");
                            ddpStep = 0;
                            ddpTimer.Start();
                        }
                    }
                }
                else
                {
                    // The whole message is lowercased here, so bare commands ignore case, while
                    // argument commands do not. The prefix is removed as above: 2 characters for
                    // backslashes, otherwise the trigger length.
                    string cmd = message.ToLower();
                    cmd = cmd.Remove(0, cmd.StartsWith("\\\\") ? 2 : set.Trigger.Length);
                    // firstjoin is set again so that the first JoinedChannel after reconnecting
                    // queues /join for the configured channel.
                    if (cmd == "reconnect" || cmd == "re")
                    {

                        if (db.getaccess(username.ToLower()) > 9)
                        {
                            client.Close();
                            client.Connect();
                            firstjoin = true;
                        }
                    }
                    // Closes the connection and sets exit. The console loop still waits for one
                    // more input line before Main finishes.
                    if (cmd == "quit" && db.getaccess(username.ToLower()) > 9)
                    {
                        client.Close();
                        exit = true;
                    }
                    // Lists six names per line. With 8 tagbans, names 1 to 6 fill the first line,
                    // name 7 queues it and starts a new line, and the end queues "Tagbans: n7,
                    // n8". An empty list still queues "Tagbans: " with nothing after it.
                    if (cmd == "tagbans" && db.getaccess(username.ToLower()) > 0)
                    {
                        ArrayList tbans = tagban.getlist();
                        int namesOnLine = 0;
                        string tbanmsg = "";
                        for (int i = 0; i != tbans.Count; i++)
                        {
                            if (namesOnLine <= 0)
                            {
                                tbanmsg = tbans[i].ToString();
                                namesOnLine++;
                            }
                            else if (namesOnLine > 0 && namesOnLine < 6)
                            {
                                tbanmsg = tbanmsg + ", " + tbans[i].ToString();
                                namesOnLine++;
                            }
                            else
                                if (namesOnLine > 5)
                                {
                                    enqueue("Tagbans: " + tbanmsg);
                                    tbanmsg = tbans[i].ToString();
                                    namesOnLine = 1;
                                }
                        }
                        enqueue("Tagbans: " + tbanmsg);
                    }
                    // Same six-per-line layout as tagbans, read from the autoban list.
                    if (cmd == "autobans" && db.getaccess(username.ToLower()) > 0)
                    {
                        ArrayList tbans = autoban.getlist();
                        int namesOnLine = 0;
                        string tbanmsg = "";
                        for (int i = 0; i != tbans.Count; i++)
                        {
                            if (namesOnLine <= 0)
                            {
                                tbanmsg = tbans[i].ToString();
                                namesOnLine++;
                            }
                            else if (namesOnLine > 0 && namesOnLine < 6)
                            {
                                tbanmsg = tbanmsg + ", " + tbans[i].ToString();
                                namesOnLine++;
                            }
                            else
                                if (namesOnLine > 5)
                                {
                                    enqueue("Autobans: " + tbanmsg);
                                    tbanmsg = tbans[i].ToString();
                                    namesOnLine = 1;
                                }
                        }
                        enqueue("Autobans: " + tbanmsg);
                    }
                    // Queues each line of commands.txt from the current directory. The loop reads
                    // first and then checks Peek, so an empty file gives a null line and queues
                    // nothing. Identical lines collapse while one of them is still queued, because
                    // enqueue drops exact duplicates.
                    if (cmd == "commands" && db.getaccess(username.ToLower()) > 0)
                    {
                        string rootPath = System.Environment.CurrentDirectory;
                        String line = "1";
                        String commandsPath = rootPath.Insert(rootPath.Length, "\\commands.txt");
                        StreamReader sr = new StreamReader(commandsPath);
                        do
                        {
                            line = sr.ReadLine();
                            if (line != null)
                            {
                                enqueue(line);
                            }
                        } while (sr.Peek() != -1);
                        sr.Dispose();
                        sr.Close();
                    }
                    // Reloads the database and both ban lists, but not the settings. The reply is
                    // queued before the loads run.
                    if ((cmd == "reload") && db.getaccess(username.ToLower()) >= 1)
                    {
                        enqueue("All settings reloaded.");
                        db.load();
                        tagban.load();
                        autoban.load();
                    }
                    if ((cmd == "uptime" || cmd == "timeup" || cmd == "info") && db.getaccess(username.ToLower()) >= 1)
                    {
                        enqueue(SystemUptime());
                    }
                    if ((cmd == "bc" || cmd == "bancount" || cmd == "info") && db.getaccess(username.ToLower()) >= 1)
                    {
                        enqueue("Bancount: " + Bans.Count);
                    }
                    // The queue is cleared under its lock, so the confirmation becomes the only
                    // pending line.
                    if ((cmd == "cq" || cmd == "clearqueue") && db.getaccess(username.ToLower()) >= 1)
                    {
                        lock (bnetqueue) bnetqueue.Clear();
                        enqueue("Queue Cleared.");
                    }
                    // Toggles Automod and saves it. Automod is the ban for chatting or emoting
                    // within about a second of joining.
                    if ((cmd == "automod" || cmd == "am") && db.getaccess(username.ToLower()) >= 7)
                    {
                        if (!(set.automod))
                        {
                            set.automod = true;
                            enqueue("Automod status: " + set.automod);
                            set.save();
                        }
                        else
                        {
                            set.automod = false;
                            enqueue("Automod status: " + set.automod);
                            set.save();
                        }
                    }

                    // The bare form toggles pingban on or off, while the argument form sets the
                    // rules. The reply shows both.
                    if ((cmd == "pingban") && db.getaccess(username.ToLower()) >= 7)
                    {
                        if (!(set.pingban))
                        {
                            set.pingban = true;
                            enqueue("Pingban status: " + set.pingban + " pingbans are " + set.pingbans);
                            set.save();
                        }
                        else
                        {
                            set.pingban = false;
                            enqueue("Pingban status: " + set.pingban + " pingbans are " + set.pingbans);
                            set.save();
                        }
                    }
                    if ((cmd == "ver" || cmd == "about" || cmd == "version") && db.getaccess(username.ToLower()) >= 1)
                    {
                        enqueue(myver);
                    }
                    if ((cmd == "whoami") && db.getaccess(username.ToLower()) >= 1)
                    {
                        enqueue("Your access is: " + db.getaccess(username.ToLower()));
                    }
                }
            }
        }

        /// <summary>
        /// This runs on a two-step timer started by ddp. On the first tick (ddpStep 0) every
        /// tracked shaman is set to rank byte 2. The interval is then set to 8 s, and on the second
        /// tick each is set back to byte 3 and the timer stops.
        /// </summary>
        private static void ddpTimer_Elapsed(object sender, EventArgs e)
        {
            if (ddpStep == 0)
            {
                for (int i = 0; i != shamans.Count; i++)
                {
                    BncsPacket rankPacket = new BncsPacket(0x7A);
                    // A fixed prefix plus the list index, so each packet sent in one tick carries
                    // a different string.
                    rankPacket.InsertDwordString("XXX" + i.ToString());
                    rankPacket.InsertCString(shamans[i].ToString());
                    rankPacket.InsertByte(2);
                    client.Send(rankPacket);
                }
                // This interval applies only from the second tick on. The first tick uses whatever
                // interval ddpTimer held when it was started.
                ddpTimer.Interval = 8000;
                // From here on the else branch runs, until the ddp command sets ddpStep back to 0.
                ddpStep = 1;
            }
            else
            {
                for (int i = 0; i != shamans.Count; i++)
                {
                    BncsPacket rankPacket = new BncsPacket(0x7A);
                    rankPacket.InsertDwordString("YYY" + i.ToString());
                    rankPacket.InsertCString(shamans[i].ToString());
                    rankPacket.InsertByte(3);
                    client.Send(rankPacket);
                }
                // The interval is left at 8000, so after the first run each later ddp waits 8 s
                // before its first tick too. The first run waits the library default of 100 ms.
                ddpTimer.Stop();
            }
        }
        private static void queueTimer_Elapsed(object sender, EventArgs e)
        {
            // This loop runs exactly once. The early returns inside it leave the handler for that
            // tick. Ticks can overlap, so each takes the queue's lock, and a line is sent and
            // removed by one tick only.
            lock (bnetqueue)
            for (int i2 = 0; i2 != 1; i2++)
            {
                if (bnetqueue.Count >= 1)
                {

                    string message = bnetqueue[0].ToString();
                    if (message.Contains(" "))
                    {
                        string[] temp = message.Split(' ');
                        // Users holds lowercased names, so a ban for someone not in the channel is
                        // dropped with nothing sent. An interval of 1 lets the next line be
                        // checked almost at once.
                        if (temp[0] == "/ban" && !Users.Contains(temp[1].ToLower()))
                        {
                            queueTimer.Interval = 1;
                            bnetqueue.RemoveAt(0);
                            return;
                        }
                        else if (temp[0] == "/ban" && temp[1].ToLower().Replace("*", "") == uniuser.ToLower())
                        {
                            queueTimer.Interval = 1;
                            bnetqueue.RemoveAt(0);
                            return;
                        }
                        else if (temp[0] == "/ban" && set.isd2 == true)
                        {
                            if (!temp[1].Contains('*'))
                            {
                                temp[1] = "*" + temp[1];
                                message = "";
                                for (int i = 0; i != temp.Length; i++)
                                {
                                    message = message + temp[i] + " ";
                                }
                            }
                        }
                        else if (temp[0] == "/unban" && set.isd2 == true)
                        {
                            if (!temp[1].Contains('*'))
                            {
                                temp[1] = "*" + temp[1];
                                message = "";
                                for (int i = 0; i != temp.Length; i++)
                                {
                                    message = message + temp[i] + " ";
                                }
                            }
                        }
                    }
                    // The delay grows with length. A 20-character line waits 3400 + 600 + 10 to
                    // 699, so 4010 to 4699 ms. A 60-character line waits 4400 + 3600 + jitter, so
                    // 8010 to 8699 ms. The line is removed only after SendMessage returns.
                    if (message.Length > 0 & message.Length <= 59)
                    {
                        queueTimer.Interval = 3400 + (message.Length * 30) + rnd(10, 700);
                        client.SendMessage(message);
                        bnetqueue.RemoveAt(0);
                        System.Console.WriteLine("<" + DateTime.Now.TimeOfDay + "> ME: {0}", message);
                    }
                    else if (message.Length >= 60)
                    {
                        queueTimer.Interval = 4400 + (message.Length * 60) + rnd(10, 700);
                        client.SendMessage(message);
                        bnetqueue.RemoveAt(0);
                        System.Console.WriteLine("<" + DateTime.Now.TimeOfDay + "> ME: {0}", message);
                    }
                    else
                    {
                        // Only an empty line reaches here. It is dropped without sending, and the
                        // interval keeps its previous value.
                        bnetqueue.RemoveAt(0);
                    }
                }
                else
                {
                    // With nothing queued, the timer polls every 1 ms.
                    queueTimer.Interval = 1;
                }
            }
        }

        /// <summary>
        /// Adds a line to the send queue unless it is already waiting. The check runs under the
        /// queue's lock, so two threads cannot both add the same line.
        /// </summary>
        static void enqueue(string message)
        {
            // Chat, console and timer threads share the queue, so it is used under its lock.
            lock (bnetqueue)
            {
                // Exact, case-sensitive match. A repeated identical line is dropped only while its
                // twin is still queued.
                if (bnetqueue.Contains(message))
                {
                    return;
                }
                Boolean addme = true;
                // Only a /ban line is checked against the queued ones, so temp[1] exists.
                if (message.StartsWith("/ban "))
                {
                    string[] temp = message.Split(' ');
                    for (int i = 0; i != bnetqueue.Count; i++)
                    {
                        string[] queued = (bnetqueue[i].ToString().Split(' '));
                        if (queued[0] == "/ban" && queued[1].ToLower() == temp[1].ToLower())
                        {
                            addme = false;
                            break;
                        }
                    }
                }
                if (addme == true)
                {
                    bnetqueue.Add(message);
                }
            }
        }
        /// <summary>
        /// Keeps shamans in step with single-member updates. A listed member whose rank text is no
        /// longer "shaman" is removed, and an unlisted member whose rank is now "shaman" is added.
        /// Names are compared lowercased.
        /// </summary>
        static void client_clan_memberstatus(object sender, ClanMemberStatusEventArgs e)
        {
            System.Console.WriteLine("0");
            if (shamans.Contains(e.Member.Username.ToLower()))
            {
                if (e.Member.Rank.ToString().ToLower() != "shaman")
                {
                    shamans.Remove(e.Member.Username.ToLower());
                }
            }
            else
            {
                if (e.Member.Rank.ToString().ToLower() == "shaman")
                {
                    shamans.Add(e.Member.Username.ToLower());
                }
            }
        }

        static void client_clan_rankchange(object sender, ClanRankChangeEventArgs e)
        {
        }
        /// <summary>
        /// Appends every member whose rank text lowercases to "shaman". shamans is neither cleared
        /// nor checked for duplicates here, so a name in two received lists appears twice, and ddp
        /// then sends two packets for it.
        /// </summary>
        static void client_CList(object sender, ClanMemberListEventArgs e)
        {
            for (int i = 0; i != e.Members.Count; i++)
            {
                if (e.Members[i].Rank.ToString().ToLower() == "shaman")
                {
                    shamans.Add(e.Members[i].Username.ToLower());
                }
            }
        }
        static void client_JoinedChannel(object sender, ServerChatEventArgs e)
        {
            // Channel state is rebuilt on every join, because UserShown repopulates Users. joinTimes
            // is cleared with it, so the two lists stay in step.
            Users.Clear();
            joinTimes.Clear();
            Bans.Clear();
            UOps.Clear();
            // Only the first channel entered after connecting queues /join for set.channel.
            // Entering that channel calls this again with firstjoin already false.
            if (firstjoin)
            {
                enqueue("/join " + set.channel);
                firstjoin = false;
            }
            System.Console.WriteLine("<" + DateTime.Now.TimeOfDay + "> JOINED CHANNEL: " + e.Text + " channel flags " + e.Flags);
        }
        /// <summary>
        /// Called for each user already present when a channel is entered. It refills Users,
        /// joinTimes and UOps after client_JoinedChannel clears them, and it sets ops when the
        /// listed user is the bot itself.
        /// </summary>
        static void client_UserShown(object sender, UserEventArgs e)
        {

            string name = "";
            // Names with '*' keep only the part after the first star: "Foo*Bar" becomes "*Bar",
            // and "*Bar" stays "*Bar". Every handler uses this same form as the key into Users and
            // UOps.
            if (e.User.Username.Contains('*'))
            {
                string[] namespliter = e.User.Username.Split('*');
                name = "*" + namespliter[1];
            }
            else
            {
                name = e.User.Username;
            }
            System.Console.WriteLine("<" + DateTime.Now.TimeOfDay + "> USER: {0} {1} {2} {3}", name, e.User.Stats.Product.ProductCode, e.User.Ping, e.User.Flags);

            string flags = e.User.Flags.ToString();
            // In this handler, names are added without a duplicate check. Each add here must be
            // paired with a joinTimes add to keep the lists parallel.
            Users.Add(name.ToLower());
            joinTimes.Add(DateTime.Now.Ticks);
            if (flags.ToLower() == "channeloperator" && !UOps.Contains(name.ToLower()))
            {
                UOps.Add(name.ToLower());
            }
            // The raw name with all stars removed is compared exactly with the unique name from
            // EnteredChat to find the bot's own entry.
            if (e.User.Username.Replace("*", "") == uniuser)
            {
                if (flags.ToLower() == "channeloperator")
                {
                    ops = true;
                    System.Console.WriteLine("I HAVE ACQUIRED OPERATOR STATUS");
                }
                else
                {
                    ops = false;
                }
            }
        }

        /// <summary>
        /// Records the joiner, then, only while the bot holds ops and the joiner has no access,
        /// looks for a reason to ban. When pingban is on, only the ping rules run. When it is off,
        /// the checks run in order: Bans (ban evasion), then autoban, then tagban. The first match
        /// queues one /ban and returns.
        /// </summary>
        static void client_UserJoined(object sender, UserEventArgs e)
        {
            string name = "";
            if (e.User.Username.Contains('*'))
            {
                string[] namespliter = e.User.Username.Split('*');
                name = "*" + namespliter[1];
            }
            else
            {
                name = e.User.Username;
            }
            // Added only when the name is new, so Users and joinTimes grow together and the first
            // join time is the one kept.
            if (!Users.Contains(name.ToLower()))
            {
                Users.Add(name.ToLower());
                joinTimes.Add(DateTime.Now.Ticks);
            }
            if (e.User.Flags.ToString().ToLower() == "channeloperator" && !UOps.Contains(name.ToLower()))
            {
                UOps.Add(name.ToLower());
            }
            System.Console.WriteLine("<" + DateTime.Now.TimeOfDay + "> JOINED: {0} {1} {2} {3}", name, e.User.Stats.Product.ProductCode, e.User.Ping, e.User.Flags);
            if (ops == true)
            {
                // Runs once. It gives the ping-rule loop below a body to return from.
                for (int ii = 0; ii != 1; ii++)
                {
                    Boolean tagged = false;
                    int my_access = db.getaccess(name.ToLower());
                    if (my_access <= 0)
                    {
                        if (set.pingban)
                        {
                            int mypingis = Convert.ToInt32(e.User.Ping);
                            String comparison = "";
                            if (set.pingbans.Contains(','))
                            {
                                // Example: rules ">300,<5" and ping 420. The first entry gives ">"
                                // and 300, 420 > 300 holds, so the line queued is "/ban name
                                // Pingban(420>300)" and break skips the remaining rules. Entries
                                // of one character are skipped, and an unknown comparison
                                // character matches nothing.
                                String[] sbits = set.pingbans.Split(',');
                                for (int i = 0; i < sbits.Length; i++)
                                {
                                    if (sbits[i].Length > 1)
                                    {
                                        comparison = sbits[i].Substring(0, 1);
                                        sbits[i] = sbits[i].Remove(0, 1);
                                        if (comparison == ">" && mypingis > Convert.ToInt32(sbits[i]))
                                        {
                                            enqueue("/ban " + e.User.Username + " Pingban(" + mypingis + ">" + Convert.ToInt32(sbits[i]) + ")");
                                            tagged = true;
                                            break;
                                        }
                                        else if (comparison == "<" && mypingis < Convert.ToInt32(sbits[i]))
                                        {
                                            enqueue("/ban " + e.User.Username + " Pingban(" + mypingis + "<" + Convert.ToInt32(sbits[i]) + ")");
                                            tagged = true;
                                            break;
                                        }
                                        else if (comparison == "=" && mypingis == Convert.ToInt32(sbits[i]))
                                        {
                                            enqueue("/ban " + e.User.Username + " Pingban(" + mypingis + "=" + Convert.ToInt32(sbits[i]) + ")");
                                            tagged = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A single rule must be at least 2 characters, for example ">5",
                                // as in a comma list.
                                if (set.pingbans.Length > 1)
                                {
                                    // The first character is the comparison and the rest is the
                                    // limit. "=0", for example, bans exactly those users whose
                                    // ping is 0.
                                    comparison = set.pingbans.Substring(0, 1);
                                    string limit = set.pingbans.Remove(0, 1);
                                    switch (comparison)
                                    {
                                        case ">":
                                            if (mypingis > Convert.ToInt32(limit))
                                            {
                                                enqueue("/ban " + e.User.Username + " Pingban (" + mypingis + ">" + Convert.ToInt32(limit) + ")");
                                                tagged = true;
                                            }
                                            break;
                                        case "<":
                                            if (mypingis < Convert.ToInt32(limit))
                                            {
                                                enqueue("/ban " + e.User.Username + " Pingban(" + mypingis + "<" + Convert.ToInt32(limit) + ")");
                                                tagged = true;
                                            }
                                            break;
                                        case "=":
                                            if (mypingis == Convert.ToInt32(limit))
                                            {
                                                enqueue("/ban " + e.User.Username + " Pingban(" + mypingis + "=" + Convert.ToInt32(limit) + ")");
                                                tagged = true;
                                            }
                                            break;
                                    }


                                }
                            }
                            // Ends here after a ping ban. When no rule matched, nothing more is
                            // checked, because the list checks sit in the else of set.pingban.
                            if (tagged == true) {
                                return;
                            }
                        }
                        else
                        {
                            // These checks run only while pingban is off. Bans holds names taken
                            // from server info messages, and a joining name found there is banned
                            // as evasion.
                            if (Bans.Contains(e.User.Username.ToLower()))
                            {
                            
                                if (tagged != true)
                                {
                                    enqueue("/ban " + e.User.Username + " Ban Evasion");
                                    tagged = true;
                                    return;
                                }
                            }
                          else if (autoban.get(e.User.Username.ToLower()))
                            {
                           
                                if (tagged != true)
                                {
                                    enqueue("/ban " + e.User.Username + " Autoban");
                                    tagged = true;
                                    return;
                                }
                            }
                          if (tagged != true)
                               {
                                   // tagban.get returns an empty string when no pattern matches
                                   // the lowercased name. Anything else is used as the ban reason.
                                   String reason = tagban.get(e.User.Username.ToLower());
                                   if (reason != "")
                                    {
                                        enqueue("/ban " + e.User.Username + " Tagban: " + reason);
                                        tagged = true;
                                        return;
                                    }
                                }
                        }

                    }
                }
            }
        }

        static void client_UserLeft(object sender, UserEventArgs e)
        {
            string name = "";
            if (e.User.Username.Contains('*'))
            {
                string[] namespliter = e.User.Username.Split('*');
                name = "*" + namespliter[1];
            }
            else
            {
                name = e.User.Username;
            }
            if (Users.Contains(name.ToLower()))
            {
                // Users and joinTimes are parallel lists and must be removed from at the same index.
                // The time is removed first, while IndexOf still finds the name.
                if (Users.IndexOf(name.ToLower()) <= joinTimes.Count)
                {
                    joinTimes.RemoveAt(Users.IndexOf(name.ToLower()));
                    Users.Remove(name.ToLower());
                }
            }
            // ArrayList.Remove does nothing when the name is absent, so no Contains check is
            // needed.
            UOps.Remove(name.ToLower());
            System.Console.WriteLine("<" + DateTime.Now.TimeOfDay + "> LEFT: {0}", name);
        }

        /// <summary>
        /// Handles emotes. Only users tracked in Users are handled at all. An emote within 1 s of
        /// joining is treated as flooding, and a later emote is logged and passed to commands.
        /// </summary>
        static void client_UserEmoted(object sender, ChatMessageEventArgs e)
        {
            string name = "";
            if (e.Username.Contains('*'))
            {
                string[] namespliter = e.Username.Split('*');
                name = "*" + namespliter[1];
            }

            else
            {
                name = e.Username;
            }
            if (Users.Contains(name.ToLower()))
            {
                string time1 = "", time2 = "";
                Int64 t1 = 0;
                Int64 t2 = 0;
                // IndexOf gives -1 only when the name is absent, which the outer check excludes.
                // An index equal to joinTimes.Count would still throw. If this block is skipped, t1
                // and t2 stay 0 and the difference is 0, which counts as instant.
                if (Users.IndexOf(name.ToLower()) <= joinTimes.Count)
                {
                    time1 = joinTimes[Users.IndexOf(name.ToLower())].ToString();
                    // Dropping the last 3 digits of a tick count (100 ns units) gives units of 0.1
                    // ms. The 10000 threshold below then means 1 s, as for chat.
                    time1 = time1.Substring(0, time1.Length - 3);
                    time2 = DateTime.Now.Ticks.ToString();
                    time2 = time2.Substring(0, time2.Length - 3);
                    t1 = Convert.ToInt64(time1);
                    t2 = Convert.ToInt64(time2);
                }

                // t1 now holds the gap since joining in 0.1 ms units. An emote 0.5 s after joining
                // gives 5000, which is ≤ 10000. In that case the emote is neither logged nor
                // passed to commands, even when no Automod ban is queued.
                t1 = t2 - t1;
                if (t1 <= 10000)
                {
                    if (ops == true && set.automod == true)
                    {
                        enqueue("/ban " + name + " Automod");
                    }
                }
                else
                {
                    System.Console.WriteLine("<" + DateTime.Now.TimeOfDay + "> EMOTE: {0}:{1} | {2}", name, e.Flags, e.Text);
                    commands(name, e.Text);
                }
            }
        }

        /// <summary>
        /// Same flow as the emote handler, for normal chat: users not in Users are ignored,
        /// speaking within 1 s of joining may bring an Automod ban, and later lines go to commands.
        /// </summary>
        static void client_UserSpoke(object sender, ChatMessageEventArgs e)
        {
            string name = "";
            if (e.Username.Contains('*'))
            {
                string[] namespliter = e.Username.Split('*');
                name = "*" + namespliter[1];
            }

            else
            {
                name = e.Username;
            }
            if (Users.Contains(name.ToLower()))
            {
                Int64 t1 = 0;
                Int64 t2 = 0;
                string time1 = "", time2 = "";
                if (Users.IndexOf(name.ToLower()) <= joinTimes.Count)
                {
                    time1 = joinTimes[Users.IndexOf(name.ToLower())].ToString();
                    // Here too 3 digits are dropped, giving units of 0.1 ms. The 10000 threshold
                    // means 1 s, so chatting within 1 s of joining triggers Automod, on the same
                    // scale as the emote handler.
                    time1 = time1.Substring(0, time1.Length - 3);
                    time2 = DateTime.Now.Ticks.ToString();
                    time2 = time2.Substring(0, time2.Length - 3);
                    t1 = Convert.ToInt64(time1);
                    t2 = Convert.ToInt64(time2);
                }

                // A gap of 10000 or less means within 1 s of joining. Such a line is swallowed: an
                // Automod ban when ops and automod are both on, otherwise nothing at all.
                t1 = t2 - t1;
                if (t1 <= 10000)
                {
                    if (ops == true && set.automod == true)
                    {
                        enqueue("/ban " + name + " Automod");
                    }
                }
                else
                {
                    System.Console.WriteLine("<" + DateTime.Now.TimeOfDay + "> CHAT: {0}:{1} | {2}", name, e.Flags, e.Text);
                    commands(name, e.Text);
                }
            }
        }

        /// <summary>
        /// Whispers skip the Users check and the join-time check, so commands work from outside the
        /// channel. The console shows the raw name, while commands gets the "*name" form used for
        /// access lookups.
        /// </summary>
        static void client_WhisperReceived(object sender, ChatMessageEventArgs e)
        {
            string name = "";
            if (e.Username.Contains('*'))
            {
                string[] namespliter = e.Username.Split('*');
                name = "*" + namespliter[1];
            }
            else
            {
                name = e.Username;
            }
            System.Console.WriteLine("<" + DateTime.Now.TimeOfDay + "> WHISPER FROM: {0}:{1} | {2}", e.Username, e.Flags, e.Text);
            commands(name, e.Text);
        }

        static void client_Error(object sender, BNSharp.ErrorEventArgs e)
        {
            System.Console.WriteLine("<" + DateTime.Now.TimeOfDay + "> Error: {0}", e.Error);
        }

        /// <summary>
        /// Only the event's name is logged.
        /// </summary>
        static void client_EventExceptionThrown(object sender, EventExceptionEventArgs e)
        {
            System.Console.WriteLine("<" + DateTime.Now.TimeOfDay + "> Event Exception: {0}", e.EventName);
        }


        /// <summary>
        /// Stores the unique name the server assigned. The queue's self-ban filter and both ops
        /// checks compare against it, and it stays null until this event fires.
        /// </summary>
        static void client_EnteredChat(object sender, EnteredChatEventArgs e)
        {
            System.Console.WriteLine("<" + DateTime.Now.TimeOfDay + "> Entered chat as {0}", e.UniqueUsername);
            uniuser = e.UniqueUsername;
        }
        static string uniuser;
        static void client_ServerBroadcast(object sender, ServerChatEventArgs e)
        {
            System.Console.WriteLine("<" + DateTime.Now.TimeOfDay + "> Broadcast: {0}", e.Text);
        }

        static void client_Information(object sender, InformationEventArgs e)
        {
            System.Console.WriteLine("<" + DateTime.Now.TimeOfDay + "> INFO: {0}", e.Information);
        }

        /// <summary>
        /// Reads the first word as a name and the third word as an action. For the text "foo was
        /// banned" the words give name foo and action banned, so foo joins Bans. An "unbanned"
        /// action removes the name. Texts of three words or fewer are only logged.
        /// </summary>
        static void client_InformationReceived(object sender, ServerChatEventArgs e)
        {
            System.Console.WriteLine("<" + DateTime.Now.TimeOfDay + "> INFO: {0}", e.Text);
            string[] temp = e.Text.Split(' ');
            if (temp.Length > 2)
            {
                string action = temp[2].ToLower(), name = temp[0].ToLower();
                if (action.Equals("banned"))
                {
                    if (!Bans.Contains(name))
                    {
                        Bans.Add(name);
                    }
                }
                if (action.Equals("unbanned"))
                {
                    if (Bans.Contains(name))
                    {
                        Bans.Remove(name);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps UOps and the bot's own ops flag in step with flag updates. The operator flag adds
        /// the name, any other flag text removes it, and the bot's own entry sets ops either way.
        /// </summary>
        static void client_UserFlagsChanged(object sender, UserEventArgs e)
        {
            string name = "";
            if (e.User.Username.Contains('*'))
            {
                string[] namespliter = e.User.Username.Split('*');
                name = "*" + namespliter[1];
            }
            else
            {
                name = e.User.Username;
            }
            System.Console.WriteLine("<" + DateTime.Now.TimeOfDay + "> FLAGS: {0} {1} {2}", name, e.User.Ping, e.User.Flags);
            string flags = e.User.Flags.ToString();
            if (flags.ToLower() == "channeloperator")
            {
                if (!UOps.Contains(name.ToLower()))
                {
                    UOps.Add(name.ToLower());
                }
            }
            else
            {
                if (UOps.Contains(name.ToLower()))
                {
                    UOps.Remove(name.ToLower());
                }
            }
            // This is the same self-detection as client_UserShown. Losing the operator flag here
            // turns off join-time bans and Automod until the flag comes back.
            if (e.User.Username.Replace("*", "") == uniuser)
            {
                if (flags.ToLower() == "channeloperator")
                {
                    ops = true;
                    System.Console.WriteLine("I HAVE ACQUIRED OPERATOR STATUS");
                }
                else
                {
                    ops = false;
                }
            }
        }




    }
}
