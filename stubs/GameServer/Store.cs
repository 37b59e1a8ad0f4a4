// Stand-in game server: using the store's items (2151; buying them, 2150, is answered in GameSocket.cs). One is taken; a gold
// bag (3001-3006) adds its AssignID in gold, a gift pack (ItemtAtribute 3) gives the GiftAwardTemplate row its AssignID names,
// its equipment as new pieces in the bag, a war or challenge token one more free plunder or challenge (Use, as the token
// boxes' use); other items are only spent. The top-up offers (2149) and the order ids a platform payment asks for
// (reqOrderID.php); no payment reaches this server, so no crystal is added by one.
using System.Linq;
using System.Threading;

namespace GameServer
{
    public static partial class Server
    {
        /// Answers a logged-in account's use of an item the store offers to use (AssignID above 0) other than the protection, revive
        /// and rage items; false for any other request.
        static bool Store(Conn c, Body req, int len)
        {
            Account a = c.Account;
            if (a != null && req.usMsgID == ProtocolDef.CTG_PayItemReq)
            {   // the offers: a PayMoneyTemplate row each (its payMin the sum to pay), state 0
                var offers = Table("PayMoneyTemplate").Select(r => U(r, "payID")).ToList();
                var p = Body.Out(ProtocolDef.GTC_PayItemRelt);
                p.WriteData((byte)offers.Count);
                foreach (uint offer in offers) { p.WriteData(offer); p.WriteData(0u); }
                Send(c, p);
                return true;
            }
            if (a == null || req.usMsgID != ProtocolDef.CTG_UseItemReq || len != 4) return false;
            uint id = PeekUInt(req);
            var row = Item(id);
            if (row == null || U(row, "AssignID") == 0 || ProtectHours.ContainsKey(id) || id == RagePotion || id == ReviveItem) return false;
            req.ReadData(ref id);
            // 1 used, 2 none owned, 0 a full bag for a gift pack's equipment
            byte result = row["ItemtAtribute"] == "3" && a.Bag.Count >= BagSize ? (byte)0 : Use(c, a, id) ? (byte)1 : (byte)2;
            if (result == 1 && id >= 3001 && id <= 3006) Give(c, a, 8001, U(row, "AssignID"));
            else if (result == 1 && row["ItemtAtribute"] == "3") GiveGift(c, a, U(row, "AssignID"));
            var m = Body.Out(ProtocolDef.GTC_UseItemRelt);
            m.WriteData(id); m.WriteData(result);
            Send(c, m);
            return true;
        }

        /// Takes one of an item as its use (the store's and the token boxes'): a war token adds a free plunder, a challenge token
        /// a challenge (both pushed); false when the account has none.
        static bool Use(Conn c, Account a, uint id)
        {
            if (!Take(c, a, id)) return false;
            if (id == WarToken) Push(c, GlobalDef.RDCT_PLUNDERNUM, ++a.Role.m_unFreePlunderCount);
            if (id == ChallengeToken) Push(c, GlobalDef.RDCT_COLISEUMNUM, ++a.Role.m_unChallengeNum);
            return true;
        }

        static int lastOrder;

        /// reqOrderID.php: a new order id for the role's payment of the offer (serviceid).
        static string OrderId(System.Collections.Specialized.NameValueCollection form) =>
            form["roleID"] + "-" + form["serviceid"] + "-" + Interlocked.Increment(ref lastOrder);
    }
}
