// Stand-in game server: the world boss (NewGameRunTimeCtrl's boss fight, BossCtrl, HPCtrl): one boss for the whole server whose
// blood (MonsterTemplate 20000's HP) every player's hits lower, the ranking of those who hit it, the blessing and the revive paid
// in crystals, and the gold a player takes away on leaving: the fight's own gold and the boss's share of the damage done.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    public static partial class Server
    {
        /// What one role did to the boss.
        class BossHitter { public string Name; public uint Damage, Count, Paid; }

        static uint bossBlood = uint.MaxValue;        // the boss's blood left, uint.MaxValue until first asked
        static readonly Dictionary<Account, BossHitter> bossHits = new Dictionary<Account, BossHitter>();

        public const uint BossId = 20000;              // the boss's MonsterTemplate row
        public const uint BlessingPrice = 20, RevivePrice = 10;   // crystals a blessing (+10% attack) and a revive cost

        static Dictionary<string, string> BossRow() => Table("MonsterTemplate").First(r => r["MonsterID"] == BossId.ToString());

        /// The boss's blood left (its full HP until first hit).
        public static uint BossBlood()
        {
            lock (gate) { if (bossBlood == uint.MaxValue) bossBlood = uint.Parse(BossRow()["HP"]); return bossBlood; }
        }

        /// The gold the boss gives for damage done: its copygold for each 100 points.
        public static uint BossGoldFor(uint damage) => damage * uint.Parse(BossRow()["copygold"]) / 100;

        /// The damage the named role did to the boss.
        public static uint BossDamage(string role)
        {
            lock (gate) return bossHits.Values.Where(h => h.Name == role).Select(h => h.Damage).FirstOrDefault();
        }

        static BossHitter HitterOf(Account a)
        {
            lock (gate)
            {
                if (!bossHits.TryGetValue(a, out var h)) bossHits[a] = h = new BossHitter { Name = a.Role.m_szRoleName ?? "" };
                return h;
            }
        }

        /// Answers the world boss's requests of a logged-in account; false for any other request.
        static bool Boss(Conn c, Body req, int len)
        {
            Account a = c.Account;
            if (a == null) return false;
            switch (req.usMsgID)
            {
                case ProtocolDef.CTG_BossEnternReq:
                    {   // the boss is always open: result 1, the start time now
                        var m = Body.Out(ProtocolDef.GTC_BossEnternRelt);
                        m.WriteData(Now()); m.WriteData((byte)1);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_BeginBossBattleReq:
                    {   // 1 while the boss lives
                        var m = Body.Out(ProtocolDef.GTC_BeginBossBattleRelt);
                        m.WriteData((byte)(BossBlood() > 0 ? 1 : 0));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_BossBloodReq:
                    {
                        var m = Body.Out(ProtocolDef.GTC_BossBloodRelt);
                        m.WriteData(BossBlood());
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_PlayerAttackReq:
                    {   // a hit lowers the shared blood by its damage and counts for the hitter; no answer (the client registers none)
                        uint role = 0, num = 0, value = 0; string name = null;
                        req.ReadData(ref role); req.ReadData(ref num); req.ReadData(ref value); req.ReadData(ref name, 32);
                        var h = HitterOf(a);
                        lock (gate)
                        {
                            uint blood = BossBlood();
                            uint dealt = Math.Min(value, blood);
                            bossBlood = blood - dealt;
                            h.Damage += dealt; h.Count++;
                        }
                        return true;
                    }
                case ProtocolDef.CTG_BossPlayerReviveReq:
                    {   // 1 blessing, 2 revive: paid in crystals; 1 when paid, 0 without enough crystals (the client offers a recharge)
                        byte type = 0;
                        req.ReadData(ref type);
                        uint price = type == 1 ? BlessingPrice : RevivePrice;
                        byte ok = 0;
                        if (a.Role.m_unCrystal >= price)
                        {
                            a.Role.m_unCrystal -= price;
                            Push(c, GlobalDef.RDCT_CRYSTAL, a.Role.m_unCrystal);
                            ok = 1;
                        }
                        var m = Body.Out(ProtocolDef.GTC_BossPlayerReviveRelt);
                        m.WriteData(ok);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_BossRankReq:
                    {   // the role's own place, damage, hits and gold so far, then the ten who did most damage
                        List<KeyValuePair<Account, BossHitter>> rank;
                        lock (gate) rank = bossHits.Where(x => x.Value.Damage > 0).OrderByDescending(x => x.Value.Damage).ToList();
                        var me = HitterOf(a);
                        int place = rank.FindIndex(x => x.Key == a);
                        var m = Body.Out(ProtocolDef.GTC_BossRankRelt);
                        new SBossSelfRankInfo { m_unRankNum = (uint)(place + 1), m_unAttackNum = me.Damage, m_unAttackCount = me.Count,
                            m_unGetGold = BossGoldFor(me.Damage) }.WriteData(m);
                        var top = rank.Take(10).ToList();
                        m.WriteData((byte)top.Count);
                        for (int i = 0; i < top.Count; i++)
                            new SBossRankInfo { m_unRankNum = (uint)(i + 1), m_unAttackNum = top[i].Value.Damage, m_szPlayerName = top[i].Value.Name }.WriteData(m);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_BossGoldReq:
                    {   // leaving: the fight's gold won less spent, and the boss's gold for the damage not paid yet
                        uint used = 0, got = 0;
                        req.ReadData(ref used); req.ReadData(ref got);
                        var h = HitterOf(a);
                        long delta;
                        lock (gate)
                        {
                            uint owed = BossGoldFor(h.Damage);
                            delta = (long)got - used + (owed - Math.Min(owed, h.Paid));
                            h.Paid = Math.Max(owed, h.Paid);
                        }
                        if (delta != 0)
                        {
                            a.Role.m_unGold = (uint)Math.Max(0, a.Role.m_unGold + delta);
                            Push(c, GlobalDef.RDCT_GOLD, a.Role.m_unGold);
                        }
                        return true;
                    }
            }
            return false;
        }
    }
}
