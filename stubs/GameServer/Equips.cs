// Stand-in game server: the equipment in the bag and on the role: wearing and taking off a piece, breaking one down
// into shards, breaking down every piece of a kind up to a quality, enhancing a piece (with its wish number) and
// composing it to the next quality.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GameServer
{
    public static partial class Server
    {
        /// Answers the equipment requests of a logged-in account; false for any other request (Game answers it).
        static bool Equips(Conn c, Body req, int len)
        {
            Account a = c.Account;
            if (a == null) return false;
            switch (req.usMsgID)
            {
                case ProtocolDef.CTG_EquipWearReq:
                    {   // do type 1 wears the bag piece of that uid in the slot of its type (m_ItemType 1 weapon, 2 clothes,
                        // 3 accessories), the piece worn there going to the bag; do type 2 takes the piece off the slot the index
                        // names (1-3) into the bag. Result 1 done, 0 refused: not in the bag, the role's level below the piece's
                        // m_ItemLevel, no such slot, an empty slot, or a full bag to take off into. The handlers (BagCtrl,
                        // BoxAwardPlaneCtrl, EquipMsgCtrlStore) set the worn slot themselves from the piece they asked for; the bag
                        // changes come before the answer: the piece leaving it (3221), the one taken off entering it (3220), and the
                        // role's attack and blood (3054) by the pieces' attack and blood as Equip1Ctrl.TotalValue counts them
                        byte doType = 0, index = 0;
                        uint uid = 0;
                        req.ReadData(ref doType); req.ReadData(ref uid); req.ReadData(ref index);
                        bool ok = doType == 1 ? Wear(c, a, uid) : doType == 2 && TakeOff(c, a, index);
                        var m = Body.Out(ProtocolDef.GTC_EquipWearRelt);
                        m.WriteData((byte)(ok ? 1 : 0));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_EquipResoleReq:
                    {   // the bag piece of that uid broken down: it leaves the bag (3221) and its shards (item 10001, EquipRelove shows
                        // the count) are added (3058), both before the answer; result 1, or 0 when the bag holds no such piece
                        uint uid = 0;
                        req.ReadData(ref uid);
                        int i = a.Bag.FindIndex(e => e.m_uID == uid);
                        if (i >= 0)
                        {
                            var piece = a.Bag[i];
                            a.Bag.RemoveAt(i);
                            Deleted(c, uid);
                            Give(c, a, Shard, Shards(piece));
                        }
                        var m = Body.Out(ProtocolDef.GTC_EquipResoleRelt);
                        m.WriteData((byte)(i >= 0 ? 1 : 0));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_EquipFastResoleReq:
                    {   // every bag piece of the kind (m_ItemType 1-3) with a quality up to the request's (BagDecomposition's buttons:
                        // 1 white, 2 green, 3 blue) broken down: the kind, the shards in all, the count and the pieces' uids (count 0:
                        // none, the client shows the failure). The answer comes first: BagDecomposition takes the pieces out of the
                        // kind's list itself (PlayerDataCtrl.BatchDeleteEquip) and counts them off the bag's total; the 3221 pushes
                        // after it then find them only in PlayerDataCtrl.allEquips, so they are not counted off twice. Then the
                        // shards (3058)
                        byte type = 0, quality = 0;
                        req.ReadData(ref type); req.ReadData(ref quality);
                        var pieces = a.Bag.Where(e => type >= 1 && type <= 3 && e.m_ItemType == type && e.m_uQuality <= quality).Take(255).ToList();
                        uint shards = (uint)pieces.Sum(e => Shards(e));
                        var m = Body.Out(ProtocolDef.GTC_EquipFastResoleRelt);
                        m.WriteData(type); m.WriteData(shards); m.WriteData((byte)pieces.Count);
                        foreach (var e in pieces) m.WriteData(e.m_uID);
                        Send(c, m);
                        foreach (var e in pieces)
                        {
                            a.Bag.RemoveAll(x => x.m_uID == e.m_uID);
                            Deleted(c, e.m_uID);
                        }
                        if (shards > 0) Give(c, a, Shard, shards);
                        return true;
                    }
                case ProtocolDef.CTG_EqiupWishNumReq:
                    {   // the wish number of the piece of that uid (0 until an enhance of it fails)
                        uint uid = 0;
                        req.ReadData(ref uid);
                        var m = Body.Out(ProtocolDef.GTC_EqiupWishNumRelt);
                        m.WriteData(WishOf(a, uid));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_EqiupEnhanceReq:
                    {   // the piece (worn or in the bag) of that uid to its next EquipInhanceTemplate level, for EnhanceCost's gold and
                        // stones, taken whatever the roll (3054, 3059). It rises when a roll under 100 falls below the level's itemRate
                        // plus the piece's wish number, which then goes back to 0; a failure raises the wish number by 10 (up to 100).
                        // The answer: the wish number, the piece as it is now, the result (1 risen, 0 failed, 2 refused: no such
                        // piece, fully enhanced, or too little gold or too few stones). A worn piece's rise changes the role's attack
                        // and blood (3054)
                        uint uid = 0;
                        req.ReadData(ref uid);
                        var piece = Piece(a, uid);
                        var next = piece == null ? null : Table("EquipInhanceTemplate").FirstOrDefault(r => r["itemLevel"] == (piece.Value.m_ItemLevelEx + 1).ToString());
                        var cost = next == null ? default : EnhanceCost(piece.Value, next);
                        byte result = 2;
                        var wishes = Wishes.GetOrCreateValue(a);
                        if (next != null && Pay(c, a, cost.Gold, cost.Stone, cost.Stones))
                        {
                            byte wish = WishOf(a, uid);
                            if (Random.Shared.Next(100) < U(next, "itemRate") + wish)
                            {
                                var up = piece.Value;
                                up.m_ItemLevelEx++;
                                Replace(c, a, up);
                                wishes.Remove(uid);
                                result = 1;
                            }
                            else { wishes[uid] = (byte)Math.Min(100, wish + 10); result = 0; }
                        }
                        var m = Body.Out(ProtocolDef.GTC_EqiupEnhanceRelt);
                        m.WriteData(WishOf(a, uid));
                        (Piece(a, uid) ?? default).WriteData(m);
                        m.WriteData(result);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_EquipComposeReq:
                    {   // the piece (worn or in the bag) of that uid to the next quality, as EquipComposePlane2Ctrl counts it: its level's
                        // EquipComposeTemplate row, columns by its quality (1 for white, up to 4 for purple): needNum of needItemID
                        // stones, NeedGold gold, and the request's other bag piece of the same id and quality, used up (3221). Attack
                        // and blood are scaled as EquipComposePlane1Ctrl shows them: times the new quality's EquipComposeNumTemplate
                        // Num over the old one's. The answer: the piece as it is now, the result (1 done, 0 refused: no such piece or
                        // other piece, a gold one, or too little gold or too few stones); a worn piece's change moves the role's attack
                        // and blood (3054)
                        uint uid = 0, needUid = 0;
                        req.ReadData(ref uid); req.ReadData(ref needUid);
                        var piece = Piece(a, uid);
                        int q = piece?.m_uQuality ?? 0;
                        var row = q < 1 || q > 4 ? null : Table("EquipComposeTemplate").FirstOrDefault(r => r["EquipLevel"] == piece.Value.m_ItemLevel.ToString());
                        int other = a.Bag.FindIndex(e => e.m_uID == needUid && needUid != uid && piece != null && e.m_unItemID == piece.Value.m_unItemID && e.m_uQuality == q);
                        bool ok = row != null && other >= 0 && Pay(c, a, U(row, "NeedGold" + q), U(row, "needItemID"), U(row, "needNum" + q));
                        if (ok)
                        {
                            a.Bag.RemoveAt(other);
                            Deleted(c, needUid);
                            var up = piece.Value;
                            float scale = ComposeNum(q + 1) / ComposeNum(q);
                            up.m_uQuality++;
                            up.m_ItemAttack *= scale;
                            up.m_ItemBlood *= scale;
                            Replace(c, a, up);
                        }
                        var m = Body.Out(ProtocolDef.GTC_EquipComposeRelt);
                        (Piece(a, uid) ?? default).WriteData(m);
                        m.WriteData((byte)(ok ? 1 : 0));
                        Send(c, m);
                        return true;
                    }
            }
            return false;
        }

        /// Each account's wish numbers by piece uid, for its enhances.
        static readonly ConditionalWeakTable<Account, Dictionary<uint, byte>> Wishes = new ConditionalWeakTable<Account, Dictionary<uint, byte>>();

        static byte WishOf(Account a, uint uid) => Wishes.GetOrCreateValue(a).TryGetValue(uid, out byte w) ? w : (byte)0;

        /// What enhancing a piece to the next EquipInhanceTemplate row costs, as EquipExAndCompose shows it: its level's
        /// EquipComposeTemplate NeedGold1 times the row's goldNum in gold (truncated), and needNum1 of its needItemID stones.
        static (uint Gold, uint Stone, uint Stones) EnhanceCost(SEquipItem piece, Dictionary<string, string> next)
        {
            var row = Table("EquipComposeTemplate").FirstOrDefault(r => r["EquipLevel"] == piece.m_ItemLevel.ToString());
            return row == null ? (0u, 0u, 0u) : ((uint)(U(row, "NeedGold1") * F(next["goldNum"])), U(row, "needItemID"), U(row, "needNum1"));
        }

        /// EquipComposeNumTemplate's Num of a quality (the first row of it).
        static float ComposeNum(int quality) => F(Table("EquipComposeNumTemplate").First(r => r["quality"] == quality.ToString())["Num"]);

        /// The worn or bag piece of the uid, or null.
        static SEquipItem? Piece(Account a, uint uid) => uid == 0 ? null : a.Worn.Concat(a.Bag).Where(e => e.m_uID == uid).Cast<SEquipItem?>().FirstOrDefault();

        /// Puts the changed piece in the place of the one of its uid, worn or in the bag; a worn one moves the role's attack
        /// and blood (3054).
        static void Replace(Conn c, Account a, SEquipItem piece)
        {
            int w = Array.FindIndex(a.Worn, e => e.m_uID == piece.m_uID);
            if (w < 0) { a.Bag[a.Bag.FindIndex(e => e.m_uID == piece.m_uID)] = piece; return; }
            var old = a.Worn[w];
            a.Worn[w] = piece;
            Strength(c, a, piece, old);
        }

        /// Takes the gold (3054) and n of the item (3059, one push with the count) when the account has both; false, taking
        /// nothing, when it has not.
        static bool Pay(Conn c, Account a, uint gold, uint item, uint n)
        {
            int i = a.Items.FindIndex(x => x.m_unItemID == item);
            if (a.Role.m_unGold < gold || n > 0 && (i < 0 || a.Items[i].m_unItemNum < n)) return false;
            if (gold > 0) { a.Role.m_unGold -= gold; Push(c, GlobalDef.RDCT_GOLD, a.Role.m_unGold); }
            if (n == 0) return true;
            if (a.Items[i].m_unItemNum == n) a.Items.RemoveAt(i);
            else a.Items[i] = new SItemInfo { m_unItemID = item, m_unItemNum = a.Items[i].m_unItemNum - n };
            var m = Body.Out(ProtocolDef.GTC_RoleDelItemRelt);
            m.WriteData((byte)n); m.WriteData(item);
            Send(c, m);
            return true;
        }

        /// The item a piece of equipment breaks down into (EquipMsgCtrl and BoxAwardPlaneCtrl show its count).
        const uint Shard = 10001;

        /// Bag room: PlayerDataCtrl.GetBagSpaceCount's 200 pieces.
        const int BagSize = 200;

        /// Wears the bag piece of the uid in its type's slot, the worn one going to the bag; false when it cannot.
        static bool Wear(Conn c, Account a, uint uid)
        {
            int i = a.Bag.FindIndex(e => e.m_uID == uid);
            if (i < 0) return false;
            var piece = a.Bag[i];
            if (piece.m_ItemType < 1 || piece.m_ItemType > 3 || a.Role.m_ubRoleLevel < piece.m_ItemLevel) return false;
            var old = a.Worn[piece.m_ItemType - 1];
            a.Worn[piece.m_ItemType - 1] = piece;
            a.Bag.RemoveAt(i);
            Deleted(c, uid);
            if (old.m_uID != 0) Added(c, a, old);
            Strength(c, a, piece, old);
            return true;
        }

        /// Takes the piece off the slot (1-3) into the bag; false for no such slot, an empty one or a full bag.
        static bool TakeOff(Conn c, Account a, byte slot)
        {
            if (slot < 1 || slot > 3 || a.Worn[slot - 1].m_uID == 0 || a.Bag.Count >= BagSize) return false;
            var old = a.Worn[slot - 1];
            a.Worn[slot - 1] = default;
            Added(c, a, old);
            Strength(c, a, default, old);
            return true;
        }

        /// Puts a piece in the bag and pushes it (3220).
        static void Added(Conn c, Account a, SEquipItem piece)
        {
            a.Bag.Add(piece);
            var m = Body.Out(ProtocolDef.GTC_EquipAddRelt);
            piece.WriteData(m);
            Send(c, m);
        }

        /// Pushes a piece's leaving the bag (3221).
        static void Deleted(Conn c, uint uid)
        {
            var m = Body.Out(ProtocolDef.GTC_EquipDelRelt);
            m.WriteData(uid);
            Send(c, m);
        }

        /// The role's attack and blood with one worn piece exchanged for another (default for none), pushed when changed (3054).
        static void Strength(Conn c, Account a, SEquipItem worn, SEquipItem off)
        {
            long attack = Math.Max(0L, (long)a.Role.m_unAttack + Total(worn.m_ItemAttack, worn.m_ItemLevelEx) - Total(off.m_ItemAttack, off.m_ItemLevelEx));
            long blood = Math.Max(0L, (long)a.Role.m_unRoleBlood + Total(worn.m_ItemBlood, worn.m_ItemLevelEx) - Total(off.m_ItemBlood, off.m_ItemLevelEx));
            if (attack != a.Role.m_unAttack) { a.Role.m_unAttack = (uint)attack; Push(c, GlobalDef.RDCT_ATTACK, a.Role.m_unAttack); }
            if (blood != a.Role.m_unRoleBlood) { a.Role.m_unRoleBlood = (uint)blood; Push(c, GlobalDef.RDCT_BLOOD, a.Role.m_unRoleBlood); }
        }

        /// A piece's attack or blood as the client counts it (Equip1Ctrl.TotalValue): the base times the EquipInhanceTemplate
        /// levelNum of its enhance level (1 with none), plus 0.5 (PlayerDataCtrl.floatData), truncated.
        static int Total(float value, byte levelEx)
        {
            var row = levelEx == 0 ? null : Table("EquipInhanceTemplate").FirstOrDefault(r => r["itemLevel"] == levelEx.ToString());
            return (int)(value * (row == null ? 1f : F(row["levelNum"])) + 0.5f);
        }

        /// The shards a piece breaks down into. No table the client reads says; EquipQualityTemplate's white..gold columns (the
        /// row of the highest ItemLevel not above the piece's level) give one number for each quality, which is taken as the
        /// count; with no row or a quality outside 1-5, 1.
        static uint Shards(SEquipItem piece)
        {
            string column = piece.m_uQuality >= 1 && piece.m_uQuality <= 5 ? new[] { "white", "green", "blue", "purple", "gold" }[piece.m_uQuality - 1] : null;
            var row = Table("EquipQualityTemplate").Where(r => int.Parse(r["ItemLevel"]) <= piece.m_ItemLevel)
                .OrderBy(r => int.Parse(r["ItemLevel"])).LastOrDefault();
            return column == null || row == null ? 1 : Math.Max(1, uint.Parse(row[column]));
        }

        /// The three worn slots (weapon, clothes, accessories) of a new role: the first level-1 row of each type in
        /// EquipPropertyTemplate (else its first row of the type), uids from 1; a slot with no row stays empty.
        static SEquipItem[] FirstWorn()
        {
            var rows = Table("EquipPropertyTemplate").ToList();
            var worn = new SEquipItem[3];
            uint uid = 0;
            for (int t = 1; t <= 3; t++)
            {
                var r = rows.FirstOrDefault(x => x["ItemType"] == t.ToString() && x["Equiplevel"] == "1") ?? rows.FirstOrDefault(x => x["ItemType"] == t.ToString());
                if (r != null) worn[t - 1] = NewEquip(uint.Parse(r["EquipId"]), 1, ++uid);
            }
            return worn;
        }
    }
}
