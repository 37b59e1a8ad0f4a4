// Stand-in game server: the trial tower (RefineCtrl, RefineTwoCtrl, RefineCurrentCtrl, RefineEndCtrl): the ranking, the day's
// tries, a run's floors with their guardians, the bonus claimed once a floor, the drops, the experience (or gold) each floor brings
// and the run's summary.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    public static partial class Server
    {
        /// One account's tower: the day's tries and best floor, the best ever, and the run under way.
        class Tower
        {
            public DateTime Day;            // the day Tries and TodayBest count
            public uint Tries;              // runs started that day (ParameterTemplate Parameter92 a day)
            public uint TodayBest, Best, LastRun;
            public bool Running, Fighting;  // a run started (TryPlayer); its first guardian handed out
            public uint Floor;              // floors won in the run
            public bool AwardTaken;         // the bonus of the floor reached was claimed
            public uint Got, Used;          // the gold totals of the last report (each floor's fight counts its own from 0)
            public uint Won;                // the experience (gold at the top level) the run brought
        }

        static readonly Dictionary<Account, Tower> towers = new Dictionary<Account, Tower>();

        static Tower TowerOf(Account a)
        {
            lock (gate)
            {
                if (!towers.TryGetValue(a, out var t)) towers[a] = t = new Tower { Day = DateTime.Today };
                if (t.Day != DateTime.Today) { t.Day = DateTime.Today; t.Tries = 0; t.TodayBest = 0; }
                return t;
            }
        }

        /// The guardian of floor n (1 the first): the MonsterTemplate rows in turn, health and attack times the floor.
        static Dictionary<string, string> Guardian(uint floor)
        {
            var rows = Table("MonsterTemplate").Where(r => r["MonsterID"] != BossId.ToString()).ToList();   // the world boss guards no floor
            return rows[(int)((floor - 1) % (uint)rows.Count)];
        }

        /// A floor's bonus, claimed once a floor: attack (1) after an even number of floors won, health (2) after an odd one,
        /// by 5% plus the floors won.
        public static (byte Type, uint Value) TowerBonus(uint floorsWon) => ((byte)(floorsWon % 2 == 0 ? 1 : 2), 5 + floorsWon);

        /// Answers the trial tower's requests of a logged-in account; false for any other request.
        static bool Refine(Conn c, Body req, int len)
        {
            Account a = c.Account;
            if (a == null) return false;
            switch (req.usMsgID)
            {
                case ProtocolDef.CTG_TryRankReq:
                    {   // the award state (0), the day's tries left (RefineCtrl disables its start at 0), the day's best floor, the last
                        // run's floor, and the ten best floors ever of the server's roles
                        var t = TowerOf(a);
                        List<(string Name, uint Best)> rank;
                        lock (gate) rank = towers.Where(x => x.Value.Best > 0).OrderByDescending(x => x.Value.Best)
                            .Select(x => (x.Key.Role.m_szRoleName, x.Value.Best)).Take(10).ToList();
                        var m = Body.Out(ProtocolDef.GTC_TryRankRelt);
                        m.WriteData((byte)0); m.WriteData(Param("Parameter92") - Math.Min(t.Tries, Param("Parameter92")));
                        m.WriteData(t.TodayBest); m.WriteData(t.LastRun);
                        m.WriteData((byte)rank.Count);
                        foreach (var r in rank) new STryBattleRankInfo { m_szPlayerName = r.Name, m_unAttackNum = r.Best }.WriteData(m);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_TryPlayerReq:
                    {   // a run starts when the day has tries left (one is used): 1, else 0
                        var t = TowerOf(a);
                        byte ok = 0;
                        if (t.Tries < Param("Parameter92"))
                        {
                            t.Tries++; t.Running = true; t.Fighting = false; t.Floor = 0; t.AwardTaken = false; t.Got = t.Used = t.Won = 0;
                            ok = 1;
                        }
                        var m = Body.Out(ProtocolDef.GTC_TryPlayerRelt);
                        m.WriteData(ok);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_TryPlayerAwardReq:
                    {   // the bonus of the floor reached (TowerBonus), once; type 0 when taken already or no run is under way
                        var t = TowerOf(a);
                        var m = Body.Out(ProtocolDef.GTC_TryPlayerAwardRelt);
                        if (t.Running && !t.AwardTaken)
                        {
                            t.AwardTaken = true;
                            var (type, value) = TowerBonus(t.Floor);
                            m.WriteData(type); m.WriteData(value);
                        }
                        else { m.WriteData((byte)0); m.WriteData(0u); }
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_TryBattleResultReq:
                    {   // result 1: the first time in a run the first guardian; after that a floor won: the gold the floor's fight won and spent
                        // (TowerGold), the floor's experience (TryExpTemplate by level; at the top level Parameter3 gold), its
                        // guardian's drop (3193 and the equipment), then the next guardian. Result 0: the run ends (no answer)
                        uint hp = 0, used = 0, got = 0; byte result = 0;
                        req.ReadData(ref hp); req.ReadData(ref used); req.ReadData(ref got); req.ReadData(ref result);
                        var t = TowerOf(a);
                        if (!t.Running) return true;
                        TowerGold(c, a, t, got, used);
                        if (result == 0)
                        {
                            t.Running = t.Fighting = false;
                            t.LastRun = t.Floor;
                            return true;
                        }
                        if (t.Fighting)
                        {
                            var beaten = Guardian(t.Floor + 1);
                            t.Floor++;
                            t.AwardTaken = false;
                            t.TodayBest = Math.Max(t.TodayBest, t.Floor);
                            t.Best = Math.Max(t.Best, t.Floor);
                            if (a.Role.m_ubRoleLevel < 60)
                            {
                                var row = Table("TryExpTemplate").FirstOrDefault(r => r["level"] == a.Role.m_ubRoleLevel.ToString());
                                uint exp = row == null ? 0 : uint.Parse(row["exp"]);
                                t.Won += exp;
                                AddExp(c, a, exp);
                            }
                            else
                            {
                                uint gold = Param("Parameter3");
                                t.Won += gold;
                                a.Role.m_unGold += gold;
                                Push(c, GlobalDef.RDCT_GOLD, a.Role.m_unGold);
                            }
                            uint drop = uint.Parse(beaten["DropID"]);
                            if (IsEquip(drop))
                            {
                                AddEquip(c, a, drop, 1);
                                var d = Body.Out(ProtocolDef.GTC_TryDropItemRelt);
                                a.Bag[a.Bag.Count - 1].WriteData(d);
                                Send(c, d);
                            }
                        }
                        t.Fighting = true;
                        var g = Guardian(t.Floor + 1);
                        uint n = t.Floor + 1;
                        var m = Body.Out(ProtocolDef.GTC_TryBattleResultRelt);
                        m.WriteData((byte)(t.AwardTaken ? 0 : 1)); m.WriteData(uint.Parse(g["assetID"])); m.WriteData(uint.Parse(g["level"]));
                        m.WriteData(byte.Parse(g["type"])); m.WriteData(byte.Parse(g["race"]));
                        m.WriteData(uint.Parse(g["HP"]) * n); m.WriteData(uint.Parse(g["attack"]) * n);
                        m.WriteData(t.Floor); m.WriteData(uint.Parse(g["copygold"]));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_TryAwardDataReq:
                    {   // the run's summary: the day's best floor, the run's, the best ever, and what the run brought
                        var t = TowerOf(a);
                        var m = Body.Out(ProtocolDef.GTC_TryAwardDataRelt);
                        m.WriteData(t.TodayBest); m.WriteData(t.Floor); m.WriteData(t.Best); m.WriteData(t.Won);
                        Send(c, m);
                        return true;
                    }
            }
            return false;
        }

        /// The gold a floor's fight won and spent, kept by the account (not below 0); the same totals again (the end panel
        /// shown over a won floor's panel) are kept once.
        static void TowerGold(Conn c, Account a, Tower t, uint got, uint used)
        {
            long delta = got == t.Got && used == t.Used ? 0 : (long)got - used;
            t.Got = got; t.Used = used;
            if (delta == 0) return;
            a.Role.m_unGold = (uint)Math.Max(0, a.Role.m_unGold + delta);
            Push(c, GlobalDef.RDCT_GOLD, a.Role.m_unGold);
        }
    }
}
