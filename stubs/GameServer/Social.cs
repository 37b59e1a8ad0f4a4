// Stand-in game server: friends, enemies, gifts, private messages and the chat's mute. A friend request is a mail (Plunder.cs's
// box); two roles become friends at friendship stage 1 (RelationStageTemplate) when its receiver accepts it. Each may give the
// other one gift a day (a mail too), which adds
// GiftHearts to their shared hearts (a stage's `value` hearts reach the next stage, up to the table's last) and puts the
// gift pack of the stage (its itemId, 7006-7009) in the receiver's bag; a pack opened (RollAward) is used up and gives
// one of its RollAwardTemplate row's ten items, drawn by their rates. A private message to a player is a chat mail, its text
// kept until asked for. The enemies are those Plunder.cs keeps. A role's mute ends at its m_unChatTime.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GameServer
{
    public static partial class Server
    {
        /// The friendship of two roles, the same object in both roles' lists.
        class Bond
        {
            public uint Level = 1, Hearts;
            public readonly Dictionary<uint, uint> GaveDay = new Dictionary<uint, uint>();   // giver's role -> the day (Today()) of its last gift
        }

        /// A role's friends, the requests it got and the texts of its chat mails.
        class SocialRole
        {
            public readonly Dictionary<uint, Bond> Friends = new Dictionary<uint, Bond>();
            public readonly HashSet<uint> Asked = new HashSet<uint>();  // roles that asked this one to be friends, not yet answered
            public readonly Dictionary<uint, string> Talks = new Dictionary<uint, string>();   // chat mail -> its text
        }

        static readonly ConditionalWeakTable<Account, SocialRole> socialRoles = new ConditionalWeakTable<Account, SocialRole>();

        /// Hearts one gift adds to a friendship: no table holds it.
        const uint GiftHearts = 50;

        /// Friends a role may have (the friend list's reply holds 50).
        const int MaxFriends = 50;

        /// Players the add-friend page is offered at once: the reply always holds 8.
        const int Suggested = 8;

        /// Gift packs a batch opens at most (the pack screen's ten slots).
        const int BatchPacks = 10;

        /// The mails of a gift and of a private message (MsgEventTemplate: "[] sent you a gift.", "Someone wants to chat with you.").
        const int GiftMail = 17, ChatMail = 18;

        static SocialRole SocialOf(Account a) => socialRoles.GetValue(a, _ => new SocialRole());

        static uint StageHearts(uint level) => U(Table("RelationStageTemplate").FirstOrDefault(r => r["level"] == level.ToString()), "value");

        static uint LastStage() => Table("RelationStageTemplate").Max(r => uint.Parse(r["level"]));

        /// The stage and hearts a friendship reaches with more hearts: each stage's `value` hearts pass to the next, the
        /// last stage keeps what it gets.
        public static (uint Level, uint Hearts) Raise(uint level, uint hearts, uint more)
        {
            hearts += more;
            uint last = LastStage();
            for (uint need; level < last && hearts >= (need = StageHearts(level)); level++) hearts -= need;
            return (level, hearts);
        }

        /// Makes two roles friends (stage 1) and clears their requests to each other; false when one is gone or a list is full.
        static bool Befriend(Account a, Account b)
        {
            var (sa, sb) = (SocialOf(a), SocialOf(b));
            lock (gate)
            {
                sa.Asked.Remove(b.Role.m_unRoleID);
                sb.Asked.Remove(a.Role.m_unRoleID);
                if (sa.Friends.ContainsKey(b.Role.m_unRoleID)) return true;
                if (sa.Friends.Count >= MaxFriends || sb.Friends.Count >= MaxFriends) return false;
                var bond = new Bond();
                sa.Friends[b.Role.m_unRoleID] = bond;
                sb.Friends[a.Role.m_unRoleID] = bond;
            }
            return true;
        }

        /// A friend request from one role to another, as AddFriend sends it: 1 asked (the request mail), 2 already friends, 0 no
        /// such role (or itself).
        static byte AskFriend(Account a, Account b)
        {
            if (a == null || b == null || b == a) return 0;
            var sb = SocialOf(b);
            lock (gate)
            {
                if (sb.Friends.ContainsKey(a.Role.m_unRoleID)) return 2;
                sb.Asked.Add(a.Role.m_unRoleID);
            }
            Mail(b, (int)EDynamicMessageType.RecFirendReq_Msg, 2, a);
            return 1;
        }

        /// A friend request by the roles' names (the server's typed "friend A B").
        public static byte RequestFriend(string from, string to) => AskFriend(NamedAccount(from), NamedAccount(to));

        /// A request answered by the role asked: accepted (1) both are friends, refused (0) the request is gone; 3 there was no
        /// request from that role.
        static byte AnswerFriend(Account a, Account from, bool accept)
        {
            var s = SocialOf(a);
            lock (gate) if (from == null || !s.Asked.Contains(from.Role.m_unRoleID)) return 3;
            if (!accept)
            {
                lock (gate) s.Asked.Remove(from.Role.m_unRoleID);
                return 0;
            }
            return Befriend(a, from) ? (byte)1 : (byte)0;
        }

        /// A gift from a role to its friend, once a day: the friendship's hearts and stage rise and the friend gets the stage's
        /// pack. 1 given, 0 not a friend or already given today.
        static byte GiveGift(Account a, Account f)
        {
            Bond bond;
            uint pack;
            lock (gate)
            {
                if (f == null || !SocialOf(a).Friends.TryGetValue(f.Role.m_unRoleID, out bond)) return 0;
                if (bond.GaveDay.TryGetValue(a.Role.m_unRoleID, out uint day) && day == Today()) return 0;
                bond.GaveDay[a.Role.m_unRoleID] = Today();
                (bond.Level, bond.Hearts) = Raise(bond.Level, bond.Hearts, GiftHearts);
                pack = U(Table("RelationStageTemplate").FirstOrDefault(r => r["level"] == bond.Level.ToString()), "itemId");
            }
            if (pack != 0) GiveTo(f, pack, 1);
            Mail(f, GiftMail, 2, a);
            return 1;
        }

        /// Adds items to an account, pushed when it plays.
        static void GiveTo(Account a, uint id, uint n)
        {
            Conn c = ConnOf(a);
            if (c != null) { Give(c, a, id, n); return; }
            lock (gate)
            {
                int i = a.Items.FindIndex(x => x.m_unItemID == id);
                if (i < 0) a.Items.Add(new SItemInfo { m_unItemID = id, m_unItemNum = n });
                else a.Items[i] = new SItemInfo { m_unItemID = id, m_unItemNum = a.Items[i].m_unItemNum + n };
            }
        }

        /// The pack's RollAwardTemplate row: pack 7006 is gift 581, 7007 582, ... as GetReward shows them.
        static Dictionary<string, string> PackRow(uint pack) => pack < 7006 || pack > 7009 ? null
            : Table("RollAwardTemplate").FirstOrDefault(r => r["GiftID"] == (581 + pack - 7006).ToString());

        /// One of the row's ten slots (1-10), drawn by their ItemRate.
        static byte Roll(Dictionary<string, string> row)
        {
            uint total = 0;
            for (int i = 1; i <= 10; i++) total += U(row, "ItemRate" + i);
            long pick = Random.Shared.NextInt64(Math.Max(total, 1));
            for (byte i = 1; i <= 10; i++)
                if ((pick -= U(row, "ItemRate" + i)) < 0) return i;
            return 1;
        }

        /// Mutes a role's chat for some seconds: its m_unChatTime is the mute's end (0: not muted), pushed (3054) when it
        /// plays, and set back to 0 and pushed again when the time is up. False when there is no such role.
        public static bool Mute(string name, uint seconds)
        {
            Account a = NamedAccount(name);
            if (a == null) return false;
            uint end = Now() + seconds;
            SetChatTime(a, end);
            System.Threading.Tasks.Task.Delay(TimeSpan.FromSeconds(seconds)).ContinueWith(_ => { if (a.Role.m_unChatTime == end) SetChatTime(a, 0); });
            return true;
        }

        static void SetChatTime(Account a, uint time)
        {
            a.Role.m_unChatTime = time;
            Conn c = ConnOf(a);
            if (c != null) Push(c, GlobalDef.RDCT_CHATTIME, time);
        }

        static SBriefInfoToAdd Brief(Account t) => t == null ? new SBriefInfoToAdd { m_szName = "" } : new SBriefInfoToAdd
        {
            m_unRoleID = t.Role.m_unRoleID, m_szName = t.Role.m_szRoleName, m_ubLevel = t.Role.m_ubRoleLevel, m_unRace = (byte)t.Role.m_unTpltID,
            m_ubStage = (byte)t.Role.m_ubStage, m_unAttack = t.Role.m_unAttack, m_unBlood = t.Role.m_unRoleBlood,
        };

        static uint Fashion(Account t) => t.Fashions.FirstOrDefault(x => x.m_uState == 1).m_unFashionID;

        /// Answers the friend, enemy and gift requests of a logged-in account; false for any other request.
        static bool Social(Conn c, Body req, int len)
        {
            Account a = c.Account;
            if (a == null) return false;
            var s = SocialOf(a);
            switch (req.usMsgID)
            {
                case ProtocolDef.CTG_FriendListReq:
                    {   // the friends with their stage and today's gifts, in the 50 places the reply always holds
                        List<(Account F, Bond B)> friends;
                        lock (gate) friends = s.Friends.Select(kv => (RoleAccount(kv.Key), kv.Value)).Where(x => x.Item1 != null).ToList();
                        uint day = Today();
                        var m = Body.Out(ProtocolDef.GTC_FriendListRelt);
                        m.WriteData((byte)friends.Count);
                        for (int i = 0; i < MaxFriends; i++)
                        {
                            if (i >= friends.Count) { new SFriendInfo { m_szName = "" }.WriteData(m); continue; }
                            var (f, b) = friends[i];
                            var r = f.Role;
                            new SFriendInfo
                            {
                                m_unUid = r.m_unRoleID, m_unRoleID = r.m_unRoleID, m_szName = r.m_szRoleName, m_unRace = (int)r.m_unTpltID, m_ubLevel = r.m_ubRoleLevel,
                                m_ubStage = (byte)r.m_ubStage, m_unAttack = r.m_unAttack, m_unBlood = r.m_unRoleBlood, m_unFashionID = Fashion(f),
                                m_ubSkillOneLevel = (byte)r.m_ubSkillOneLevel, m_ubSkillTwoLevel = (byte)r.m_ubSkillTwoLevel, m_ubSkillThreeLevel = (byte)r.m_ubSkillThreeLevel,
                                m_unRelationLevel = b.Level, m_unRelationValue = b.Hearts,
                                m_ubGiftGived = (byte)(b.GaveDay.GetValueOrDefault(a.Role.m_unRoleID, uint.MaxValue) == day ? 1 : 0),
                                m_uSendState = (byte)(b.GaveDay.GetValueOrDefault(r.m_unRoleID, uint.MaxValue) == day ? 1 : 0),
                            }.WriteData(m);
                        }
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_EnemyListReq:
                    {
                        List<Account> enemies;
                        lock (gate) enemies = PlunderOf(a).Enemies.Select(RoleAccount).Where(x => x != null).ToList();
                        var m = Body.Out(ProtocolDef.GTC_EnemyListRelt);
                        m.WriteData((byte)enemies.Count);
                        foreach (var t in enemies)
                            new SEnemyInfo
                            {
                                m_unRoleID = t.Role.m_unRoleID, m_szName = t.Role.m_szRoleName, m_ubLevel = t.Role.m_ubRoleLevel, m_unRace = (int)t.Role.m_unTpltID,
                                m_ubStage = t.Role.m_ubStage, m_unAttack = t.Role.m_unAttack, m_unBlood = t.Role.m_unRoleBlood, m_unFashionID = (int)Fashion(t),
                            }.WriteData(m);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_DeleteFriendReq:
                case ProtocolDef.CTG_DeleteEnemyReq:
                    {   // 1 gone from the list (a friend from both lists), 0 not in it
                        uint id = 0;
                        req.ReadData(ref id);
                        bool ok;
                        lock (gate)
                        {
                            if (req.usMsgID == ProtocolDef.CTG_DeleteEnemyReq) ok = PlunderOf(a).Enemies.Remove(id);
                            else
                            {
                                ok = s.Friends.Remove(id);
                                Account f = RoleAccount(id);
                                if (f != null) SocialOf(f).Friends.Remove(a.Role.m_unRoleID);
                            }
                        }
                        var m = Body.Out(req.usMsgID + 1000);
                        m.WriteData((byte)(ok ? 1 : 0));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_GiveGiftReq:
                    {
                        uint id = 0;
                        req.ReadData(ref id);
                        var m = Body.Out(ProtocolDef.GTC_GiveGiftRelt);
                        m.WriteData(GiveGift(a, RoleAccount(id)));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_RollAwardReq:
                    {   // type 2 opens one pack, 1 all held (up to BatchPacks): each used up and its drawn slot's item given;
                        // the slots drawn, none without a pack
                        byte type = 0;
                        uint pack = 0;
                        req.ReadData(ref type); req.ReadData(ref pack);
                        var row = PackRow(pack);
                        uint held = row == null ? 0 : a.Items.Where(x => x.m_unItemID == pack).Select(x => x.m_unItemNum).FirstOrDefault();
                        var slots = new List<byte>();
                        for (int i = 0; i < Math.Min(held, type == 1 ? BatchPacks : 1) && Take(c, a, pack); i++)
                        {
                            byte slot = Roll(row);
                            slots.Add(slot);
                            Give(c, a, U(row, "ItemID" + slot), U(row, "ItemNum" + slot));
                        }
                        var m = Body.Out(ProtocolDef.GTC_RollAwardRelt);
                        m.WriteData((byte)slots.Count);
                        foreach (byte x in slots) m.WriteData(x);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_RefreshListReq:
                    {   // players to befriend: others not yet friends, drawn anew each time, in the 8 places the reply holds
                        List<Account> others;
                        lock (gate) others = accounts.Values.Where(x => x != a && x.Role.m_unRoleID != 0 && !s.Friends.ContainsKey(x.Role.m_unRoleID))
                            .OrderBy(_ => Random.Shared.Next()).Take(Suggested).ToList();
                        var m = Body.Out(ProtocolDef.GTC_RefreshListRelt);
                        m.WriteData((byte)others.Count);
                        for (int i = 0; i < Suggested; i++) Brief(i < others.Count ? others[i] : null).WriteData(m);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_AddFriendReq:
                    {
                        uint id = 0;
                        req.ReadData(ref id);
                        var m = Body.Out(ProtocolDef.GTC_AddFriendRelt);
                        m.WriteData(AskFriend(a, RoleAccount(id)));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_AswerFriendReq:
                    {   // the asker by name; type 1 accepts
                        uint msg = 0, type = 0;
                        string name = null;
                        req.ReadData(ref msg); req.ReadData(ref name, GlobalDef.MAX_ROLE_NAME); req.ReadData(ref type);
                        var m = Body.Out(ProtocolDef.GTC_AswerFriendRelt);
                        m.WriteData(AnswerFriend(a, NamedAccount(name), type == 1));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_SendChatMsg:
                    {   // a private message to a player: its chat mail (1), 0 no such player
                        uint id = 0;
                        string text = null;
                        req.ReadData(ref id); req.ReadData(ref text, 200);
                        Account t = RoleAccount(id);
                        if (t != null && t != a)
                        {
                            uint mail = Mail(t, ChatMail, 2, a, "", a.Role.m_unRoleID);
                            lock (gate) SocialOf(t).Talks[mail] = text;
                        }
                        var m = Body.Out(ProtocolDef.GTC_SendChatMsgRelt);
                        m.WriteData((byte)(t != null && t != a ? 1 : 0));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_GetChatMsgReq:
                    {   // the text of a chat mail ("" for another mail)
                        uint msg = 0;
                        req.ReadData(ref msg);
                        string text;
                        lock (gate) text = s.Talks.GetValueOrDefault(msg, "");
                        var m = Body.Out(ProtocolDef.GTC_GetChatMsgRelt);
                        m.WriteData(msg); m.WriteData(text, 100);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_FindPlayerReq:
                    {   // a player by name; role 0 when there is none
                        string name = null;
                        req.ReadData(ref name, GlobalDef.MAX_ROLE_NAME);
                        Account t = NamedAccount(name);
                        var m = Body.Out(ProtocolDef.GTC_FindPlayerRelt);
                        Brief(t == a ? null : t).WriteData(m);
                        Send(c, m);
                        return true;
                    }
            }
            return false;
        }
    }
}
