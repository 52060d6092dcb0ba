// Stands in for BNSharp's BattleNetClient and the Battle.net server it talks to. Instead of
// Battle.net's binary protocol it speaks a plain text protocol over TCP, one line per message,
// so that whoever listens on Settings.Server:Settings.Port plays the server (a person with a
// line tool such as nc, or a test).
//
// Client to server:
//   LOGON <username> <client>        sent once, right after the connection opens
//   CHAT <text>                      SendMessage (chat lines and slash commands such as /ban)
//   PACKET <id as 2 hex digits> <fields...>   Send(BncsPacket), fields space separated
//   CLANMOTD <text>                  SetClanMessageOfTheDay
//
// Server to client (each line raises one event; <flags> is a UserFlags name such as None or
// ChannelOperator, or a number; a missing ping is 0, a missing product is empty):
//   LOGINOK                                   LoginSucceeded
//   ENTER <unique name>                       EnteredChat
//   CHANNEL <flags number> <channel name>     JoinedChannel
//   SHOW <user> [<flags> [<ping> [<product>]]]   UserShown (a user already in the channel)
//   JOIN <user> [<flags> [<ping> [<product>]]]   UserJoined
//   LEAVE <user> [<flags> [<ping> [<product>]]]  UserLeft
//   FLAGS <user> [<flags> [<ping> [<product>]]]  UserFlagsChanged
//   TALK <user> <flags> <text>                UserSpoke
//   EMOTE <user> <flags> <text>               UserEmoted
//   WHISPER <user> <flags> <text>             WhisperReceived
//   INFO <text>                               InformationReceived
//   BROADCAST <text>                          ServerBroadcast
//   ERROR <text>                              Error
//   CLANLIST [<user>:<rank> ...]              ClanMemberListReceived (rank: Initiate, Peon,
//                                             Grunt, Shaman or Chieftain)
//   CLANSTATUS <user> <rank>                  ClanMemberStatusChanged
//   CLANRANK                                  ClanRankChanged
// The client itself raises Connected when the connection opens, Information when it connects
// and when the connection ends, Error for a failed connection, an unknown line or a send
// without a connection, and EventExceptionThrown when an event handler throws.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BNSharp.BattleNet.Clans;
using BNSharp.MBNCSUtil;

namespace BNSharp.Net
{
    public class BattleNetClient
    {
        private readonly object sendLock = new object();
        private TcpClient tcp;
        private StreamWriter writer;

        public BattleNetClient(IBattleNetSettings settings)
        {
            Settings = settings;
        }

        public IBattleNetSettings Settings { get; private set; }

        public event EventHandler Connected;
        public event EventHandler LoginSucceeded;
        public event ErrorEventHandler Error;
        public event EventExceptionEventHandler EventExceptionThrown;
        public event InformationEventHandler Information;
        public event ServerChatEventHandler InformationReceived;
        public event ServerChatEventHandler ServerBroadcast;
        public event ServerChatEventHandler JoinedChannel;
        public event EnteredChatEventHandler EnteredChat;
        public event UserEventHandler UserShown;
        public event UserEventHandler UserJoined;
        public event UserEventHandler UserLeft;
        public event UserEventHandler UserFlagsChanged;
        public event ChatMessageEventHandler UserSpoke;
        public event ChatMessageEventHandler UserEmoted;
        public event ChatMessageEventHandler WhisperReceived;
        public event ClanMemberListEventHandler ClanMemberListReceived;
        public event ClanMemberStatusEventHandler ClanMemberStatusChanged;
        public event ClanRankChangeEventHandler ClanRankChanged;

        public void Connect()
        {
            Raise("Information", Information, new InformationEventArgs("Connecting to " + Settings.Server + ":" + Settings.Port));
            TcpClient connection = new TcpClient();
            try
            {
                connection.Connect(Settings.Server, Settings.Port);
            }
            catch (SocketException ex)
            {
                connection.Close();
                Raise("Error", Error, new ErrorEventArgs("Cannot connect: " + ex.Message));
                return;
            }
            NetworkStream stream = connection.GetStream();
            lock (sendLock)
            {
                tcp = connection;
                writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
            }
            Raise("Connected", Connected, EventArgs.Empty);
            // BNSharp's own client logs on with the password and CD keys from its settings. This
            // stub sends only the username and client, and any LOGINOK line from the other end
            // counts as a successful logon.
            WriteLine("LOGON " + Settings.Username + " " + Settings.Client);
            StreamReader reader = new StreamReader(stream, Encoding.UTF8);
            Thread thread = new Thread(() => Receive(connection, reader));
            thread.IsBackground = true;
            thread.Start();
        }

        public void Close()
        {
            lock (sendLock)
            {
                if (tcp != null)
                {
                    tcp.Close();
                }
                tcp = null;
                writer = null;
            }
        }

        public void SendMessage(string text)
        {
            WriteLine("CHAT " + text);
        }

        public void Send(BncsPacket packet)
        {
            WriteLine("PACKET " + packet);
        }

        public void SetClanMessageOfTheDay(string message)
        {
            WriteLine("CLANMOTD " + message);
        }

