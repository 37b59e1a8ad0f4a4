// Stand-in game server: plunder, revenge and help, with the mail they need. A role of the plunder level offers
// a tenth of its gold to its plunderers; a won plunder-type fight (a plunder, a revenge or a friend's help) takes that gold
// from the other account, a lost one gives the attacker's tenth to it, and the one plundered gets a mail and an enemy. Each
// plunder or revenge spends a free plunder; a war token (item 5001, also the role's m_unWarTokenCount) buys one more; a role
// under protection (m_unPlunderCD) is not offered, and plundering ends its plunderer's own. The friends asked for help
// are those of Social.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GameServer
{
    public static partial class Server
    {
        /// A role's side of plunder and mail.
        class PlunderRole
        {
            public readonly List<SMessageInfo> Mail = new List<SMessageInfo>();
            public readonly List<uint> Enemies = new List<uint>();      // roles that plundered this one, the last first
            public readonly HashSet<uint> Helped = new HashSet<uint>(); // help mails answered
            public uint Target;             // the role of the plunder-type fight asked for and not yet ended
            public int Kind;                // the mail its defender gets when it is won: 9 plundered, 8 revenged
        }

        static readonly ConditionalWeakTable<Account, PlunderRole> plunderRoles = new ConditionalWeakTable<Account, PlunderRole>();
        static uint lastMail;

        /// The level plunder opens at (FrameCtrl, ResultLook): below it a role is no target.
        const int PlunderLevel = 10;

        /// The war token: the bag's item (the store shows it) and the role's m_unWarTokenCount (CountAdd), kept alike (Give).
        const uint WarToken = 5001;

        /// How many targets the list offers.
        const int PlunderTargets = 10;

        static PlunderRole PlunderOf(Account a) => plunderRoles.GetValue(a, _ => new PlunderRole());

        static Account RoleAccount(uint roleId) { lock (gate) return accounts.Values.FirstOrDefault(x => x.Role.m_unRoleID == roleId); }

        static Account NamedAccount(string name) { lock (gate) return accounts.Values.FirstOrDefault(x => x.Role.m_szRoleName == name); }

        static Conn ConnOf(Account a) { lock (gate) return conns.FirstOrDefault(x => !x.Chat && x.Account == a); }

        /// What a plunder takes from the role: a tenth of its gold, as ResultLook shows the risk of its own.
        public static uint PlunderGold(uint gold) => (uint)Math.Round(gold * 0.1);

        /// A role that may be plundered now: of the plunder level and not under protection.
        public static bool Plunderable(SRoleInfo r, uint now) => r.m_ubRoleLevel >= PlunderLevel && r.m_unPlunderCD <= now;

        static SPlunderPlayerInfo PlunderInfo(Account t)
        {
            if (t == null) return new SPlunderPlayerInfo { m_szPlayerName = "", m_szPetName = "" };
            var pet = t.Pets.FirstOrDefault(p => p.m_uState == 1);
            return new SPlunderPlayerInfo
            {
                m_unRoleID = t.Role.m_unRoleID, m_szPlayerName = t.Role.m_szRoleName, m_byRace = (byte)t.Role.m_unTpltID, m_unRoleLevel = t.Role.m_ubRoleLevel,
                m_ubStage = (byte)t.Role.m_ubStage, m_unAttack = t.Role.m_unAttack, m_unBlood = t.Role.m_unRoleBlood, m_unAwardGold = PlunderGold(t.Role.m_unGold),
                m_ubSkillOneLevel = (byte)t.Role.m_ubSkillOneLevel, m_ubSkillTwoLevel = (byte)t.Role.m_ubSkillTwoLevel, m_ubSkillThreeLevel = (byte)t.Role.m_ubSkillThreeLevel,
                m_unPetID = pet.m_unPetID, m_unTpltID = pet.m_unTpltID, m_szPetName = pet.m_szPetName ?? "", m_uLevel = (byte)pet.m_uLevel,
                m_unPetAttack = pet.m_unAttack, m_unPetBlood = pet.m_unBlood, m_unStudySkill1 = pet.m_unStudySkill1, m_unStudySkill2 = pet.m_unStudySkill2,
                m_unStudySkill3 = pet.m_unStudySkill3,
            };
        }

        /// Puts a mail in the role's box and tells it the count of mails not yet handled (3054 RDCT_MSG) when it plays; the mail's id.
        static uint Mail(Account to, int type, int tab, Account from, string name2 = "", uint par1 = 0, uint par3 = 0)
        {
            var p = PlunderOf(to);
            uint id;
            lock (gate)
            {
                p.Mail.Insert(0, new SMessageInfo
                {
                    m_unMsgID = id = ++lastMail, m_unMsgType = type, m_uType = tab, m_unBeginTime = Now(), m_unName1 = from.Role.m_szRoleName, m_unName2 = name2,
                    m_unPar1 = par1, m_unPar3 = par3,
                });
                to.Role.m_unNewMailCount = (uint)p.Mail.Count(m => m.m_uState == 0);
            }
            Conn c = ConnOf(to);
            if (c != null) Push(c, GlobalDef.RDCT_MSG, to.Role.m_unNewMailCount);
            return id;
        }

        /// Gold moved from one role to another, pushed to each that plays.
        static void MoveGold(Account from, Account to, uint gold)
        {
            gold = Math.Min(gold, from.Role.m_unGold);
            from.Role.m_unGold -= gold;
            to.Role.m_unGold += gold;
            foreach (var x in new[] { from, to })
            {
                Conn c = ConnOf(x);
                if (c != null) Push(c, GlobalDef.RDCT_GOLD, x.Role.m_unGold);
            }
        }

        /// A fight against the role asked for by a plunder or a revenge (0 the role is gone or protected, 2 no free plunder
        /// left, 1 the fight may start: a free plunder spent, the asker's own protection ended).
        static byte StartPlunder(Conn c, Account a, Account t, int kind)
        {
            uint now = Now();
            if (t == null || t == a || !Plunderable(t.Role, now)) return 0;
            if (a.Role.m_unFreePlunderCount == 0) return 2;
            Push(c, GlobalDef.RDCT_PLUNDERNUM, --a.Role.m_unFreePlunderCount);
            if (a.Role.m_unPlunderCD > now) Push(c, GlobalDef.RDCT_PROTECTCD, a.Role.m_unPlunderCD = now);
            var p = PlunderOf(a);
            p.Target = t.Role.m_unRoleID;
            p.Kind = kind;
            return 1;
        }

        static void WritePlunders(Body m, IEnumerable<Account> roles)
        {
            var list = roles.Where(x => x != null).ToList();
            m.WriteData((byte)list.Count);
            foreach (var x in list) PlunderInfo(x).WriteData(m);
        }

        /// Answers the plunder and mail requests of a logged-in account; false for any other request.
        static bool Plunder(Conn c, Body req, int len)
        {
            Account a = c.Account;
            if (a == null) return false;
            var p = PlunderOf(a);
            uint now = Now();
            switch (req.usMsgID)
            {
                case ProtocolDef.CTG_PlunderInfoReq:
                    {   // the roles that may be plundered, the richest first
                        List<Account> targets;
                        lock (gate) targets = accounts.Values.Where(x => x != a && Plunderable(x.Role, now)).OrderByDescending(x => x.Role.m_unGold).Take(PlunderTargets).ToList();
                        var m = Body.Out(ProtocolDef.GTC_PlunderInfoRelt);
                        WritePlunders(m, targets);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_FindPlunderReq:
                    {   // one role by name: type 1 among those that may be plundered, 2 among this role's enemies; none: an empty record
                        byte type = 0;
                        string name = null;
                        req.ReadData(ref type); req.ReadData(ref name, 32);
                        Account t = NamedAccount(name);
                        bool ok = t != null && t != a && (type == 2 ? p.Enemies.Contains(t.Role.m_unRoleID) : Plunderable(t.Role, now));
                        var m = Body.Out(ProtocolDef.GTC_FindPlunderRelt);
                        PlunderInfo(ok ? t : null).WriteData(m);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_EnemyPlunderReq:
                    {   // the roles that plundered this one, the last first
                        var m = Body.Out(ProtocolDef.GTC_EnemyPlunderRelt);
                        WritePlunders(m, p.Enemies.Take(PlunderTargets).Select(RoleAccount));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_PlunderReq:
                    {
                        uint roleId = 0;
                        byte type = 0;
                        req.ReadData(ref roleId); req.ReadData(ref type);
                        var m = Body.Out(ProtocolDef.GTC_PlunderRelt);
                        m.WriteData(StartPlunder(c, a, RoleAccount(roleId), 9));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_UsePlunderTokenReq:
                    {   // a war token for a free plunder: 1, or 0 without one
                        byte ok = Use(c, a, WarToken) ? (byte)1 : (byte)0;
                        var m = Body.Out(ProtocolDef.GTC_UsePlunderTokenRelt);
                        m.WriteData(ok);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_BattleResultReq when len == 199 && Peek(req) == (byte)BoxingDataSeting.BoxingType.Plunder:
                    return PlunderResult(c, a, req);
                case ProtocolDef.CTG_MsgEventlistReq:
                    {   // the mails, the last first (the screen holds 100)
                        SMessageInfo[] mails;
                        lock (gate) mails = p.Mail.Take(100).ToArray();
                        var m = Body.Out(ProtocolDef.GTC_MsgEventlistRelt);
                        m.WriteData((byte)mails.Length);
                        foreach (var x in mails) x.WriteData(m);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_MsgDisposeReq:
                    {   // a mail handled: 1, or 0 when it was already or is not this role's
                        uint id = 0;
                        req.ReadData(ref id);
                        byte ok = 0;
                        lock (gate)
                        {
                            int i = p.Mail.FindIndex(x => x.m_unMsgID == id && x.m_uState == 0);
                            if (i >= 0)
                            {
                                var x = p.Mail[i];
                                x.m_uState = 1;
                                p.Mail[i] = x;
                                a.Role.m_unNewMailCount = (uint)p.Mail.Count(y => y.m_uState == 0);
                                ok = 1;
                            }
                        }
                        if (ok == 1) Push(c, GlobalDef.RDCT_MSG, a.Role.m_unNewMailCount);
                        var m = Body.Out(ProtocolDef.GTC_MsgDisposeRelt);
                        m.WriteData(ok);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_LookPropertyReq:
                    {   // a role's look by name (an empty one when there is none)
                        string name = null;
                        req.ReadData(ref name, 32);
                        Account t = NamedAccount(name);
                        var info = t == null ? new SEnemyInfo { m_szName = "" } : new SEnemyInfo
                        {
                            m_unRoleID = t.Role.m_unRoleID, m_szName = t.Role.m_szRoleName, m_ubLevel = t.Role.m_ubRoleLevel, m_unRace = (int)t.Role.m_unTpltID,
                            m_ubStage = t.Role.m_ubStage, m_unAttack = t.Role.m_unAttack, m_unBlood = t.Role.m_unRoleBlood,
                        };
                        var m = Body.Out(ProtocolDef.GTC_LookPropertyRelt);
                        info.WriteData(m);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_RevengeReq:
                    {   // a fight against the one a mail names (5 no such role), as a plunder: the defender gets the revenge mail
                        string name = null;
                        uint msg = 0;
                        req.ReadData(ref name, 32); req.ReadData(ref msg);
                        Account t = NamedAccount(name);
                        byte result = t == null ? (byte)5 : StartPlunder(c, a, t, 8);
                        var m = Body.Out(ProtocolDef.GTC_RevengeRelt);
                        PlunderInfo(result == 1 ? t : null).WriteData(m);
                        m.WriteData(result);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_FriendHelpReq:
                    {   // a friend asked to fight the enemy of a mail: the friend gets the help mail (1); 5 no such friend or enemy,
                        // 0 the friend is the enemy
                        uint msg = 0, friend = 0, enemy = 0;
                        req.ReadData(ref msg); req.ReadData(ref friend); req.ReadData(ref enemy);
                        Account f = SocialOf(a).Friends.ContainsKey(friend) ? RoleAccount(friend) : null, e = RoleAccount(enemy);
                        byte result = f == null || e == null ? (byte)5 : f == e ? (byte)0 : (byte)1;
                        if (result == 1) Mail(f, 10, 1, a, e.Role.m_szRoleName, a.Role.m_ubRoleLevel, e.Role.m_unRoleID);
                        var m = Body.Out(ProtocolDef.GTC_FriendHelpRelt);
                        m.WriteData(result);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_AgreeHelpReq:
                    {   // the help of a help mail: a fight against its enemy (1, no free plunder spent), once a mail;
                        // 0 no such help mail, 2 the enemy is gone, 3 already helped
                        uint msg = 0, type = 0;
                        string name = null;
                        req.ReadData(ref msg); req.ReadData(ref name, 32); req.ReadData(ref type);
                        Account t = NamedAccount(name);
                        byte result;
                        lock (gate) result = !p.Mail.Any(x => x.m_unMsgID == msg && x.m_unMsgType == 10) ? (byte)0 : p.Helped.Contains(msg) ? (byte)3
                            : t == null || t == a ? (byte)2 : (byte)1;
                        if (result == 1)
                        {
                            p.Helped.Add(msg);
                            p.Target = t.Role.m_unRoleID;
                            p.Kind = 8;
                        }
                        var m = Body.Out(ProtocolDef.GTC_AgreeHelpRelt);
                        PlunderInfo(result == 1 ? t : null).WriteData(m);
                        m.WriteData(result);
                        Send(c, m);
                        return true;
                    }
            }
            return false;
        }

        /// The end of a plunder-type fight against the role asked for: the fight's gold as in a copy (+ collected - spent), and
        /// a win takes the defender's tenth (its mail and enemy), a loss gives the attacker's tenth to the defender.
        static bool PlunderResult(Conn c, Account a, Body req)
        {
            var end = BattleEnd.Read(req);
            var p = PlunderOf(a);
            Account d = end.Defender != 0 && end.Defender == p.Target ? RoleAccount(end.Defender) : null;
            int kind = p.Kind;
            p.Target = 0;
            FightGold(c, a, (long)end.Got - end.Used);
            uint won = 0, lost = 0;
            if (d != null && end.Result == 1)
            {
                won = Math.Min(PlunderGold(d.Role.m_unGold), d.Role.m_unGold);
                MoveGold(d, a, won);
                lock (gate)
                {
                    var e = PlunderOf(d).Enemies;
                    e.Remove(a.Role.m_unRoleID);
                    e.Insert(0, a.Role.m_unRoleID);
                }
                Mail(d, kind, 1, a, "", won, a.Role.m_unRoleID);
            }
            else if (d != null)
            {
                lost = PlunderGold(a.Role.m_unGold);
                MoveGold(a, d, lost);
            }
            var m = Body.Out(ProtocolDef.GTC_BattleResultRelt);
            m.WriteData(won); m.WriteData(lost); m.WriteData(0u); m.WriteData(0u); m.WriteData(0u); m.WriteData(0u);   // win and lose gold, friendship, stars, score, pet exp
            new sPetLevel().WriteData(m);
            m.WriteData(0u);
            for (int i = 0; i < 3; i++) new SAwardInfo().WriteData(m);
            Send(c, m);
            return true;
        }
    }
}
