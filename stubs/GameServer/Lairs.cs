// Stand-in game server: the dragon lairs. A won fight at the lairs' level finds a lair (DragonLairTemplate, its quality drawn by
// Probatitly) when its finder has none open; every player may fight an open lair, its dragon's blood kept between fights, until
// it is killed or its time ends; those who fought a killed lair claim its reward. Each role has tries (Parameter49 at most, one
// back every Parameter47 seconds, one more for Parameter48 crystals) and its dragon souls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GameServer
{
    public static partial class Server
    {
        /// A lair found by a player, kept until the server stops.
        class Lair
        {
            public uint Id, Boss, Hp, Cur, Attack, Gold, End, Finder;
            public byte Quality, Level;
            public string FinderName;
            public readonly Dictionary<uint, uint> Hurt = new Dictionary<uint, uint>();   // role -> damage done (fought: a key)
            public readonly Dictionary<uint, string> Names = new Dictionary<uint, string>();
            public readonly HashSet<uint> Claimed = new HashSet<uint>();                   // roles whose reward was taken
            public bool Open(uint now) => Cur > 0 && now < End;
        }

        /// A role's side of the lairs.
        class LairRole
        {
            public int Tries = -1;          // -1: not counted yet (a new role has all its tries)
            public uint NextTry;            // when the next try comes back (server time); 0: all tries there
            public uint Souls;              // dragon souls from claimed rewards
            public uint Found;              // the lair found last and not yet entered or left (EnterReq)
            public uint Fight;              // the lair being fought
        }

        static readonly List<Lair> lairs = new List<Lair>();
        static readonly ConditionalWeakTable<Account, LairRole> lairRoles = new ConditionalWeakTable<Account, LairRole>();
        static uint lastLair;

        /// The level the main menu's lair button opens at (MelreriaUIDisplayStateCtrl): below it no lair is found.
        const int LairLevel = 25;

        /// How long a found lair stays open: no table holds it (DragonLairItem's countdown shows less than a day).
        const uint LairSeconds = 2 * 3600;

        static uint Param(string name) => uint.Parse(Table("ParameterTemplate").First(r => r["ID"] == "1")[name]);

        /// The role's lair state with the tries that came back since it was last seen.
        static LairRole LairsOf(Account a)
        {
            var r = lairRoles.GetValue(a, _ => new LairRole());
            int max = (int)Param("Parameter49");
            uint every = Math.Max(1, Param("Parameter47")), now = Now();
            if (r.Tries < 0) r.Tries = max;
            while (r.Tries < max && r.NextTry != 0 && now >= r.NextTry) { r.Tries++; r.NextTry += every; }
            if (r.Tries >= max) r.NextTry = 0;
            else if (r.NextTry == 0) r.NextTry = now + every;
            return r;
        }

        static SDrangonLairInfo Info(Lair l) => new SDrangonLairInfo
        {
            m_unDrangonID = l.Id, m_unDrangonBossID = l.Boss, m_unDrangonLevel = l.Quality, m_uLevel = l.Level, m_unDrangonHP = l.Hp,
            m_unCurDrangonHP = l.Cur, m_unAttack = l.Attack, m_unPeopleNum = (uint)l.Hurt.Count, m_unHavaGold = l.Gold, m_unCurTime = l.End,
            m_szPlayerName = l.FinderName ?? "",
        };

        /// A killed lair's reward for a role that fought it: the row's dragon souls, and gold for taking part, for finding it and
        /// for the most damage.
        static (uint Souls, uint Gold) Reward(Lair l, uint role)
        {
            var row = Table("DragonLairTemplate").First(r => r["DragonLairQuality"] == l.Quality.ToString());
            uint top = l.Hurt.OrderByDescending(x => x.Value).First().Key;
            return (U(row, "DragonSoulCount"), U(row, "ParticipateReward") + (role == l.Finder ? U(row, "OpenReward") : 0)
                + (role == top ? U(row, "HighHurtReward") : 0));
        }

        /// Answers the lair requests of a logged-in account (and finds a lair after a won copy); false for any other request.
        static bool Lairs(Conn c, Body req, int len)
        {
            Account a = c.Account;
            if (a == null) return false;
            uint now = Now();
            switch (req.usMsgID)
            {
                case ProtocolDef.CTG_DragonLairListReq:
                    {   // the tries, when the next comes back, the souls and the open lairs (60 at most, the screen's rows)
                        var r = LairsOf(a);
                        List<Lair> open;
                        lock (gate) open = lairs.Where(l => l.Open(now)).Take(60).ToList();
                        var m = Body.Out(ProtocolDef.GTC_DragonLairListRelt);
                        m.WriteData((byte)r.Tries); m.WriteData(r.NextTry); m.WriteData(r.Souls); m.WriteData((byte)open.Count);
                        lock (gate) foreach (var l in open) Info(l).WriteData(m);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_EnterDrangonLairReq:
                    {   // an open lair with a try left: the try is spent, the role fights it (1); otherwise 0
                        uint id = 0;
                        req.ReadData(ref id);
                        byte ok = 0;
                        lock (gate) ok = EnterLair(a, lairs.FirstOrDefault(l => l.Id == id), now) ? (byte)1 : (byte)0;
                        var m = Body.Out(ProtocolDef.GTC_EnterDrangonLairRelt);
                        m.WriteData(ok);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_BuyLairTimesReq:
                    {   // one more try for Parameter48 crystals (1), 0 without them
                        var r = LairsOf(a);
                        uint price = Param("Parameter48");
                        byte ok = 0;
                        if (a.Role.m_unCrystal >= price)
                        {
                            a.Role.m_unCrystal -= price;
                            Push(c, GlobalDef.RDCT_CRYSTAL, a.Role.m_unCrystal);
                            r.Tries++;
                            if (r.Tries >= (int)Param("Parameter49")) r.NextTry = 0;
                            ok = 1;
                        }
                        var m = Body.Out(ProtocolDef.GTC_BuyLairTimesRelt);
                        m.WriteData(ok);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_DragonAwardListReq:
                    {   // the killed lairs the role fought: each one's souls, the damage the role did, who did most, claimed or not
                        var r = LairsOf(a);
                        uint me = a.Role.m_unRoleID;
                        var m = Body.Out(ProtocolDef.GTC_DragonAwardListRelt);
                        lock (gate)
                        {
                            var won = lairs.Where(l => l.Cur == 0 && l.Hurt.ContainsKey(me)).Take(60).ToList();
                            m.WriteData(r.Souls); m.WriteData((byte)won.Count);
                            foreach (var l in won)
                            {
                                uint top = l.Hurt.OrderByDescending(x => x.Value).First().Key;
                                new SDrangonAwardInfo
                                {
                                    m_unAwardID = l.Id, m_unDrangonLevel = l.Quality, m_unDrangonNum = Reward(l, me).Souls, m_unPeopleNum = (uint)l.Hurt.Count,
                                    m_unHurtValue = l.Hurt[me], m_szPlayerName = l.FinderName ?? "", m_szHurtPlayerName = l.Names[top],
                                    m_uState = (byte)(l.Claimed.Contains(me) ? 1 : 0),
                                }.WriteData(m);
                            }
                        }
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_GetDragonAwardReq:
                    {   // a killed lair's reward, once: its souls and gold (1); 0 for a lair not fought, not killed or claimed
                        uint id = 0;
                        req.ReadData(ref id);
                        var r = LairsOf(a);
                        uint me = a.Role.m_unRoleID;
                        (uint Souls, uint Gold) got = default;
                        byte ok = 0;
                        lock (gate)
                        {
                            var l = lairs.FirstOrDefault(x => x.Id == id);
                            if (l != null && l.Cur == 0 && l.Hurt.ContainsKey(me) && l.Claimed.Add(me)) { got = Reward(l, me); ok = 1; }
                        }
                        if (ok == 1)
                        {
                            r.Souls += got.Souls;
                            a.Role.m_unGold += got.Gold;
                            Push(c, GlobalDef.RDCT_GOLD, a.Role.m_unGold);
                        }
                        var m = Body.Out(ProtocolDef.GTC_GetDragonAwardRelt);
                        m.WriteData(ok);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_EnterReq:
                    {   // the lair just found: type 1 enters it (a try spent, 1 with the lair), type 2 leaves it in the list (0)
                        byte type = 0;
                        req.ReadData(ref type);
                        var r = LairsOf(a);
                        byte ok = 0;
                        var info = new SDrangonLairInfo { m_szPlayerName = "" };
                        lock (gate)
                        {
                            var l = lairs.FirstOrDefault(x => x.Id == r.Found);
                            if (type == 1 && EnterLair(a, l, now)) { ok = 1; info = Info(l); }
                        }
                        if (type == 2 || ok == 1) r.Found = 0;
                        var m = Body.Out(ProtocolDef.GTC_EnterRelt);
                        m.WriteData(ok);
                        info.WriteData(m);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_BattleResultReq when len == 199 && Peek(req) == (byte)BoxingDataSeting.BoxingType.DragonLair:
                    return LairResult(c, a, req, now);
                case ProtocolDef.CTG_BattleResultReq when len == 199 && Peek(req) == (byte)BoxingDataSeting.BoxingType.Copy:
                    {   // the copy's own result (Copies.cs), then a won copy at the lairs' level may find a lair
                        bool won = req.Pipe.GetBuffer()[req.Pipe.GetReadOffset() + ResultAt] == 1;
                        Copies(c, req, len);
                        if (won) FindLair(c, a, now);
                        return true;
                    }
            }
            return false;
        }

        /// Where BattleResultReq's result byte lies in its body: type, 6 uints, the attacker (uint, 32-byte name), the defender and
        /// the helper (the same), two uints.
        const int ResultAt = 1 + 6 * 4 + 3 * (4 + 32) + 2 * 4;

        /// Spends a try on an open lair; the role has fought it from now on (under gate).
        static bool EnterLair(Account a, Lair l, uint now)
        {
            var r = LairsOf(a);
            if (l == null || !l.Open(now) || r.Tries < 1) return false;
            if (r.Tries-- >= (int)Param("Parameter49")) r.NextTry = now + Math.Max(1, Param("Parameter47"));
            uint me = a.Role.m_unRoleID;
            if (!l.Hurt.ContainsKey(me)) l.Hurt[me] = 0;
            l.Names[me] = a.Role.m_szRoleName ?? "";
            r.Fight = l.Id;
            return true;
        }

        /// After a won fight at the lairs' level: a new lair when the role has none of its own open, pushed as NoticeLairRelt
        /// (its quality and the tries left); the next EnterReq enters it.
        static void FindLair(Conn c, Account a, uint now)
        {
            if (a.Role.m_ubRoleLevel < LairLevel) return;
            var r = LairsOf(a);
            var rows = Table("DragonLairTemplate").ToList();
            if (rows.Count == 0) return;
            Lair l;
            lock (gate)
            {
                if (lairs.Any(x => x.Finder == a.Role.m_unRoleID && x.Open(now))) return;
                int roll = Random.Shared.Next((int)rows.Sum(x => U(x, "Probatitly")));
                var row = rows.First(x => (roll -= (int)U(x, "Probatitly")) < 0);
                byte q = byte.Parse(row["DragonLairQuality"]);
                l = new Lair
                {
                    Id = ++lastLair, Quality = q, Boss = 20000u + q, Hp = U(row, "HP"), Cur = U(row, "HP"), Attack = U(row, "Attack"),
                    Gold = U(row, "Gold"), Level = (byte)U(row, "BossLevel"), End = now + LairSeconds, Finder = a.Role.m_unRoleID,
                    FinderName = a.Role.m_szRoleName ?? "",
                };
                lairs.Add(l);
            }
            r.Found = l.Id;
            var m = Body.Out(ProtocolDef.GTC_NoticeLairRelt);
            m.WriteData((byte)1); m.WriteData(l.Quality); m.WriteData((byte)r.Tries);
            Send(c, m);
        }

        /// A lair fight's result: the damage done (the hits' sum, no more than the dragon's blood) comes off the lair's blood; a
        /// win kills it. The gold got and spent in the fight is kept; a win finds the next lair. The reply adds no gold, stars nor
        /// score of the server's own (0s): the win panel shows the gold got and spent, which is what is kept.
        static bool LairResult(Conn c, Account a, Body req, uint now)
        {
            var e = BattleEnd.Read(req);
            var r = LairsOf(a);
            uint me = a.Role.m_unRoleID;
            bool won = false;
            lock (gate)
            {
                var l = lairs.FirstOrDefault(x => x.Id == e.Copy && x.Id == r.Fight && x.Hurt.ContainsKey(me));
                if (l != null && l.Cur > 0)
                {
                    uint dealt = e.Result == 1 ? l.Cur : Math.Min(e.AttackNum, l.Cur - 1);
                    l.Hurt[me] += dealt;
                    l.Cur -= dealt;
                    won = l.Cur == 0;
                }
            }
            r.Fight = 0;
            FightGold(c, a, (long)e.Got - e.Used);
            var m = Body.Out(ProtocolDef.GTC_BattleResultRelt);
            m.WriteData(0u); m.WriteData(0u); m.WriteData(0u); m.WriteData(0u); m.WriteData(0u); m.WriteData(0u);   // gold, lost, friendship, stars, score, pet exp
            new sPetLevel().WriteData(m);
            m.WriteData(r.Souls);   // dragon count
            for (int i = 0; i < 3; i++) default(SAwardInfo).WriteData(m);
            Send(c, m);
            if (won) FindLair(c, a, now);
            return true;
        }
    }
}
