// Stand-in game server: the copies (PvE levels) and their fights: the map's progress, stars, chests and grade awards,
// entering a copy, its random task, the result, a retry and its drops, the revive, the rage potion and the quick buy.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    public static partial class Server
    {
        /// Answers the copy requests of a logged-in account; false for any other request (Game answers it).
        static bool Copies(Conn c, Body req, int len)
        {
            Account a = c.Account;
            if (a == null) return false;
            switch (req.usMsgID)
            {
                case ProtocolDef.CTG_CopyInfoReq:
                    {   // the furthest open copy, its CopyServerTemplate group, and the chests (CopyTemplate BoxID, by id) with their
                        // states in 50 slots: 0 locked, 1 to take (its copy won), 2 taken. MapsCtrl applies them to its chests in list order
                        var chests = Chests();
                        var m = Body.Out(ProtocolDef.GTC_CopyInfoRelt);
                        m.WriteData(a.CurCopy); m.WriteData(U(CopyServer(a.CurCopy), "groupID")); m.WriteData((byte)chests.Count);
                        for (int i = 0; i < 50; i++)
                            (i < chests.Count ? new SBoxState { m_unID = chests[i].Box, m_unState = ChestState(a, chests[i].Box, chests[i].Copy) } : default).WriteData(m);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_CopyGradeReq:
                    {   // every copy won, by id: its best stars, state 1 (won)
                        var won = a.Stars.OrderBy(x => x.Key).Take(255).ToList();
                        var m = Body.Out(ProtocolDef.GTC_CopyGradeRelt);
                        m.WriteData((byte)won.Count);
                        foreach (var x in won) new SCopyGrade { m_unCopyID = x.Key, m_unStart = x.Value, m_uState = 1 }.WriteData(m);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_ChangeCopyStateReq:
                    {   // difficulty (1 normal, 2 difficult, 3 nightmare): only normal copies have server rows, so the answer is always
                        // normal (kept as the role's copy state), with the furthest open copy and its group
                        byte state = 0;
                        req.ReadData(ref state);
                        a.Role.m_uCopyState = 1;
                        var m = Body.Out(ProtocolDef.GTC_ChangeCopyStateRelt);
                        m.WriteData((byte)1); m.WriteData(a.CurCopy); m.WriteData(U(CopyServer(a.CurCopy), "groupID"));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_RecuriteReq:
                    {   // the role chosen as helper: 1 when it is another role on this server, 0 otherwise (nothing else is kept)
                        uint uid = 0;
                        req.ReadData(ref uid);
                        bool ok;
                        lock (gate) ok = uid != a.Role.m_unRoleID && accounts.Values.Any(x => x.Role.m_unRoleID == uid);
                        var m = Body.Out(ProtocolDef.GTC_RecuriteRelt);
                        m.WriteData((byte)(ok ? 1 : 0));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_CopyVesselReq:
                    {   // the copy's six card kinds (CopyServerTemplate vessel1..6; 0s for a copy with no row); the copy is the one fought
                        // from now on, and no random task is running yet
                        uint copy = 0;
                        req.ReadData(ref copy);
                        var row = CopyServer(copy);
                        a.FightCopy = copy;
                        a.TaskCopy = 0;
                        var m = Body.Out(ProtocolDef.GTC_CopyVesselRelt);
                        for (int i = 1; i <= 6; i++) m.WriteData(U(row, "vessel" + i));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_GetCopyTaskReq:
                    {   // a random CopyTaskTemplate task for a fight in an open copy, and three of the six items of the CopyTaskAwardTemplate
                        // row for the role's level (the highest level not above it), kept until the fight's result; task 0: none
                        uint copy = 0;
                        req.ReadData(ref copy);
                        var tasks = Table("CopyTaskTemplate").ToList();
                        var prize = Table("CopyTaskAwardTemplate").Where(r => int.Parse(r["level"]) <= a.Role.m_ubRoleLevel)
                            .OrderBy(r => int.Parse(r["level"])).LastOrDefault();
                        byte task = 0;
                        var awards = new SAwardInfo[3];
                        if (IsOpen(a, copy) && tasks.Count > 0 && prize != null)
                        {
                            task = byte.Parse(tasks[Random.Shared.Next(tasks.Count)]["taskID"]);
                            var items = Enumerable.Range(1, 6).Select(i => new SAwardInfo { m_unAwardID = uint.Parse(prize["itemID" + i]), m_unAwardNum = uint.Parse(prize["itemNum" + i]) })
                                .Where(x => x.m_unAwardID != 0 && x.m_unAwardNum != 0).OrderBy(_ => Random.Shared.Next()).Take(3).ToArray();
                            items.CopyTo(awards, 0);
                        }
                        a.TaskCopy = task == 0 ? 0 : copy;
                        a.TaskAwards = awards;
                        var m = Body.Out(ProtocolDef.GTC_GetCopyTaskRelt);
                        m.WriteData(task);
                        foreach (var x in awards) x.WriteData(m);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_BattleResultReq when len == 199 && (Peek(req) == (byte)BoxingDataSeting.BoxingType.Copy || Peek(req) == (byte)BoxingDataSeting.BoxingType.Guider):
                    return BattleResult(c, a, req);
                case ProtocolDef.CTG_ReBeginBattleReq:
                    {   // a retry of the copy last entered: 1 (the same copy is fought again, no task running yet), 0 when none was entered;
                        // the helper record is empty (the retry goes alone)
                        byte type = 0;
                        req.ReadData(ref type);
                        a.TaskCopy = 0;
                        var m = Body.Out(ProtocolDef.GTC_ReBeginBattleRelt);
                        new SFriendInfo { m_szName = "" }.WriteData(m);
                        m.WriteData((byte)(a.FightCopy != 0 ? 1 : 0));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_EquipDropListReq:
                    {   // what the copy's monsters (CopyTemplate ID1_1..ID5_2) may drop (MonsterTemplate DropID): the count, then 10 item
                        // slots (ItemTemplate ids, 1 each), 10 equipment slots (EquipPropertyTemplate ids, not owned: uid 0) and 10 pet slots (none)
                        uint copy = 0;
                        req.ReadData(ref copy);
                        var drops = CopyMonsters(copy).Select(r => uint.Parse(r["DropID"])).Where(d => d != 0).Distinct().ToList();
                        var items = drops.Where(d => !IsEquip(d)).Take(10).Select(d => new SItemInfo { m_unItemID = d, m_unItemNum = 1 }).ToList();
                        var equips = drops.Where(IsEquip).Take(10).Select(d => NewEquip(d, 1, 0)).ToList();
                        var m = Body.Out(ProtocolDef.GTC_EquipDropListRelt);
                        m.WriteData((byte)(items.Count + equips.Count));
                        for (int i = 0; i < 10; i++) (i < items.Count ? items[i] : default).WriteData(m);
                        for (int i = 0; i < 10; i++) (i < equips.Count ? equips[i] : default).WriteData(m);
                        for (int i = 0; i < 10; i++) new SPetInfo { m_szPetName = "" }.WriteData(m);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_PlayerReviveReq:
                    {   // a revive (ResurgenceCtrl shows the count of item 9001): one 9001 taken, else its ItemTemplate crystal price
                        // (SaleType 2); 1 revived, 2 neither (the client offers crystals for sale)
                        byte type = 0;
                        req.ReadData(ref type);
                        byte result = 1;
                        if (!Take(c, a, ReviveItem))
                        {
                            var row = Item(ReviveItem);
                            uint price = row != null && row["SaleType"] == "2" ? uint.Parse(row["Price"]) : 0;
                            if (price > 0 && a.Role.m_unCrystal >= price)
                            {
                                a.Role.m_unCrystal -= price;
                                Push(c, GlobalDef.RDCT_CRYSTAL, a.Role.m_unCrystal);
                            }
                            else result = 2;
                        }
                        var m = Body.Out(ProtocolDef.GTC_PlayerReviveRelt);
                        m.WriteData(result);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_UseItemReq when len == 4 && PeekUInt(req) == RagePotion:
                    {   // the rage potion: one taken (pushed before the answer, as AngerCtrl compares its count): 1, or 2 when the account has none
                        uint id = 0;
                        req.ReadData(ref id);
                        byte result = Take(c, a, id) ? (byte)1 : (byte)2;
                        var m = Body.Out(ProtocolDef.GTC_UseItemRelt);
                        m.WriteData(id); m.WriteData(result);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_QuickBuyReq:
                    {   // n of an item sold for crystals (ItemTemplate SaleType 2, Price each) and/or an amount of gold (ParameterTemplate 1
                        // Parameter9 gold a crystal), for ceil(Price * n + gold / Parameter9) crystals: 1 bought (crystals, gold and the
                        // item pushed before the answer, which BuyGoldCtrl reads), 2 too few crystals, 0 nothing buyable asked
                        uint id = 0, n = 0, gold = 0;
                        req.ReadData(ref id); req.ReadData(ref n); req.ReadData(ref gold);
                        var row = Item(id);
                        uint rate = uint.Parse(Table("ParameterTemplate").First(r => r["ID"] == "1")["Parameter9"]);
                        bool valid = (n > 0 || gold > 0) && (n == 0 || row != null && row["SaleType"] == "2" && id != 8001 && id != 8002) && (gold == 0 || rate > 0);
                        ulong cost = valid ? (ulong)Math.Ceiling((n == 0 ? 0 : (double)uint.Parse(row["Price"]) * n) + (gold == 0 ? 0 : (double)gold / rate)) : 0;
                        byte result = !valid ? (byte)0 : cost > a.Role.m_unCrystal ? (byte)2 : (byte)1;
                        if (result == 1)
                        {
                            a.Role.m_unCrystal -= (uint)cost;
                            Push(c, GlobalDef.RDCT_CRYSTAL, a.Role.m_unCrystal);
                            if (gold > 0) Give(c, a, 8001, gold);
                            if (n > 0) Give(c, a, id, n);
                        }
                        var m = Body.Out(ProtocolDef.GTC_QuickBuyRelt);
                        m.WriteData(result);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_GetBoxAwardReq:
                    {   // a chest whose copy was won, once: 1, then its equipment (the copy's CopyServerTemplate assignID, an EquipPropertyTemplate
                        // id) added to the bag and pushed (3220, which LevelsCtrl shows); 0 locked, taken, or no equipment in it
                        uint box = 0;
                        req.ReadData(ref box);
                        var chest = Chests().FirstOrDefault(x => x.Box == box);
                        uint equip = U(CopyServer(chest.Copy), "assignID");
                        bool ok = chest.Box != 0 && ChestState(a, box, chest.Copy) == 1 && IsEquip(equip);
                        if (ok) a.Chests.Add(box);
                        var m = Body.Out(ProtocolDef.GTC_GetBoxAwardRelt);
                        m.WriteData((byte)(ok ? 1 : 0));
                        Send(c, m);
                        if (ok) AddEquip(c, a, equip, 1);
                        return true;
                    }
                case ProtocolDef.CTG_GetGradeAwardReq:
                    {   // a won copy's grade award, once: the GiftAwardTemplate row its CopyServerTemplate awadid names, given and pushed
                        // (gold 8001, items 3058, equipment 3220 of the row's quality); the answer lists gold and items in the 3 award slots
                        // (more items spill into the next list), equipment in the 10 as type 2; all empty when not won, taken or no row
                        uint copy = 0;
                        req.ReadData(ref copy);
                        var gift = Table("GiftAwardTemplate").FirstOrDefault(r => r["giftID"] == U(CopyServer(copy), "awadid").ToString());
                        var shown = new List<SAwardInfo>();
                        var equips = new List<SAwardInfo>();
                        if (gift != null && gift["giftID"] != "0" && a.Stars.ContainsKey(copy) && a.GradeAwards.Add(copy))
                        {
                            uint gold = uint.Parse(gift["gold"]);
                            if (gold > 0) { Give(c, a, 8001, gold); shown.Add(new SAwardInfo { m_unAwardID = 8001, m_unAwardNum = gold }); }
                            for (int i = 1; i <= 3; i++)
                            {
                                uint id = uint.Parse(gift["ItemID" + i]), n = uint.Parse(gift["Num" + i]);
                                byte quality = byte.Parse(gift["quality" + i]);
                                if (id == 0 || n == 0) continue;
                                if (IsEquip(id))
                                {
                                    for (int k = 0; k < n; k++) AddEquip(c, a, id, quality);
                                    equips.Add(new SAwardInfo { m_unAwardID = id, m_unType = 2, m_unAwardNum = n, m_uQuality = quality });
                                }
                                else
                                {
                                    Give(c, a, id, n);
                                    shown.Add(new SAwardInfo { m_unAwardID = id, m_unType = 1, m_unAwardNum = n, m_uQuality = quality });
                                }
                            }
                        }
                        var list = shown.Take(3).ToList();
                        var rest = shown.Skip(3).Concat(equips).Take(10).ToList();
                        var m = Body.Out(ProtocolDef.GTC_GetGradeAwardRelt);
                        for (int i = 0; i < 3; i++) (i < list.Count ? list[i] : default).WriteData(m);
                        for (int i = 0; i < 10; i++) (i < rest.Count ? rest[i] : default).WriteData(m);
                        Send(c, m);
                        return true;
                    }
            }
            return false;
        }

        /// BattleResultReq's body (CMsg_CTG_BattleResultReq), as the server's parts read it: the fight's type, its copy (a lair's
        /// id), the gold spent on balls, the helper's and the collected gold, the defender's and
        /// the helper's ids, the damage done, the result (1 won), the deaths, the best combo, the balls, the random task's state,
        /// the pet and the monsters killed.
        class BattleEnd
        {
            public byte Type, Result, TaskState;
            public uint Copy, Used, HelperGold, Got, Defender, Helper, AttackNum, Deaths, Combo, Balls, PetUid;
            public readonly uint[] Killed = new uint[10];

            public static BattleEnd Read(Body req)
            {
                var e = new BattleEnd();
                uint monster = 0, blood = 0, attacker = 0, hits = 0;
                string name = null;
                req.ReadData(ref e.Type); req.ReadData(ref e.Copy); req.ReadData(ref monster); req.ReadData(ref blood); req.ReadData(ref e.Used);
                req.ReadData(ref e.HelperGold); req.ReadData(ref e.Got); req.ReadData(ref attacker); req.ReadData(ref name, 32);
                req.ReadData(ref e.Defender); req.ReadData(ref name, 32); req.ReadData(ref e.Helper); req.ReadData(ref name, 32);
                req.ReadData(ref e.AttackNum); req.ReadData(ref hits); req.ReadData(ref e.Result); req.ReadData(ref e.Deaths);
                req.ReadData(ref e.Combo); req.ReadData(ref e.Balls); req.ReadData(ref e.TaskState); req.ReadData(ref e.PetUid);
                for (int i = 0; i < e.Killed.Length; i++) req.ReadData(ref e.Killed[i]);
                return e;
            }
        }

        /// A fight's gold settled: change (the gold won and collected less that spent) added to the role's, not below 0, pushed
        /// when it changed.
        static void FightGold(Conn c, Account a, long change)
        {
            long gold = Math.Clamp(a.Role.m_unGold + change, 0, uint.MaxValue);
            if (gold != a.Role.m_unGold) Push(c, GlobalDef.RDCT_GOLD, a.Role.m_unGold = (uint)gold);
        }

        /// A copy or tutorial fight's result (the other kinds are Game's). A win in an open copy: stars (1, +1 with no deaths, +1 with
        /// no more balls than CopyServerTemplate ballNum), kept if best; score 1000 + 50 a best combo - 100 a death - 10 a ball (not
        /// below 0); the copy's gold (copygold) and experience (copyexp, award 9009), the role's level up to the RoleExpTemplate row
        /// its experience reaches; the fighting pet (the request's pet) the same experience by PetExpTemplate, attack and blood up
        /// by its aptitudes times the rows' m_unAttak/m_unBlood difference; one MonsterTemplate DropID for every monster killed
        /// (items 3058, equipment 3220; the first two shown after the experience); the random task's awards when the request says
        /// it was done; the next copy (CopyServerTemplate next) opens. Win or loss, the fight's gold settles: + gold collected
        /// (request's m_unGetGold) - gold spent on balls; the helper's gold goes to the helper. Everything is pushed before the
        /// answer, which WinPlaneCtrl reads against the role's new level. A loss gets nothing else (no penalty: lose gold 0). A won tutorial fight moves the role's guide on to the main menu's (1).
        static bool BattleResult(Conn c, Account a, Body req)
        {
            var e = BattleEnd.Read(req);
            uint copy = e.Copy;
            var row = CopyServer(copy);
            bool won = e.Result == 1 && row != null && IsOpen(a, copy);
            uint winGold = 0, exp = 0, stars = 0, score = 0, petExp = 0;
            var pet = new sPetLevel();
            var awards = new List<SAwardInfo>();
            if (won)
            {
                winGold = U(row, "copygold");
                exp = U(row, "copyexp");
                stars = 1 + (e.Deaths == 0 ? 1u : 0) + (e.Balls <= U(row, "ballNum") ? 1u : 0);
                score = (uint)Math.Max(0L, 1000L + 50L * e.Combo - 100L * e.Deaths - 10L * e.Balls);
                a.Stars[copy] = Math.Max(stars, a.Stars.GetValueOrDefault(copy));
                uint next = U(row, "next");
                if (copy == a.CurCopy && next != 0 && CopyServer(next) != null)
                {
                    a.CurCopy = next;
                    a.Role.m_ubOpenCopyGroup = (byte)U(CopyServer(next), "groupID");
                }
            }
            FightGold(c, a, (long)e.Got - e.Used + winGold);
            if (won && e.Type == (byte)BoxingDataSeting.BoxingType.Guider && a.Role.m_unLeaderState == 0)
            {   // the tutorial fight is done: the main menu's guide is next (GuiderState.MainMenu), pushed as 3157
                a.Role.m_unLeaderState = 1;
                var guide = Body.Out(3157);
                guide.WriteData((byte)1);
                Send(c, guide);
            }
            if (won)
            {
                AddExp(c, a, exp);
                if (exp > 0) awards.Add(new SAwardInfo { m_unAwardID = ExpAward, m_unAwardNum = exp });
                int p = e.PetUid == 0 ? -1 : Array.FindIndex(a.Pets, x => x.m_uID == e.PetUid);
                if (p >= 0 && exp > 0)
                {
                    a.Pets[p] = PetExp(a.Pets[p], exp);
                    petExp = exp;
                    pet = new sPetLevel { m_uLevel = a.Pets[p].m_uLevel, m_unExp = a.Pets[p].m_unExp, m_unAttack = a.Pets[p].m_unAttack, m_unBlood = a.Pets[p].m_unBlood };
                }
                var monsters = CopyMonsters(copy);
                var drops = e.Killed.Where(k => k != 0)
                    .Select(k => monsters.FirstOrDefault(r => r["assetID"] == k.ToString()))
                    .Select(r => r == null ? 0u : uint.Parse(r["DropID"])).Where(d => d != 0)
                    .GroupBy(d => d).Select(g => (Id: g.Key, N: (uint)g.Count())).ToList();
                foreach (var (id, n) in drops)
                {
                    if (IsEquip(id)) for (int k = 0; k < n; k++) AddEquip(c, a, id, 1);
                    else Give(c, a, id, n);
                    awards.Add(new SAwardInfo { m_unAwardID = id, m_unAwardNum = n, m_uQuality = (byte)(IsEquip(id) ? 1 : 0) });
                }
                if (e.TaskState == 1 && a.TaskCopy == copy && a.TaskAwards != null)
                    foreach (var x in a.TaskAwards.Where(x => x.m_unAwardID != 0)) Give(c, a, x.m_unAwardID, x.m_unAwardNum);
                if (e.Helper != 0 && e.Helper != a.Role.m_unRoleID && e.HelperGold > 0) HelperGold(e.Helper, e.HelperGold);
            }
            a.TaskCopy = 0;
            var m = Body.Out(ProtocolDef.GTC_BattleResultRelt);
            m.WriteData(winGold); m.WriteData(0u); m.WriteData(0u); m.WriteData(stars); m.WriteData(score); m.WriteData(petExp);   // win gold, lose gold, friendship
            pet.WriteData(m);
            m.WriteData(0u);   // dragon count
            for (int i = 0; i < 3; i++) (i < awards.Count ? awards[i] : default).WriteData(m);
            Send(c, m);
            return true;
        }

        /// The award id that stands for experience in a fight's result (WinPlaneCtrl shows its count as the role's experience).
        const uint ExpAward = 9009;

        /// The revive item ResurgenceCtrl counts, and the rage potion AngerCtrl uses.
        const uint ReviveItem = 9001, RagePotion = 40001;

        /// The body's first byte, not consumed.
        static byte Peek(Body req) => req.Pipe.GetBuffer()[req.Pipe.GetReadOffset()];

        /// The body's first uint, not consumed.
        static uint PeekUInt(Body req) => BitConverter.ToUInt32(req.Pipe.GetBuffer(), req.Pipe.GetReadOffset());

        /// A field of a table row as a number; 0 for no row.
        static uint U(Dictionary<string, string> row, string field) => row == null ? 0 : uint.Parse(row[field]);

        /// The copy's CopyServerTemplate row, null for none.
        static Dictionary<string, string> CopyServer(uint copy) => Table("CopyServerTemplate").FirstOrDefault(r => r["copyID"] == copy.ToString());

        /// The item's ItemTemplate row, null for none.
        static Dictionary<string, string> Item(uint id) => Table("ItemTemplate").FirstOrDefault(r => r["ItemId"] == id.ToString());

        /// True for an EquipPropertyTemplate id.
        static bool IsEquip(uint id) => id != 0 && Table("EquipPropertyTemplate").Any(r => r["EquipId"] == id.ToString());

        /// A copy the account may fight: won before, or the furthest open one.
        static bool IsOpen(Account a, uint copy) => copy == a.CurCopy || a.Stars.ContainsKey(copy);

        /// The MonsterTemplate rows of the monsters the copy's CopyTemplate row names (ID1_1..ID5_2), once each kill slot.
        static List<Dictionary<string, string>> CopyMonsters(uint copy)
        {
            var row = Table("CopyTemplate").FirstOrDefault(r => r["copyID"] == copy.ToString());
            if (row == null) return new List<Dictionary<string, string>>();
            var ids = Enumerable.Range(1, 5).SelectMany(w => new[] { row["ID" + w + "_1"], row["ID" + w + "_2"] }).Where(id => id != "0").ToList();
            var monsters = Table("MonsterTemplate").ToList();
            return ids.Select(id => monsters.FirstOrDefault(r => r["MonsterID"] == id)).Where(r => r != null).ToList();
        }

        /// The chests: every CopyTemplate BoxID with the copy it sits on, by chest id (at most 50, as CopyInfo carries).
        static List<(uint Box, uint Copy)> Chests() => Table("CopyTemplate").Where(r => r["BoxID"] != "0")
            .Select(r => (Box: uint.Parse(r["BoxID"]), Copy: uint.Parse(r["copyID"]))).GroupBy(x => x.Box).Select(g => g.First())
            .OrderBy(x => x.Box).Take(50).ToList();

        /// A chest's state as BoxCtrl shows it: 2 taken, 1 its copy won, 0 locked.
        static byte ChestState(Account a, uint box, uint copy) => a.Chests.Contains(box) ? (byte)2 : a.Stars.ContainsKey(copy) ? (byte)1 : (byte)0;

        /// A piece of equipment of the EquipPropertyTemplate id (type, level, attack and blood from its row).
        static SEquipItem NewEquip(uint id, byte quality, uint uid)
        {
            var r = Table("EquipPropertyTemplate").First(x => x["EquipId"] == id.ToString());
            return new SEquipItem
            {
                m_uID = uid, m_unItemID = id, m_ItemType = byte.Parse(r["ItemType"]), m_uQuality = quality,
                m_ItemLevel = byte.Parse(r["Equiplevel"]), m_ItemAttack = F(r["Attack"]), m_ItemBlood = F(r["Blood"]),
            };
        }

        /// Adds a new piece of equipment to the bag (a uid no piece had before) and pushes it (3220).
        static void AddEquip(Conn c, Account a, uint id, byte quality)
        {
            uint uid = a.LastEquip = Math.Max(a.LastEquip, a.Worn.Concat(a.Bag).Select(e => e.m_uID).DefaultIfEmpty(0u).Max()) + 1;
            Added(c, a, NewEquip(id, quality, uid));
        }

        /// Adds experience. While it reaches the end of the level's RoleExpTemplate row (m_nMaxExp + m_nExp) and the next level has a
        /// row, the level goes up, and attack and blood by the difference of the job's JobAttributeTemplate rows. Pushes the
        /// experience, attack and blood, then the level (3054 type 1: the level-up popup, which shows the new attack and blood).
        static void AddExp(Conn c, Account a, uint exp)
        {
            if (exp == 0) return;
            var rows = Table("RoleExpTemplate").ToDictionary(r => int.Parse(r["m_nLevel"]));
            a.Role.m_unRoleExp += exp;
            int old = a.Role.m_ubRoleLevel, level = old;
            while (level < 255 && rows.TryGetValue(level, out var r) && rows.ContainsKey(level + 1)
                && a.Role.m_unRoleExp >= uint.Parse(r["m_nMaxExp"]) + uint.Parse(r["m_nExp"])) level++;
            Push(c, GlobalDef.RDCT_EXP, a.Role.m_unRoleExp);
            if (level == old) return;
            // The new attack and blood go first: the level-up popup shows them when the level arrives.
            var attrs = Table("JobAttributeTemplate").Where(r => r["job"] == a.Role.m_unTpltID.ToString()).ToList();
            var before = attrs.FirstOrDefault(r => r["level"] == old.ToString());
            var after = attrs.FirstOrDefault(r => r["level"] == level.ToString());
            if (before != null && after != null)
            {
                a.Role.m_unAttack = (uint)Math.Max(0L, (long)a.Role.m_unAttack + long.Parse(after["attack"]) - long.Parse(before["attack"]));
                a.Role.m_unRoleBlood = (uint)Math.Max(0L, (long)a.Role.m_unRoleBlood + long.Parse(after["blood"]) - long.Parse(before["blood"]));
                Push(c, GlobalDef.RDCT_ATTACK, a.Role.m_unAttack);
                Push(c, GlobalDef.RDCT_BLOOD, a.Role.m_unRoleBlood);
            }
            a.Role.m_ubRoleLevel = (byte)level;
            Push(c, GlobalDef.RDCT_LEVEL, (uint)level);
        }

        /// The pet with more experience: its level up while the experience reaches the end of the level's PetExpTemplate row
        /// (m_Exp + m_unExp) and the next level has a row; attack and blood up by its aptitudes times the rows' difference.
        static SPetInfo PetExp(SPetInfo pet, uint exp)
        {
            var rows = Table("PetExpTemplate").ToDictionary(r => int.Parse(r["m_uLevel"]));
            pet.m_unExp += exp;
            int old = pet.m_uLevel, level = old;
            while (level < 255 && rows.TryGetValue(level, out var r) && rows.ContainsKey(level + 1)
                && pet.m_unExp >= uint.Parse(r["m_Exp"]) + uint.Parse(r["m_unExp"])) level++;
            if (level == old || !rows.ContainsKey(old)) return pet;
            pet.m_uLevel = (byte)level;
            pet.m_unAttack += (uint)Math.Max(0, pet.m_fAttackAptiude * (F(rows[level]["m_unAttak"]) - F(rows[old]["m_unAttak"])));
            pet.m_unBlood += (uint)Math.Max(0, pet.m_fBloodAptitude * (F(rows[level]["m_unBlood"]) - F(rows[old]["m_unBlood"])));
            return pet;
        }

        /// The gold the helper's hits collected in someone's fight goes to the helper's role, pushed if it is online.
        static void HelperGold(uint roleId, uint gold)
        {
            Account h;
            Conn hc = null;
            lock (gate)
            {
                h = accounts.Values.FirstOrDefault(x => x.Role.m_unRoleID == roleId);
                if (h != null) hc = conns.FirstOrDefault(x => !x.Chat && x.Account == h);
            }
            if (h == null) return;
            h.Role.m_unGold += gold;
            if (hc != null) Push(hc, GlobalDef.RDCT_GOLD, h.Role.m_unGold);
        }
    }
}