        private void WriteLine(string line)
        {
            bool sent = false;
            lock (sendLock)
            {
                if (writer != null)
                {
                    try
                    {
                        writer.WriteLine(line);
                        sent = true;
                    }
                    catch (IOException)
                    {
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                }
            }
            if (!sent)
            {
                Raise("Error", Error, new ErrorEventArgs("Not connected; not sent: " + line));
            }
        }

        private void Receive(TcpClient connection, StreamReader reader)
        {
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    Dispatch(line.TrimEnd('\r'));
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            lock (sendLock)
            {
                if (tcp == connection)
                {
                    tcp.Close();
                    tcp = null;
                    writer = null;
                }
            }
            Raise("Information", Information, new InformationEventArgs("Connection closed"));
        }

        private void Dispatch(string line)
        {
            string[] word = line.Split(new[] { ' ' }, 2);
            string rest = word.Length > 1 ? word[1] : "";
            string[] part;
            switch (word[0].ToUpperInvariant())
            {
                case "LOGINOK":
                    Raise("LoginSucceeded", LoginSucceeded, EventArgs.Empty);
                    return;
                case "ENTER":
                    Raise("EnteredChat", EnteredChat, new EnteredChatEventArgs(rest));
                    return;
                case "CHANNEL":
                    part = rest.Split(new[] { ' ' }, 2);
                    int channelFlags;
                    if (part.Length == 2 && int.TryParse(part[0], out channelFlags))
                    {
                        Raise("JoinedChannel", JoinedChannel, new ServerChatEventArgs(channelFlags, part[1]));
                        return;
                    }
                    break;
                case "SHOW":
                case "JOIN":
                case "LEAVE":
                case "FLAGS":
                    ChatUser user = ParseUser(rest);
                    if (user != null)
                    {
                        string name = word[0].ToUpperInvariant();
                        UserEventHandler handler = name == "SHOW" ? UserShown : name == "JOIN" ? UserJoined : name == "LEAVE" ? UserLeft : UserFlagsChanged;
                        Raise(name == "SHOW" ? "UserShown" : name == "JOIN" ? "UserJoined" : name == "LEAVE" ? "UserLeft" : "UserFlagsChanged", handler, new UserEventArgs(user));
                        return;
                    }
                    break;
                case "TALK":
                case "EMOTE":
                case "WHISPER":
                    part = rest.Split(new[] { ' ' }, 3);
                    UserFlags flags;
                    if (part.Length == 3 && part[0].Length > 0 && TryParseFlags(part[1], out flags))
                    {
                        string name = word[0].ToUpperInvariant();
                        ChatMessageEventHandler handler = name == "TALK" ? UserSpoke : name == "EMOTE" ? UserEmoted : WhisperReceived;
                        Raise(name == "TALK" ? "UserSpoke" : name == "EMOTE" ? "UserEmoted" : "WhisperReceived", handler, new ChatMessageEventArgs(part[0], flags, part[2]));
                        return;
                    }
                    break;
                case "INFO":
                    Raise("InformationReceived", InformationReceived, new ServerChatEventArgs(0, rest));
                    return;
                case "BROADCAST":
                    Raise("ServerBroadcast", ServerBroadcast, new ServerChatEventArgs(0, rest));
                    return;
                case "ERROR":
                    Raise("Error", Error, new ErrorEventArgs(rest));
                    return;
                case "CLANLIST":
                    List<ClanMember> members = new List<ClanMember>();
                    foreach (string entry in rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] pair = entry.Split(':');
                        ClanMember member = pair.Length == 2 ? ParseMember(pair[0], pair[1]) : null;
                        if (member == null)
                        {
                            members = null;
                            break;
                        }
                        members.Add(member);
                    }
                    if (members != null)
                    {
                        Raise("ClanMemberListReceived", ClanMemberListReceived, new ClanMemberListEventArgs(members));
                        return;
                    }
                    break;
                case "CLANSTATUS":
                    part = rest.Split(' ');
                    ClanMember changed = part.Length == 2 ? ParseMember(part[0], part[1]) : null;
                    if (changed != null)
                    {
                        Raise("ClanMemberStatusChanged", ClanMemberStatusChanged, new ClanMemberStatusEventArgs(changed));
                        return;
                    }
                    break;
                case "CLANRANK":
                    Raise("ClanRankChanged", ClanRankChanged, new ClanRankChangeEventArgs());
                    return;
            }
            Raise("Error", Error, new ErrorEventArgs("Unknown line: " + line));
        }

        private static ChatUser ParseUser(string text)
        {
            string[] part = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            UserFlags flags = UserFlags.None;
            int ping = 0;
            if (part.Length == 0 || part.Length > 4
                || (part.Length > 1 && !TryParseFlags(part[1], out flags))
                || (part.Length > 2 && !int.TryParse(part[2], out ping)))
            {
                return null;
            }
            return new ChatUser(part[0], flags, ping, part.Length > 3 ? part[3] : "");
        }

        private static bool TryParseFlags(string text, out UserFlags flags)
        {
            return Enum.TryParse(text, true, out flags);
        }

        private static ClanMember ParseMember(string username, string rankText)
        {
            ClanRank rank;
            if (username.Length == 0 || !Enum.TryParse(rankText, true, out rank))
            {
                return null;
            }
            return new ClanMember(username, rank);
        }

        private void Raise(string eventName, Delegate handler, object args)
        {
            if (handler == null)
            {
                return;
            }
            try
            {
                handler.DynamicInvoke(this, args);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                Console.Error.WriteLine(eventName + ": " + ex.InnerException);
                if (eventName != "EventExceptionThrown")
                {
                    Raise("EventExceptionThrown", EventExceptionThrown, new EventExceptionEventArgs(eventName));
                }
            }
        }
    }
}
