// Stand-in game server: the role's growth. Levelling its job's three skills (SkillTemplate), advancing a stage
// (AdvanceTemplate) and changing job (a drawn job, then kept), each for the material and gold the tables ask; buying,
// wearing and taking off the job's fashion (FashionTemplate); training the talents (TalentTemplate) for dragon souls (the
// lairs' souls), and buying souls for crystals.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GameServer
{
    public static partial class Server
    {
        /// A role's side of its growth that SRoleInfo does not hold.
        class GrowthRole
        {
            public byte Drawn;              // the job drawn by the last job change (ChangeLive type 0) and not kept yet; 0: none
        }

        static readonly ConditionalWeakTable<Account, GrowthRole> growthRoles = new ConditionalWeakTable<Account, GrowthRole>();

        /// The highest skill level (UI_Skill shows no next level from it).
        const int MaxSkillLevel = 10;

        /// The job change's price and level, as TransJobPre shows them: one item 6001, a million gold, level 30.
        const uint JobItem = 6001, JobGold = 1000000;
        const int JobLevel = 30;

        /// Answers the growth requests of a logged-in account; false for any other request (Game answers it).
        static bool Growth(Conn c, Body req, int len)
        {
            Account a = c.Account;
            if (a == null) return false;
            switch (req.usMsgID)
            {
                case ProtocolDef.CTG_SkillLevelUpReq:
                    {   // the skill job * 1000 + slot * 100 + level one level up: 1, or 0 when refused (SkillRefusal). Its row's
                        // material and gold taken and the new level pushed (3054 skill 1-3) before the answer, which redraws it
                        uint id = 0;
                        req.ReadData(ref id);
                        int slot = (int)(id / 100 % 10), level = (int)(id % 100);
                        var row = SkillRow(id);
                        string why = SkillRefusal(a, id);
                        bool ok = why == null;
                        if (!ok) Console.WriteLine($"game: skill {id} not levelled: {why}");
                        if (ok)
                        {
                            TakeItems(c, a, U(row, "itemID"), U(row, "itemNum"));
                            a.Role.m_unGold -= U(row, "gold");
                            Push(c, GlobalDef.RDCT_GOLD, a.Role.m_unGold);
                            SetSkill(a, slot, (byte)(level + 1));
                            Push(c, GlobalDef.RDCT_SKILL1 + slot - 1, (uint)level + 1);
                        }
                        var m = Body.Out(ProtocolDef.GTC_SkillLevelUpRelt);
                        m.WriteData((byte)(ok ? 1 : 0));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_ExLevelUpReq:
                    {   // the next stage: 1, or 0 when refused (AdvanceRefusal). The stage's row's material and gold taken, attack and
                        // blood up by the job's JobAttributeTemplate values times the rise of levelnum to the next stage, and the stage
                        // (3054 type 7) pushed before the answer, which redraws the screen from them
                        var row = Table("AdvanceTemplate").FirstOrDefault(r => r["level"] == a.Role.m_ubStage.ToString());
                        var next = Table("AdvanceTemplate").FirstOrDefault(r => r["level"] == (a.Role.m_ubStage + 1).ToString());
                        string why = AdvanceRefusal(a);
                        bool ok = why == null;
                        if (!ok) Console.WriteLine($"game: no advance from stage {a.Role.m_ubStage}: {why}");
                        if (ok)
                        {
                            TakeItems(c, a, U(row, "itemID"), U(row, "itemNum"));
                            a.Role.m_unGold -= U(row, "gold");
                            Push(c, GlobalDef.RDCT_GOLD, a.Role.m_unGold);
                            var attr = JobAttr(a.Role.m_unTpltID, a.Role.m_ubRoleLevel);
                            float rise = F(next["levelnum"]) - F(row["levelnum"]);
                            if (attr != null) Strengthen(c, a, (long)(rise * F(attr["attack"])), (long)(rise * F(attr["blood"])));
                            a.Role.m_ubStage++;
                            Push(c, GlobalDef.RDCT_STAGE, (uint)a.Role.m_ubStage);
                        }
                        var m = Body.Out(ProtocolDef.GTC_ExLevelUpRelt);
                        m.WriteData((byte)(ok ? 1 : 0));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_ChangeLiveReq:
                    {   // type 0 draws another job (1-5, not the role's) for the job change's item and gold, from level 30; type 1
                        // keeps the drawn job: the job (3054 type 8) and attack and blood by the two jobs' JobAttributeTemplate
                        // difference pushed, the worn fashion taken off (the client does the same). The answer: the job drawn or
                        // kept, and 1, or 0 and 0 when refused
                        byte type = 0;
                        req.ReadData(ref type);
                        var g = growthRoles.GetValue(a, _ => new GrowthRole());
                        byte race = 0;
                        string why = type == 0 ? JobChangeRefusal(a) : null;
                        if (why != null) Console.WriteLine($"game: no job change: {why}");
                        if (type == 0 && why == null)
                        {
                            TakeItems(c, a, JobItem, 1);
                            a.Role.m_unGold -= JobGold;
                            Push(c, GlobalDef.RDCT_GOLD, a.Role.m_unGold);
                            var others = Enumerable.Range(1, 5).Where(j => j != a.Role.m_unTpltID).ToArray();
                            race = g.Drawn = (byte)others[new Random().Next(others.Length)];
                        }
                        else if (type == 1 && g.Drawn != 0)
                        {
                            race = g.Drawn;
                            g.Drawn = 0;
                            var before = JobAttr(a.Role.m_unTpltID, a.Role.m_ubRoleLevel);
                            var after = JobAttr(race, a.Role.m_ubRoleLevel);
                            if (before != null && after != null)
                                Strengthen(c, a, long.Parse(after["attack"]) - long.Parse(before["attack"]), long.Parse(after["blood"]) - long.Parse(before["blood"]));
                            a.Role.m_unTpltID = race;
                            Push(c, GlobalDef.RDCT_RACE, race);
                            a.Talents[0].m_unTalentID = a.Role.m_uRaceSkill = (106u + race) * 100 + a.Talents[0].m_unTalentLevel;
                            for (int i = 0; i < a.Fashions.Length; i++) a.Fashions[i].m_uState = 0;
                        }
                        var m = Body.Out(ProtocolDef.GTC_ChangeLiveRelt);
                        m.WriteData(race); m.WriteData((byte)(race != 0 ? 1 : 0));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_BuyFashionReq:
                    {   // the role's job's fashion (FashionTemplate roleId) for its material (itemID1, itemNum1), owned until now plus its
                        // time (seconds), not worn; refused while one owned has time left. The answer: 1 and the fashion, which the
                        // client adds to its list, or 0 and nothing
                        uint id = 0;
                        req.ReadData(ref id);
                        var row = Table("FashionTemplate").FirstOrDefault(r => r["FashionID"] == id.ToString());
                        bool ok = row != null && U(row, "roleId") == a.Role.m_unTpltID && !a.Fashions.Any(f => f.m_unFashionID == id && f.m_unTime > Now())
                            && Count(a, U(row, "itemID1")) >= U(row, "itemNum1");
                        var bought = new SFashionInfo();
                        if (ok)
                        {
                            TakeItems(c, a, U(row, "itemID1"), U(row, "itemNum1"));
                            bought = new SFashionInfo { m_unFashionID = id, m_unTime = Now() + U(row, "time") };
                            a.Fashions = a.Fashions.Where(f => f.m_unFashionID != id).Append(bought).ToArray();
                        }
                        var m = Body.Out(ProtocolDef.GTC_BuyFashionRelt);
                        m.WriteData((byte)(ok ? 1 : 0));
                        bought.WriteData(m);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_FashionUpReq:
                    {   // do type 1 wears an owned fashion of the role's job with time left (any other worn is taken off), 2 takes the
                        // worn one off: 1, or 0 when refused; kept for the list pushed at the next login (3270)
                        byte doType = 0;
                        uint id = 0;
                        req.ReadData(ref doType); req.ReadData(ref id);
                        int i = Array.FindIndex(a.Fashions, f => f.m_unFashionID == id);
                        var row = Table("FashionTemplate").FirstOrDefault(r => r["FashionID"] == id.ToString());
                        bool ok = i >= 0 && (doType == 1 ? a.Fashions[i].m_unTime > Now() && U(row, "roleId") == a.Role.m_unTpltID
                            : doType == 2 && a.Fashions[i].m_uState == 1);
                        if (ok)
                        {
                            for (int k = 0; k < a.Fashions.Length; k++) a.Fashions[k].m_uState = 0;
                            a.Fashions[i].m_uState = (byte)(doType == 1 ? 1 : 0);
                        }
                        var m = Body.Out(ProtocolDef.GTC_FashionUpRelt);
                        m.WriteData((byte)(ok ? 1 : 0));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_TrainTalentReq:
                    {   // a try at the next level of the talent at a tree position (1 the job's talent, 2-8 the talents of types
                        // 100-106), for TalentCost souls. The answer (TalentTry): 1 the level up (the bless value back to 0), 0 the bless
                        // value up 1, 5 up 5; nothing spent: 4 the talent before it too low, 2 refused (no next level, the role's
                        // level, too few souls). The client spends the souls itself; the list (3260) holds the change
                        byte pos = 0;
                        req.ReadData(ref pos);
                        var souls = LairsOf(a);
                        byte result = pos < 1 || pos > a.Talents.Length ? (byte)2 : TalentRefusal(a, pos - 1, souls.Souls);
                        if (result == 0)
                        {
                            souls.Souls -= TalentCost(a, pos - 1);
                            result = TalentTry(a, pos - 1, new Random().Next(100));
                        }
                        var m = Body.Out(ProtocolDef.GTC_TrainTalentRelt);
                        m.WriteData(result);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_BuyDragonNumReq:
                    {   // n dragon souls for SoulsCrystals(n): 1 bought, 2 too few crystals, 0 none asked. The client adds them itself
                        uint n = 0;
                        req.ReadData(ref n);
                        uint cost = SoulsCrystals(n);
                        byte result = n == 0 ? (byte)0 : a.Role.m_unCrystal < cost ? (byte)2 : (byte)1;
                        if (result == 1)
                        {
                            a.Role.m_unCrystal -= cost;
                            Push(c, GlobalDef.RDCT_CRYSTAL, a.Role.m_unCrystal);
                            LairsOf(a).Souls += n;
                        }
                        var m = Body.Out(ProtocolDef.GTC_BuyDragonNumRelt);
                        m.WriteData(result);
                        Send(c, m);
                        return true;
                    }
            }
            return false;
        }

        /// A new role's talents: the job's talent (type 106 + job) at level 1, the seven others (types 100-106, as
        /// PlayerDataCtrl.ExtractTalentRate reads them) at level 0; a talent's id is its type * 100 + its level.
        static STalentInfo[] NewTalents(uint job)
        {
            var talents = new STalentInfo[GlobalDef.MAX_TALENT_SIZE];
            talents[0] = new STalentInfo { m_unTalentID = (106 + job) * 100 + 1, m_unTalentLevel = 1 };
            for (uint i = 1; i < talents.Length; i++) talents[i] = new STalentInfo { m_unTalentID = (99 + i) * 100 };
            return talents;
        }

        static Dictionary<string, string> TalentRow(uint id) => Table("TalentTemplate").FirstOrDefault(r => r["ID"] == id.ToString());

        /// The souls a try at the next level of a talent costs: its row's DragonCount, and for the job's talent once learnt the
        /// 500 that TalentUplevel shows (and spends) for it.
        static uint TalentCost(Account a, int slot) =>
            slot == 0 && a.Talents[0].m_unTalentLevel >= 1 ? 500 : U(TalentRow(a.Talents[slot].m_unTalentID + 1), "DragonCount");

        /// 0 when the talent in the slot may be tried, else the answer: 2 no next level, the role below its studylevel or too
        /// few souls; 4 the talent its PreTalent names too low (9xx: the job's talent at level xx; another: that talent's type
        /// at that row's level).
        static byte TalentRefusal(Account a, int slot, uint souls)
        {
            var next = TalentRow(a.Talents[slot].m_unTalentID + 1);
            if (next == null || a.Role.m_ubRoleLevel < int.Parse(next["studylevel"])) return 2;
            uint pre = U(next, "PreTalent");
            var preRow = pre / 100 == 9 || pre == 0 ? null : TalentRow(pre);
            if (pre / 100 == 9 ? a.Talents[0].m_unTalentLevel < pre % 100
                : preRow != null && !a.Talents.Any(t => t.m_unTalentID / 100 == U(preRow, "TalentType") && t.m_unTalentLevel >= U(preRow, "level"))) return 4;
            return souls < TalentCost(a, slot) ? (byte)2 : (byte)0;
        }

        /// A try with a roll of 0-99 at the next level's row: under SuccessRate2 (the rate the screen shows), or with the bless
        /// value full (100), the level up (1); else under SuccessRate2 + SuccessRate1 the bless value up 1 (0), else up 5 (5).
        static byte TalentTry(Account a, int slot, int roll)
        {
            var t = a.Talents[slot];
            var next = TalentRow(t.m_unTalentID + 1);
            uint win = U(next, "SuccessRate2");
            byte result = roll < win || t.m_unBlessValue >= 100 ? (byte)1 : roll < win + U(next, "SuccessRate1") ? (byte)0 : (byte)5;
            if (result == 1) a.Talents[slot] = new STalentInfo { m_unTalentID = t.m_unTalentID + 1, m_unTalentLevel = t.m_unTalentLevel + 1 };
            else a.Talents[slot].m_unBlessValue = Math.Min(100, t.m_unBlessValue + (result == 5 ? 5u : 1u));
            if (slot == 0) a.Role.m_uRaceSkill = a.Talents[0].m_unTalentID;
            return result;
        }

        /// The crystals n dragon souls cost: one for ten, at least one (TalentUplevel's price).
        static uint SoulsCrystals(uint n) => Math.Max(1, (n + 9) / 10);

        static Dictionary<string, string> SkillRow(uint id) => Table("SkillTemplate").FirstOrDefault(r => r["ID"] == id.ToString());

        static Dictionary<string, string> JobAttr(uint job, byte level) =>
            Table("JobAttributeTemplate").FirstOrDefault(r => r["job"] == job.ToString() && r["level"] == level.ToString());

        static int Skill(Account a, int slot) => slot == 1 ? a.Role.m_ubSkillOneLevel : slot == 2 ? a.Role.m_ubSkillTwoLevel : a.Role.m_ubSkillThreeLevel;

        static void SetSkill(Account a, int slot, byte level)
        {
            if (slot == 1) a.Role.m_ubSkillOneLevel = level;
            else if (slot == 2) a.Role.m_ubSkillTwoLevel = level;
            else a.Role.m_ubSkillThreeLevel = level;
        }

        /// Why a skill (job * 1000 + slot * 100 + level) cannot go up a level, null when it can. As UI_Skill shows it: the role's
        /// own skill at its level, below the highest; the next level's row learnable at the role's level (studylevel); the gating
        /// skill high enough (slot 1 needs slot 3 at its level, slots 2 and 3 the slot before one level above theirs); and the
        /// level's row's material (itemID, itemNum) and gold on hand.
        static string SkillRefusal(Account a, uint id)
        {
            int slot = (int)(id / 100 % 10), level = (int)(id % 100);
            var row = SkillRow(id);
            var next = SkillRow(id + 1);
            if (id / 1000 != a.Role.m_unTpltID || slot < 1 || slot > 3 || Skill(a, slot) != level) return "not the role's skill";
            if (row == null || next == null || level >= MaxSkillLevel) return "highest level";
            if (a.Role.m_ubRoleLevel < int.Parse(next["studylevel"])) return "role level";
            if (slot == 1 ? Skill(a, 3) < level : Skill(a, slot - 1) < level + 1) return "gating skill";
            if (Count(a, U(row, "itemID")) < U(row, "itemNum") || a.Role.m_unGold < U(row, "gold")) return "material or gold";
            return null;
        }

        /// Why the role cannot advance a stage, null when it can: its stage's AdvanceTemplate row and the next one exist, the
        /// role has the row's needlevel, the material (itemID, itemNum) and the gold.
        static string AdvanceRefusal(Account a)
        {
            var row = Table("AdvanceTemplate").FirstOrDefault(r => r["level"] == a.Role.m_ubStage.ToString());
            if (row == null || !Table("AdvanceTemplate").Any(r => r["level"] == (a.Role.m_ubStage + 1).ToString())) return "highest stage";
            if (a.Role.m_ubRoleLevel < int.Parse(row["needlevel"])) return "role level";
            if (Count(a, U(row, "itemID")) < U(row, "itemNum") || a.Role.m_unGold < U(row, "gold")) return "material or gold";
            return null;
        }

        /// Why the role cannot draw a new job, null when it can: level 30, the item and the gold.
        static string JobChangeRefusal(Account a)
        {
            if (a.Role.m_ubRoleLevel < JobLevel) return "role level";
            if (Count(a, JobItem) < 1 || a.Role.m_unGold < JobGold) return "item or gold";
            return null;
        }

        /// How many of an item the account holds.
        static uint Count(Account a, uint id) => (uint)a.Items.Where(x => x.m_unItemID == id).Sum(x => x.m_unItemNum);

        /// Takes n of an item, one push (3059) each; the caller has checked the count.
        static void TakeItems(Conn c, Account a, uint id, uint n)
        {
            for (uint i = 0; i < n; i++) Take(c, a, id);
        }

        /// Attack and blood changed by the amounts (not below 0) and pushed (3054).
        static void Strengthen(Conn c, Account a, long attack, long blood)
        {
            a.Role.m_unAttack = (uint)Math.Max(0L, a.Role.m_unAttack + attack);
            a.Role.m_unRoleBlood = (uint)Math.Max(0L, a.Role.m_unRoleBlood + blood);
            Push(c, GlobalDef.RDCT_ATTACK, a.Role.m_unAttack);
            Push(c, GlobalDef.RDCT_BLOOD, a.Role.m_unRoleBlood);
        }
    }
}
