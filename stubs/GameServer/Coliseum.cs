// Stand-in game server: the coliseum (UI_Challenge) and its points shop. A role entering the coliseum for the first time takes
// the rank after the last; it sees the ranks around its own and may challenge those ranked ahead of it (one of its challenges
// spent). A won challenge swaps the two roles' ranks and brings ChallengeRewardTemplate's award for the rank reached. Once a day,
// at its award time, a role gets its rank's points (as its own row shows them: 600 for rank 1, five fewer a rank, 100 past rank
// 100), the first as it is ranked. Points buy ConvertItemTemplate's prizes, each once until the shop refreshes at the day's end.
// A challenge token (item 5002, bought for crystals) gives one more challenge. A role beaten gets the coliseum's mail.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GameServer
{
    public static partial class Server
    {
        /// A role's side of the coliseum.
        class ColiseumRole
        {
            public uint Points;
            public uint AwardTime;                              // when the next rank award is due (server time)
            public uint ShopDay;                                // the day the shop's prizes were last bought on
            public readonly HashSet<uint> Bought = new HashSet<uint>();   // ConvertItemTemplate itemIDs bought that day
            public uint Defender;                               // the role challenged and not yet fought out
        }

        static readonly List<Account> ranked = new List<Account>();   // the coliseum's ranking: rank 1 first
        static readonly ConditionalWeakTable<Account, ColiseumRole> coliseumRoles = new ConditionalWeakTable<Account, ColiseumRole>();

        public const uint ChallengeToken = 5002;   // the item CountAddChallenge buys, also the role's m_unChallengeTokenCount (Give)
        const uint Day = 86400;
        const int ColiseumMail = 2;                // the mail types listItem_Message opens athleticsBox for: 2-5; 2 reads a name and a number
        const int ColiseumRows = 10;               // UI_Challenge's MAXITEMCOUNT

        /// The points a rank brings at each award.
        public static uint RankPoints(int rank) => rank > 100 ? 100u : (uint)(600 - (rank - 1) * 5);

        /// The role's coliseum rank (1 first), 0 while it has not entered the coliseum.
        public static int ColiseumRank(string role)
        {
            lock (gate) return ranked.FindIndex(a => a.Role.m_szRoleName == role) + 1;
        }

        /// The role's coliseum state, ranked after the last when new, with the awards that came due.
        static ColiseumRole ColiseumOf(Account a)
        {
            var r = coliseumRoles.GetValue(a, _ => new ColiseumRole());
            uint now = Now();
            lock (gate)
            {
                if (!ranked.Contains(a)) { ranked.Add(a); r.AwardTime = now; }
                for (; r.AwardTime <= now; r.AwardTime += Day) r.Points += RankPoints(ranked.IndexOf(a) + 1);
                if (r.ShopDay != now / Day) { r.ShopDay = now / Day; r.Bought.Clear(); }
            }
            return r;
        }

        /// A ranked role as the coliseum's list shows it, with its fighting pet (or its first).
        static SColiseumPlayerInfo Entry(Account a, int rank)
        {
            var r = coliseumRoles.GetValue(a, _ => new ColiseumRole());
            var pet = a.Pets.FirstOrDefault(p => p.m_uState == 1);
            if (pet.m_uID == 0) pet = a.Pets.FirstOrDefault();
            return new SColiseumPlayerInfo
            {
                m_unRoleID = a.Role.m_unRoleID, m_szPlayerName = a.Role.m_szRoleName ?? "", m_byRace = (byte)a.Role.m_unTpltID,
                m_unRoleLevel = a.Role.m_ubRoleLevel, m_ubStage = (byte)a.Role.m_ubStage, m_unRoleAttack = a.Role.m_unAttack,
                m_unRoleHP = a.Role.m_unRoleBlood, m_unRoleRankNum = (uint)rank, m_unRoleIntegral = r.Points, m_unAwardTime = r.AwardTime,
                m_ubSkillOneLevel = (byte)a.Role.m_ubSkillOneLevel, m_ubSkillTwoLevel = (byte)a.Role.m_ubSkillTwoLevel,
                m_ubSkillThreeLevel = (byte)a.Role.m_ubSkillThreeLevel,   // fashion and race skill 0: the job's own look, no talent
                m_unPetID = pet.m_unPetID, m_unTpltID = pet.m_unTpltID, m_szPetName = pet.m_szPetName ?? "", m_uLevel = (byte)pet.m_uLevel,
                m_unQuality = pet.m_unQuality, m_unAttack = pet.m_unAttack, m_unBlood = pet.m_unBlood, m_unStudySkill1 = pet.m_unStudySkill1,
                m_unStudySkill2 = pet.m_unStudySkill2, m_unStudySkill3 = pet.m_unStudySkill3,
            };
        }

        /// Answers the coliseum's and its shop's requests of a logged-in account; false for any other request.
        static bool Coliseum(Conn c, Body req, int len)
        {
            Account a = c.Account;
            if (a == null) return false;
            switch (req.usMsgID)
            {
                case ProtocolDef.CTG_EnterColiseumReq when len == 0:
                    {   // the ranks around the role's own: up to 9 ahead of it, the rest behind, 10 rows at most
                        ColiseumOf(a);
                        var m = Body.Out(ProtocolDef.GTC_EnterColiseumRelt);
                        lock (gate)
                        {
                            int me = ranked.IndexOf(a), from = Math.Max(0, Math.Min(me - (ColiseumRows - 1), ranked.Count - ColiseumRows));
                            var rows = ranked.Skip(from).Take(ColiseumRows).ToList();
                            m.WriteData((byte)rows.Count);
                            for (int i = 0; i < rows.Count; i++) Entry(rows[i], from + i + 1).WriteData(m);
                        }
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_ChallegenReq:
                    {   // a role ranked ahead, with a challenge left: one spent (pushed), 1; else 0
                        uint target = 0;
                        req.ReadData(ref target);
                        var r = ColiseumOf(a);
                        bool ok;
                        lock (gate)
                        {
                            int at = ranked.FindIndex(x => x.Role.m_unRoleID == target);
                            ok = at >= 0 && at < ranked.IndexOf(a) && a.Role.m_unChallengeNum > 0;
                        }
                        if (ok)
                        {
                            r.Defender = target;
                            Push(c, GlobalDef.RDCT_COLISEUMNUM, --a.Role.m_unChallengeNum);
                        }
                        var m = Body.Out(ProtocolDef.GTC_ChallegenRelt);
                        m.WriteData((byte)(ok ? 1 : 0));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_BattleResultReq when len == 199 && Peek(req) == (byte)BoxingDataSeting.BoxingType.Challenge:
                    return ChallengeResult(c, a, req);
                case ProtocolDef.CTG_UseColiseumTokenReq:
                    {   // a token for one more challenge (both pushed): 1; 0 without a token
                        bool ok = Use(c, a, ChallengeToken);
                        var m = Body.Out(ProtocolDef.GTC_UseColiseumTokenRelt);
                        m.WriteData((byte)(ok ? 1 : 0));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_RefreshIntegralReq:
                    {
                        var m = Body.Out(ProtocolDef.GTC_RefreshIntegralRelt);
                        m.WriteData(ColiseumOf(a).Points);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_ConvertItemListReq:
                    {   // the shop's refresh time (the day's end), then each prize: 1 bought today (the row shows it bought), 0 not
                        var r = ColiseumOf(a);
                        var prizes = Table("ConvertItemTemplate").Select(x => U(x, "itemID")).Take(ColiseumRows).ToList();
                        var m = Body.Out(ProtocolDef.GTC_ConvertItemListRelt);
                        m.WriteData((r.ShopDay + 1) * Day); m.WriteData((byte)prizes.Count);
                        foreach (uint id in prizes) new SColiseumItemInfo { m_unID = id, m_unState = r.Bought.Contains(id) ? 1u : 0u }.WriteData(m);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_ConvertIntegralReq:
                    {   // a prize not bought today, for its points: 1 (points taken, the items given); 2 too few points; 0 no such prize or bought
                        uint id = 0;
                        req.ReadData(ref id);
                        var r = ColiseumOf(a);
                        var row = Table("ConvertItemTemplate").FirstOrDefault(x => x["itemID"] == id.ToString());
                        byte result = row == null || r.Bought.Contains(id) ? (byte)0 : r.Points < U(row, "integral") ? (byte)2 : (byte)1;
                        if (result == 1)
                        {
                            r.Points -= U(row, "integral");
                            r.Bought.Add(id);
                            Give(c, a, U(row, "itemType"), U(row, "itemNum"));
                        }
                        var m = Body.Out(ProtocolDef.GTC_ConvertIntegralRelt);
                        m.WriteData(result);
                        Send(c, m);
                        return true;
                    }
            }
            return false;
        }

        /// A challenge's result: the fight's gold kept; a win over the role challenged, still ranked ahead, swaps their ranks and
        /// gives ChallengeRewardTemplate's row of the rank reached (the last row past the table), its first three shown.
        static bool ChallengeResult(Conn c, Account a, Body req)
        {
            var e = BattleEnd.Read(req);
            var r = ColiseumOf(a);
            int rank = 0;
            lock (gate)
            {
                int me = ranked.IndexOf(a), other = ranked.FindIndex(x => x.Role.m_unRoleID == e.Defender);
                if (e.Result == 1 && e.Defender == r.Defender && other >= 0 && other < me)
                {
                    ranked[me] = ranked[other];
                    ranked[other] = a;
                    rank = other + 1;
                }
            }
            r.Defender = 0;
            FightGold(c, a, (long)e.Got - e.Used);
            var awards = new List<SAwardInfo>();
            if (rank > 0)
            {
                var rows = Table("ChallengeRewardTemplate").ToList();
                var row = rows.FirstOrDefault(x => x["ID"] == rank.ToString()) ?? rows.LastOrDefault();
                for (int i = 1; row != null && i <= 5; i++)
                    if (U(row, "ItemId" + i) != 0)
                    {
                        Give(c, a, U(row, "ItemId" + i), U(row, "Num" + i));
                        awards.Add(new SAwardInfo { m_unAwardID = U(row, "ItemId" + i), m_unAwardNum = U(row, "Num" + i) });
                    }
                Console.WriteLine($"coliseum: '{a.Role.m_szRoleName}' won, now rank {rank}");
                Account d = RoleAccount(e.Defender);   // the beaten one's mail (athleticsBox): the winner and its own rank now
                Mail(d, ColiseumMail, 1, a, "", (uint)ColiseumRank(d.Role.m_szRoleName));
            }
            var m = Body.Out(ProtocolDef.GTC_BattleResultRelt);
            m.WriteData(0u); m.WriteData(0u); m.WriteData(0u); m.WriteData(0u); m.WriteData(0u); m.WriteData(0u);   // gold, lost, friendship, stars, score, pet exp
            new sPetLevel().WriteData(m);
            m.WriteData(0u);   // dragon count
            for (int i = 0; i < 3; i++) (i < awards.Count ? awards[i] : default).WriteData(m);
            Send(c, m);
            return true;
        }
    }
}
