// Stands in for the BNSharp library's settings, user and event types, with only the members the
// channel bot uses.
using System;
using System.Collections.Generic;
using BNSharp.BattleNet;

namespace BNSharp.BattleNet
{
    public enum PingType
    {
        Normal
    }
}

namespace BNSharp
{
    /// <summary>The connection settings the client reads.</summary>
    public interface IBattleNetSettings
    {
        string Client { get; set; }
        string Username { get; set; }
        string Server { get; set; }
        int Port { get; set; }
    }

    /// <summary>
    /// BNSharp's UserFlags declares further channel flags besides these two. Here, a flags field
    /// naming any other flag fails to parse, so its line is reported as unknown.
    /// </summary>
    [Flags]
    public enum UserFlags
    {
        None = 0,
        ChannelOperator = 2
    }

    public class Product
    {
        public Product(string productCode) { ProductCode = productCode; }
        public string ProductCode { get; private set; }
    }

    public class UserStats
    {
        public UserStats(Product product) { Product = product; }
        public Product Product { get; private set; }
    }

    public class ChatUser
    {
        public ChatUser(string username, UserFlags flags, int ping, string product)
        {
            Username = username;
            Flags = flags;
            Ping = ping;
            Stats = new UserStats(new Product(product));
        }
        public string Username { get; private set; }
        public UserFlags Flags { get; private set; }
        public int Ping { get; private set; }
        public UserStats Stats { get; private set; }
    }

    public class UserEventArgs : EventArgs
    {
        public UserEventArgs(ChatUser user) { User = user; }
        public ChatUser User { get; private set; }
    }

    public class ChatMessageEventArgs : EventArgs
    {
        public ChatMessageEventArgs(string username, UserFlags flags, string text)
        {
            Username = username;
            Flags = flags;
            Text = text;
        }
        public string Username { get; private set; }
        public UserFlags Flags { get; private set; }
        public string Text { get; private set; }
    }

    public class ServerChatEventArgs : EventArgs
    {
        public ServerChatEventArgs(int flags, string text)
        {
            Flags = flags;
            Text = text;
        }
        public int Flags { get; private set; }
        public string Text { get; private set; }
    }

    public class EnteredChatEventArgs : EventArgs
    {
        public EnteredChatEventArgs(string uniqueUsername) { UniqueUsername = uniqueUsername; }
        public string UniqueUsername { get; private set; }
    }

    public class InformationEventArgs : EventArgs
    {
        public InformationEventArgs(string information) { Information = information; }
        public string Information { get; private set; }
    }

    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(string error) { Error = error; }
        public string Error { get; private set; }
    }

    public class EventExceptionEventArgs : EventArgs
    {
        public EventExceptionEventArgs(string eventName) { EventName = eventName; }
        public string EventName { get; private set; }
    }

    public delegate void UserEventHandler(object sender, UserEventArgs e);
    public delegate void ChatMessageEventHandler(object sender, ChatMessageEventArgs e);
    public delegate void ServerChatEventHandler(object sender, ServerChatEventArgs e);
    public delegate void EnteredChatEventHandler(object sender, EnteredChatEventArgs e);
    public delegate void InformationEventHandler(object sender, InformationEventArgs e);
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);
    public delegate void EventExceptionEventHandler(object sender, EventExceptionEventArgs e);
}

namespace BNSharp.BattleNet.Clans
{
    public enum ClanRank
    {
        Initiate,
        Peon,
        Grunt,
        Shaman,
        Chieftain
    }

    public class ClanMember
    {
        public ClanMember(string username, ClanRank rank)
        {
            Username = username;
            Rank = rank;
        }
        public string Username { get; private set; }
        public ClanRank Rank { get; private set; }
    }

    public class ClanMemberListEventArgs : EventArgs
    {
        public ClanMemberListEventArgs(IList<ClanMember> members) { Members = members; }
        public IList<ClanMember> Members { get; private set; }
    }

    public class ClanMemberStatusEventArgs : EventArgs
    {
        public ClanMemberStatusEventArgs(ClanMember member) { Member = member; }
        public ClanMember Member { get; private set; }
    }

    public class ClanRankChangeEventArgs : EventArgs
    {
    }

    public delegate void ClanMemberListEventHandler(object sender, ClanMemberListEventArgs e);
    public delegate void ClanMemberStatusEventHandler(object sender, ClanMemberStatusEventArgs e);
    public delegate void ClanRankChangeEventHandler(object sender, ClanRankChangeEventArgs e);
}
