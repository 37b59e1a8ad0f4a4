// Stand-in game server: the activity screen. Login awards (LoginAwardTemplate: day N's gift once the role has logged in on N
// days), level awards (LevelupTemplate), recharge awards (PayMoneyTemplate: against what was recharged, nothing here), achievements
// (SuccessTemplate), open-server tasks (OpenTaskTemplate) and gift codes (Server/settings' giftcodes), daily tasks (DailyTemplate:
// today's won fights) with their integral award (DailyAwardTemplate), the badge counts, and invite codes (FriendInvitationTemplate).
// Each award is taken once; the gifts are GiftAwardTemplate rows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GameServer
{
    public static partial class Server
    {
        /// A role's side of the activities.
        class ActRole
        {
            public readonly HashSet<uint> Days = new HashSet<uint>();          // the days (server time / 86400) it logged in
            public readonly HashSet<(byte, uint)> Taken = new HashSet<(byte, uint)>();   // (TypeEnumGameActivity, id) awards taken
            public readonly HashSet<uint> OpenTaken = new HashSet<uint>();     // open-server tasks whose award was taken
            public readonly HashSet<string> Codes = new HashSet<string>();     // gift codes used
            public uint Day, Wins;                                             // today's won fights (Day: the day they count for)
            public readonly HashSet<uint> DailyTaken = new HashSet<uint>();    // today's integral awards taken
            public uint Crystal = uint.MaxValue, Spent;                        // crystals when last seen, crystals spent since
            public uint Paid;                                                  // money recharged: no payment reaches this server
            public bool Invited;                                               // it activated another role's invite code
            public uint InviteCount;                                           // roles that activated its code
        }

        static readonly ConditionalWeakTable<Account, ActRole> actRoles = new ConditionalWeakTable<Account, ActRole>();

        static uint Today() => Now() / 86400;

        /// The role's activity state, today's counts reset on a new day and the crystals spent since the last request added.
        static ActRole ActOf(Account a)
        {
            var r = actRoles.GetValue(a, _ => new ActRole());
            if (r.Day != Today()) { r.Day = Today(); r.Wins = 0; r.DailyTaken.Clear(); }
            if (a.Role.m_unCrystal < r.Crystal && r.Crystal != uint.MaxValue) r.Spent += r.Crystal - a.Role.m_unCrystal;
            r.Crystal = a.Role.m_unCrystal;
            return r;
        }

        /// A role's invite code: its role id, scrambled.
        static string InviteCode(Account a) => (a.Role.m_unRoleID * 2654435761u).ToString("X8");

        /// Gives a GiftAwardTemplate row: its gold and items (equipment as new pieces of the row's quality).
        static void GiveGift(Conn c, Account a, uint giftId)
        {
            var g = Table("GiftAwardTemplate").FirstOrDefault(r => r["giftID"] == giftId.ToString());
            if (g == null) return;
            if (U(g, "gold") > 0) Give(c, a, 8001, U(g, "gold"));
            for (int i = 1; i <= 3; i++) GiveAny(c, a, U(g, "ItemID" + i), U(g, "Num" + i), (byte)U(g, "quality" + i));
        }

        /// Gives n of an item, or n new pieces when it is equipment; nothing for id or n 0.
        static void GiveAny(Conn c, Account a, uint id, uint n, byte quality)
        {
            if (id == 0 || n == 0) return;
            if (!IsEquip(id)) { Give(c, a, id, n); return; }
            for (uint k = 0; k < n; k++) AddEquip(c, a, id, Math.Max((byte)1, quality));
        }

        /// The state of an award as the rows show it: 2 taken, 1 reached, 0 not reached.
        static uint AwardState(bool taken, bool reached) => taken ? 2u : reached ? 1u : 0u;

        static List<(uint Id, uint State)> LoginAwards(Account a, ActRole r) => Table("LoginAwardTemplate").Select(x => U(x, "dayID"))
            .Select(d => (d, AwardState(r.Taken.Contains((1, d)), d <= r.Days.Count))).ToList();

        static List<(uint Id, uint State)> LevelAwards(Account a, ActRole r) => Table("LevelupTemplate").Select(x => U(x, "level"))
            .Select(l => (l, AwardState(r.Taken.Contains((3, l)), a.Role.m_ubRoleLevel >= l))).ToList();

        static List<(uint Id, uint State)> PayAwards(Account a, ActRole r) => Table("PayMoneyTemplate")
            .Select(x => (U(x, "payID"), AwardState(r.Taken.Contains((2, U(x, "payID"))), r.Paid >= U(x, "payMin")))).ToList();

        /// Achievements of a kind (TypeEnumGameActivity 5-8: SuccessTemplate Type 1-4; 0: all). sucType 1 counts the copies won,
        /// 2 the role's level, 3 the pets, 4 the crystals spent; reached at needNum.
        static List<(uint Id, uint State)> Successes(Account a, ActRole r, byte kind) => Table("SuccessTemplate")
            .Where(x => kind == 0 || U(x, "Type") + 4 == kind)
            .Select(x => (U(x, "sucID"), AwardState(r.Taken.Contains((4, U(x, "sucID"))), Progress(a, r, U(x, "sucType"), 0) >= U(x, "needNum")))).ToList();

        /// A role's count for a task or achievement kind: 1 copies won (or, with a copy, 1 when that copy was won), 2 level,
        /// 3 pets, 4 crystals spent, 5 the copy `copy` won, other kinds 0.
        static uint Progress(Account a, ActRole r, uint kind, uint copy) => kind switch
        {
            1 => (uint)a.Stars.Count,
            2 => a.Role.m_ubRoleLevel,
            3 => (uint)a.Pets.Length,
            4 => r.Spent,
            5 => a.Stars.ContainsKey(copy) ? 1u : 0u,
            _ => 0,
        };

        /// Open-server tasks: type 1 days logged in, 2 level, 3 pets, 4 crystals spent, 5 the copy needValue won (reached at
        /// needValue, 1 for type 5), 42 a gift code box (never reached: its codes are converted); the end is the end date's last second.
        static List<(uint Id, uint End, byte State)> OpenTasks(Account a, ActRole r) => Table("OpenTaskTemplate").Select(x =>
        {
            uint type = U(x, "type"), need = U(x, "needValue"), id = U(x, "taskID");
            uint have = type == 1 ? (uint)r.Days.Count : type == 5 ? Progress(a, r, 5, need) : type == 42 ? 0 : Progress(a, r, type, 0);
            var end = new DateTimeOffset((int)U(x, "endTimeY"), (int)U(x, "endTimeM"), (int)U(x, "endTimeD"), 23, 59, 59, TimeSpan.Zero);
            return (id, (uint)end.ToUnixTimeSeconds(), (byte)AwardState(r.OpenTaken.Contains(id), type != 42 && have >= (type == 5 ? 1 : need)));
        }).ToList();

        /// Today's daily tasks the role's level allows: taskType 1 counts today's won fights, reached at needNum.
        static List<(uint Id, uint Integral, bool Done)> Dailies(Account a, ActRole r) => Table("DailyTemplate")
            .Where(x => a.Role.m_ubRoleLevel >= U(x, "needLevel"))
            .Select(x => (U(x, "taskID"), U(x, "integral"), U(x, "taskType") == 1 && r.Wins >= U(x, "needNum"))).ToList();

        /// The next integral award not taken today (DailyAwardTemplate, lowest integral first), null when all are taken.
        static Dictionary<string, string> NextDailyAward(ActRole r) => Table("DailyAwardTemplate").OrderBy(x => U(x, "integral"))
            .FirstOrDefault(x => !r.DailyTaken.Contains(U(x, "integral")));

        /// The invite awards in ID order (FriendInvitationTemplate), at most four.
        static List<Dictionary<string, string>> InviteAwards() => Table("FriendInvitationTemplate").OrderBy(x => U(x, "ID")).Take(4).ToList();

        static void Reply(Conn c, int id, params object[] values)
        {
            var m = Body.Out(id);
            foreach (var v in values)
                switch (v)
                {
                    case byte b: m.WriteData(b); break;
                    case uint u: m.WriteData(u); break;
                }
            Send(c, m);
        }

        static void List(Conn c, int id, List<(uint Id, uint State)> rows)
        {
            var m = Body.Out(id);
            m.WriteData((byte)rows.Count);
            foreach (var x in rows) { m.WriteData(x.Id); m.WriteData(x.State); }
            Send(c, m);
        }

        /// Answers the activity requests of a logged-in account; false for any other request. Notes the login day at StartGame
        /// and a won fight's result (2138) on the way, leaving them to the others.
        static bool Activities(Conn c, Body req, int len)
        {
            Account a = c.Account;
            if (a == null) return false;
            var r = ActOf(a);
            switch (req.usMsgID)
            {
                case ProtocolDef.CTG_StartGame:
                    r.Days.Add(Today());
                    return false;
                case ProtocolDef.CTG_BattleResultReq when len == 199 && req.Pipe.GetBuffer()[req.Pipe.GetReadOffset() + ResultAt] == 1:
                    r.Wins++;   // a won fight (its result byte, Lairs.cs's ResultAt)
                    return false;
                case ProtocolDef.CTG_EnterLoginReq: List(c, ProtocolDef.GTC_EnterLoginRelt, LoginAwards(a, r)); return true;
                case ProtocolDef.CTG_EnterLevelReq: List(c, ProtocolDef.GTC_EnterLevelRelt, LevelAwards(a, r)); return true;
                case ProtocolDef.CTG_EnterPayReq: List(c, ProtocolDef.GTC_EnterPayRelt, PayAwards(a, r)); return true;
                case ProtocolDef.CTG_EnterSuccessReq:
                    {
                        byte kind = 0;
                        if (len > 0) req.ReadData(ref kind);
                        List(c, ProtocolDef.GTC_EnterSuccessRelt, Successes(a, r, kind));
                        return true;
                    }
                case ProtocolDef.CTG_GetAwardReq:
                    {   // type 1 login, 2 recharge, 3 level, 4 achievement: 1 given once reached and not taken, else 0
                        uint id = 0;
                        byte type = 0;
                        req.ReadData(ref id); req.ReadData(ref type);
                        var rows = type == 1 ? LoginAwards(a, r) : type == 2 ? PayAwards(a, r) : type == 3 ? LevelAwards(a, r) : type == 4 ? Successes(a, r, 0) : null;
                        bool ok = rows != null && rows.Any(x => x.Id == id && x.State == 1);
                        if (ok)
                        {
                            r.Taken.Add((type, id));
                            string table = type == 1 ? "LoginAwardTemplate" : type == 2 ? "PayMoneyTemplate" : type == 3 ? "LevelupTemplate" : "SuccessTemplate";
                            string key = type == 1 ? "dayID" : type == 2 ? "payID" : type == 3 ? "level" : "sucID";
                            GiveGift(c, a, U(Table(table).First(x => x[key] == id.ToString()), "giftID"));
                        }
                        Reply(c, ProtocolDef.GTC_GetAwardRelt, type, (byte)(ok ? 1 : 0));
                        return true;
                    }
                case ProtocolDef.CTG_ActivityNumReq:
                    {   // the awards waiting on each tab (open, daily, login, recharge, level, achievements) and on the four kinds
                        // of achievements (UI_Activity shows the friend and growth counts on the social and growth kinds)
                        uint Count(List<(uint Id, uint State)> rows) => (uint)rows.Count(x => x.State == 1);
                        var daily = NextDailyAward(r);
                        uint integral = (uint)Dailies(a, r).Where(x => x.Done).Sum(x => x.Integral);
                        Reply(c, ProtocolDef.GTC_ActivityNumRelt, (uint)OpenTasks(a, r).Count(x => x.State == 1),
                            daily != null && integral >= U(daily, "integral") ? 1u : 0u, Count(LoginAwards(a, r)), Count(PayAwards(a, r)),
                            Count(LevelAwards(a, r)), Count(Successes(a, r, 0)), Count(Successes(a, r, 5)), Count(Successes(a, r, 6)),
                            Count(Successes(a, r, 7)), Count(Successes(a, r, 8)));
                        return true;
                    }
                case ProtocolDef.CTG_OpenTaskListReq:
                    {
                        var tasks = OpenTasks(a, r);
                        var m = Body.Out(ProtocolDef.GTC_OpenTaskListRelt);
                        m.WriteData((byte)tasks.Count);
                        foreach (var x in tasks) { m.WriteData(x.Id); m.WriteData(x.End); m.WriteData(x.State); }
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_GetOpenAwardReq:
                    {   // 1 the task's awards given, 0 not reached or taken
                        uint id = 0;
                        req.ReadData(ref id);
                        bool ok = OpenTasks(a, r).Any(x => x.Id == id && x.State == 1);
                        if (ok) { r.OpenTaken.Add(id); OpenAwards(c, a, id); }
                        Reply(c, ProtocolDef.GTC_GetOpenAwardRelt, (byte)(ok ? 1 : 0));
                        return true;
                    }
                case ProtocolDef.CTG_ConvertGiftReq:
                    {   // a code of Server/settings' giftcodes, once a role: 2 the task's awards given, 1 used before, 0 no such code
                        uint task = 0;
                        string code = null;
                        req.ReadData(ref task); req.ReadData(ref code, 30);
                        code = code.Trim();
                        bool held = (Setting("giftcodes") ?? "").Split(',').Select(x => x.Trim()).Any(x => x.Length > 0 && x.Equals(code, StringComparison.OrdinalIgnoreCase));
                        byte state = !held ? (byte)0 : !r.Codes.Add(code.ToUpperInvariant()) ? (byte)1 : (byte)2;
                        if (state == 2) OpenAwards(c, a, task);
                        Reply(c, ProtocolDef.GTC_ConvertGiftRelt, state);
                        return true;
                    }
                case ProtocolDef.CTG_DailyInfoReq:
                    {   // the tasks, the next award's integral and its state (0 short of it, 1 reached; all taken: the last, 2)
                        var tasks = Dailies(a, r);
                        uint integral = (uint)tasks.Where(x => x.Done).Sum(x => x.Integral);
                        var award = NextDailyAward(r) ?? Table("DailyAwardTemplate").OrderBy(x => U(x, "integral")).LastOrDefault();
                        uint need = U(award, "integral");
                        var m = Body.Out(ProtocolDef.GTC_DailyInfoRelt);
                        m.WriteData((byte)tasks.Count); m.WriteData(need);
                        m.WriteData((byte)AwardState(r.DailyTaken.Contains(need), integral >= need));
                        foreach (var x in tasks) { m.WriteData(x.Id); m.WriteData(x.Done ? 1u : 0u); }
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_GetTaskAwardReq:
                    {   // the DailyAwardTemplate row of that integral, once a day when today's finished tasks add up to it: 1, else 0
                        uint need = 0;
                        req.ReadData(ref need);
                        var award = Table("DailyAwardTemplate").FirstOrDefault(x => U(x, "integral") == need);
                        bool ok = award != null && !r.DailyTaken.Contains(need) && Dailies(a, r).Where(x => x.Done).Sum(x => x.Integral) >= need;
                        if (ok)
                        {
                            r.DailyTaken.Add(need);
                            Give(c, a, 8001, U(award, "gold"));
                            GiveAny(c, a, U(award, "itemID1"), U(award, "num1"), 1);
                            GiveAny(c, a, U(award, "itemID2"), U(award, "num2"), 1);
                        }
                        Reply(c, ProtocolDef.GTC_GetTaskAwardRelt, (byte)(ok ? 1 : 0));
                        return true;
                    }
                case ProtocolDef.CTG_InviteListReq:
                    {   // how many used its code, its code, the four awards (id, 1 taken)
                        var m = Body.Out(ProtocolDef.GTC_InviteListRelt);
                        m.WriteData((byte)Math.Min(255, r.InviteCount)); m.WriteData(InviteCode(a), 15);
                        var rows = InviteAwards();
                        for (int i = 0; i < 4; i++)
                        {
                            uint id = i < rows.Count ? U(rows[i], "ID") : 0;
                            m.WriteData(id); m.WriteData((byte)(id != 0 && r.Taken.Contains((7, id)) ? 1 : 0));
                        }
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_ActivateInviteCodeReq:
                    {   // another role's code, once a role: 1 counted for that role, else 0
                        string code = null;
                        req.ReadData(ref code, 15);
                        Account inviter;
                        lock (gate) inviter = accounts.Values.FirstOrDefault(x => x != a && InviteCode(x) == code.Trim().ToUpperInvariant());
                        bool ok = inviter != null && !r.Invited;
                        if (ok) { r.Invited = true; ActOf(inviter).InviteCount++; }
                        Reply(c, ProtocolDef.GTC_ActivateInviteCodeRelt, (byte)(ok ? 1 : 0));
                        return true;
                    }
                case ProtocolDef.CTG_GetInviteAwardReq:
                    {   // the award's items once FriendNum roles used the code, once: 1, else 0
                        uint id = 0;
                        req.ReadData(ref id);
                        var row = InviteAwards().FirstOrDefault(x => U(x, "ID") == id);
                        bool ok = row != null && r.InviteCount >= U(row, "FriendNum") && r.Taken.Add((7, id));
                        if (ok) for (int i = 1; i <= 4; i++) GiveAny(c, a, U(row, "ItemID" + i), U(row, "ItemNum" + i), 1);
                        Reply(c, ProtocolDef.GTC_GetInviteAwardRelt, (byte)(ok ? 1 : 0));
                        return true;
                    }
            }
            return false;
        }

        /// Gives an open-server task's three awards (AwardID/AwardNum, equipment of AwardQuality).
        static void OpenAwards(Conn c, Account a, uint task)
        {
            var row = Table("OpenTaskTemplate").FirstOrDefault(x => x["taskID"] == task.ToString());
            if (row == null) return;
            for (int i = 1; i <= 3; i++) GiveAny(c, a, U(row, "AwardID" + i), U(row, "AwardNum" + i), (byte)U(row, "AwardQuality" + i));
        }
    }
}
