// Stand-in game server: the pets. A role's pets (Account.Pets) are deployed and rested, fed to one another (training: the
// eaten pets' experience by their quality's PetQualityTemplate eatNum, and their skills), advanced a quality with a second pet of
// the same kind and quality (PetQualityTemplate needGold, and PetMaterialTemplate materials that may turn it into another pet of
// its PetAdvanceTemplate row), composed from fragments (PetPropertyTemplate compose, num), drawn from the three GetPetTemplate
// cards (free when the card's time has come, card 1 NumLimit free draws a day; else its consumption in crystals), and lose a
// skill for Parameter67 crystals. The grid grows by one cell for CellCrystals; the fighting pet finds fragments of its kind.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GameServer
{
    public static partial class Server
    {
        /// A role's side of the pets besides the pets themselves.
        class PetRole
        {
            public byte Grid = 20;                  // open cells (PlayerDataCtrl's start value)
            public uint LastPet;                    // the last uid given to a pet, so an eaten pet's uid stays unused
            public HashSet<uint> Seen;              // the kinds (PetPropertyTemplate ID) the role has had: the handbook
            public uint NextFind;                   // when the fighting pet next finds fragments (server time); 0: at once
            public uint Day;                        // the day (server time / 86400) FreeLeft counts
            public int FreeLeft = -1;               // card 1's free draws left that day; -1: not counted yet
            public readonly uint[] FreeAt = new uint[3];   // when each card's free draw comes back (server time)
            public readonly bool[] Drawn = new bool[3];    // the card was drawn once (its first-draw text goes)
        }

        static readonly ConditionalWeakTable<Account, PetRole> petRoles = new ConditionalWeakTable<Account, PetRole>();

        /// Crystals for one more pet cell: no table holds it; the pet screen's manifest shows the same (openCeilCrystal).
        const uint CellCrystals = 10;

        /// Seconds between the fighting pet's finds: no table holds it.
        const uint FindInterval = 3600;

        static PetRole PetsOf(Account a)
        {
            var r = petRoles.GetValue(a, _ => new PetRole());
            if (r.Seen == null)
            {
                r.Seen = new HashSet<uint>(a.Pets.Select(p => p.m_unPetID));
                r.LastPet = a.Pets.Select(p => p.m_uID).DefaultIfEmpty(0u).Max();
            }
            uint day = Now() / 86400;
            if (r.FreeLeft < 0 || r.Day != day)
            {
                r.Day = day;
                r.FreeLeft = (int)U(GetPet(1), "NumLimit");
            }
            return r;
        }

        /// The pet grid's size as the pet list (3280) carries it.
        static byte PetGrid(Account a) => PetsOf(a).Grid;

        static Dictionary<string, string> PetRow(uint id) => Table("PetPropertyTemplate").FirstOrDefault(r => r["ID"] == id.ToString());
        static Dictionary<string, string> PetQuality(uint q) => Table("PetQualityTemplate").FirstOrDefault(r => r["quality"] == q.ToString());
        static Dictionary<string, string> GetPet(uint card) => Table("GetPetTemplate").FirstOrDefault(r => r["ID"] == card.ToString());
        static Dictionary<string, string> Skill(uint id) => id == 0 ? null : Table("PassiveSkillTemplate").FirstOrDefault(r => r["ID"] == id.ToString());

        /// A level-1 pet of the PetPropertyTemplate row: its aptitudes attackNum and bloodNum (twice that at most), attack and
        /// blood 20 and 100 times them, its first skill studySkill.
        static SPetInfo NewPet(Dictionary<string, string> row, uint uid, byte state)
        {
            float attack = F(row["attackNum"]), blood = F(row["bloodNum"]);
            return new SPetInfo
            {
                m_uID = uid, m_unPetID = uint.Parse(row["ID"]), m_unTpltID = uint.Parse(row["race"]), m_szPetName = row["name"], m_uLevel = 1,
                m_unQuality = uint.Parse(row["quality"]), m_unAttack = (uint)(20 * attack), m_unBlood = (uint)(100 * blood),
                m_fAttackAptiude = attack, m_fAttackMaxAptiude = 2 * attack, m_fBloodAptitude = blood, m_fBloodMaxAptitude = 2 * blood,
                m_unStudySkill1 = uint.Parse(row["studySkill"]), m_uState = state,
            };
        }

        /// Adds a new pet of the kind and pushes it (3282).
        static SPetInfo AddPet(Conn c, Account a, uint kind)
        {
            var r = PetsOf(a);
            var pet = NewPet(PetRow(kind), ++r.LastPet, 2);
            a.Pets = a.Pets.Append(pet).ToArray();
            r.Seen.Add(kind);
            var m = Body.Out(ProtocolDef.GTC_PetAddRelt);
            pet.WriteData(m);
            Send(c, m);
            return pet;
        }

        /// Removes a pet and pushes it (3283).
        static void DelPet(Conn c, Account a, uint uid)
        {
            a.Pets = a.Pets.Where(p => p.m_uID != uid).ToArray();
            var m = Body.Out(ProtocolDef.GTC_PetDelRelt);
            m.WriteData(uid);
            Send(c, m);
        }

        /// Takes n of an item in one push (3059); false when the account has fewer.
        static bool TakeN(Conn c, Account a, uint id, uint n)
        {
            int i = a.Items.FindIndex(x => x.m_unItemID == id);
            if (n == 0 || n > 255 || i < 0 || a.Items[i].m_unItemNum < n) return false;
            if (a.Items[i].m_unItemNum == n) a.Items.RemoveAt(i);
            else a.Items[i] = new SItemInfo { m_unItemID = id, m_unItemNum = a.Items[i].m_unItemNum - n };
            var m = Body.Out(ProtocolDef.GTC_RoleDelItemRelt);
            m.WriteData((byte)n); m.WriteData(id);
            Send(c, m);
            return true;
        }

        static bool TakeCrystals(Conn c, Account a, uint n)
        {
            if (a.Role.m_unCrystal < n) return false;
            a.Role.m_unCrystal -= n;
            Push(c, GlobalDef.RDCT_CRYSTAL, a.Role.m_unCrystal);
            return true;
        }

        /// Training: each eaten pet gives its experience plus its level's (PetExpTemplate m_unExp), times its quality's eatNum.
        static uint EatenExp(SPetInfo eaten)
        {
            var row = Table("PetExpTemplate").FirstOrDefault(r => r["m_uLevel"] == eaten.m_uLevel.ToString());
            return (uint)((eaten.m_unExp + U(row, "m_unExp")) * F(PetQuality(eaten.m_unQuality)?["eatNum"] ?? "0"));
        }

        /// The skills a pet has after eating others, as the training panel shows them beforehand: each of its quality's skillNum
        /// slots that is empty takes the first eaten skill of a type its other slots lack, that its race (studyprofessional 0:
        /// any) and level (studylevel) may learn; then a slot's skill gives way to an eaten one of its type and a higher level.
        static SPetInfo Learn(SPetInfo pet, IList<SPetInfo> eaten)
        {
            var slots = new[] { pet.m_unStudySkill1, pet.m_unStudySkill2, pet.m_unStudySkill3 };
            var skills = eaten.SelectMany(e => new[] { e.m_unStudySkill1, e.m_unStudySkill2, e.m_unStudySkill3 }).Select(Skill).Where(s => s != null).ToList();
            int n = (int)Math.Min(3, U(PetQuality(pet.m_unQuality), "skillNum"));
            for (int i = 0; i < n; i++)
            {
                var types = slots.Where((s, j) => j != i && s != 0).Select(s => Skill(s)?["PassiveSkillType"]).ToList();
                bool may(Dictionary<string, string> s) => U(s, "studylevel") <= pet.m_uLevel;
                if (slots[i] == 0)
                {
                    var first = skills.FirstOrDefault(s => !types.Contains(s["PassiveSkillType"]) && may(s)
                        && (s["studyprofessional"] == "0" || s["studyprofessional"] == pet.m_unTpltID.ToString()));
                    if (first != null) slots[i] = U(first, "ID");
                }
                var cur = Skill(slots[i]);
                foreach (var s in skills)
                    if (cur != null && s["PassiveSkillType"] == cur["PassiveSkillType"] && U(s, "level") > U(cur, "level") && may(s)) { cur = s; slots[i] = U(s, "ID"); }
            }
            pet.m_unStudySkill1 = slots[0]; pet.m_unStudySkill2 = slots[1]; pet.m_unStudySkill3 = slots[2];
            return pet;
        }

        /// Advance: one quality up; aptitudes (and with them attack and blood) by the ratio of the two qualities'
        /// curAptitude, the highest by their maxAptitude; another kind takes its name and race.
        static SPetInfo Advanced(SPetInfo pet, uint kind)
        {
            var from = PetQuality(pet.m_unQuality);
            var to = PetQuality(pet.m_unQuality + 1);
            float cur = F(to["curAptitude"]) / F(from["curAptitude"]), max = F(to["maxAptitude"]) / F(from["maxAptitude"]);
            pet.m_unQuality++;
            pet.m_fAttackAptiude *= cur; pet.m_fBloodAptitude *= cur;
            pet.m_fAttackMaxAptiude *= max; pet.m_fBloodMaxAptitude *= max;
            pet.m_unAttack = (uint)(pet.m_unAttack * cur); pet.m_unBlood = (uint)(pet.m_unBlood * cur);
            if (kind != pet.m_unPetID && PetRow(kind) is var row && row != null)
            {
                pet.m_unPetID = kind; pet.m_unTpltID = uint.Parse(row["race"]); pet.m_szPetName = row["name"];
            }
            return pet;
        }

        /// The pets other than the fighting one an advance's result may become: the kind's PetAdvanceTemplate row's pets whose
        /// quality is at most the new one (as PetAdvance lists them).
        static List<uint> AdvanceKinds(SPetInfo pet)
        {
            var row = Table("PetAdvanceTemplate").FirstOrDefault(r => r["ID"] == PetRow(pet.m_unPetID)?["AdvancePet"]);
            if (row == null) return new List<uint>();
            return Enumerable.Range(1, (int)Math.Min(10, U(row, "PetNum"))).Where(i => U(row, "PetId" + i) != 0 && U(row, "Quality" + i) <= pet.m_unQuality + 1)
                .Select(i => U(row, "PetId" + i)).ToList();
        }

        /// The pet a card draws: one of its collectionID1-4 by their collectionRate.
        static uint Drawn(Dictionary<string, string> card)
        {
            var pets = Enumerable.Range(1, 4).Select(i => (Id: U(card, "collectionID" + i), Rate: U(card, "collectionRate" + i))).Where(x => x.Id != 0 && x.Rate > 0).ToList();
            int roll = Random.Shared.Next((int)pets.Sum(x => x.Rate));
            foreach (var x in pets) if ((roll -= (int)x.Rate) < 0) return x.Id;
            return pets.Last().Id;
        }

        static bool Pets(Conn c, Body req, int len)
        {
            Account a = c.Account;
            if (a == null) return false;
            switch (req.usMsgID)
            {
                case ProtocolDef.CTG_PetEquipReq:
                    {   // 1 to fight (every other pet rests), 2 to rest; the reply's result is the pet's new state, 0 refused
                        uint uid = 0;
                        byte type = 0;
                        req.ReadData(ref uid); req.ReadData(ref type);
                        bool ok = (type == 1 || type == 2) && a.Pets.Any(p => p.m_uID == uid);
                        if (ok)
                            for (int i = 0; i < a.Pets.Length; i++)
                                if (a.Pets[i].m_uID == uid) a.Pets[i].m_uState = type;
                                else if (type == 1) a.Pets[i].m_uState = 2;
                        var m = Body.Out(ProtocolDef.GTC_PetEquipRelt);
                        m.WriteData(ok ? type : (byte)0);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_PetOpenGrilReq:
                    {   // one more cell (the client adds one whatever the count) for CellCrystals
                        byte n = 0;
                        req.ReadData(ref n);
                        var r = PetsOf(a);
                        bool ok = r.Grid < 255 && TakeCrystals(c, a, CellCrystals);
                        if (ok) r.Grid++;
                        var m = Body.Out(ProtocolDef.GTC_PetOpenGrilRelt);
                        m.WriteData((byte)(ok ? 1 : 0));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_PetTrainningReq:
                    {   // the pet with the eaten pets' experience and skills; the eaten ones go (3283). Refused: the pet unchanged
                        uint uid = 0;
                        var uids = new uint[30];
                        req.ReadData(ref uid);
                        for (int i = 0; i < uids.Length; i++) req.ReadData(ref uids[i]);
                        int p = Array.FindIndex(a.Pets, x => x.m_uID == uid);
                        var eaten = a.Pets.Where(x => x.m_uID != uid && x.m_uState != 1 && uids.Contains(x.m_uID) && x.m_uID != 0).ToList();
                        var m = Body.Out(ProtocolDef.GTC_PetTrainningRelt);
                        if (p < 0 || eaten.Count == 0) { (p < 0 ? default : a.Pets[p]).WriteData(m); Send(c, m); return true; }
                        var pet = PetExp(Learn(a.Pets[p], eaten), (uint)eaten.Sum(e => EatenExp(e)));
                        a.Pets[p] = pet;
                        foreach (var e in eaten) DelPet(c, a, e.m_uID);
                        pet.WriteData(m);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_PetAdvanceReq:
                    {   // needs a second pet of its kind and quality (not fighting), a next quality, and the quality's needGold;
                        // the second pet and the materials go. Refused: a pet of uid 0, which the client finds nowhere
                        uint uid = 0, second = 0;
                        var items = new uint[6];
                        req.ReadData(ref uid); req.ReadData(ref second);
                        for (int i = 0; i < items.Length; i++) req.ReadData(ref items[i]);
                        int p = Array.FindIndex(a.Pets, x => x.m_uID == uid), s = Array.FindIndex(a.Pets, x => x.m_uID == second);
                        var q = p < 0 ? null : PetQuality(a.Pets[p].m_unQuality);
                        var m = Body.Out(ProtocolDef.GTC_PetAdvanceRelt);
                        if (p < 0 || s < 0 || s == p || a.Pets[s].m_uState == 1 || a.Pets[s].m_unPetID != a.Pets[p].m_unPetID
                            || a.Pets[s].m_unQuality != a.Pets[p].m_unQuality || PetQuality(a.Pets[p].m_unQuality + 1) == null || a.Role.m_unGold < U(q, "needGold"))
                        { default(SPetInfo).WriteData(m); Send(c, m); return true; }
                        a.Role.m_unGold -= U(q, "needGold");
                        Push(c, GlobalDef.RDCT_GOLD, a.Role.m_unGold);
                        // Materials: an item by its id, a piece of equipment of the bag by its uid; each adds its basisRate
                        // (per cent) to the chance that the pet becomes another of its advance row.
                        var materials = Table("PetMaterialTemplate").ToList();
                        uint rate = 0;
                        foreach (uint id in items.Where(x => x != 0))
                        {
                            var piece = a.Bag.FirstOrDefault(e => e.m_uID == id && materials.Any(r => U(r, "ID") == e.m_unItemID));
                            var row = materials.FirstOrDefault(r => U(r, "ID") == (piece.m_uID != 0 ? piece.m_unItemID : id));
                            if (piece.m_uID != 0) { a.Bag.Remove(piece); Deleted(c, id); }
                            else if (row == null || !Take(c, a, id)) continue;
                            rate += U(row, "basisRate");
                        }
                        var kinds = AdvanceKinds(a.Pets[p]);
                        uint kind = kinds.Count > 0 && Random.Shared.Next(100) < rate ? kinds[Random.Shared.Next(kinds.Count)] : a.Pets[p].m_unPetID;
                        var pet = a.Pets[p] = Advanced(a.Pets[p], kind);
                        PetsOf(a).Seen.Add(pet.m_unPetID);
                        DelPet(c, a, second);
                        pet.WriteData(m);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_PetForgotSkillReq:
                    {   // the skill leaves its first slot for Parameter67 crystals
                        uint uid = 0, skill = 0;
                        req.ReadData(ref uid); req.ReadData(ref skill);
                        int p = Array.FindIndex(a.Pets, x => x.m_uID == uid);
                        var pet = p < 0 ? default : a.Pets[p];
                        bool ok = p >= 0 && skill != 0 && (pet.m_unStudySkill1 == skill || pet.m_unStudySkill2 == skill || pet.m_unStudySkill3 == skill)
                            && TakeCrystals(c, a, Param("Parameter67"));
                        if (ok)
                        {
                            if (pet.m_unStudySkill1 == skill) pet.m_unStudySkill1 = 0;
                            else if (pet.m_unStudySkill2 == skill) pet.m_unStudySkill2 = 0;
                            else pet.m_unStudySkill3 = 0;
                            a.Pets[p] = pet;
                        }
                        var m = Body.Out(ProtocolDef.GTC_PetForgotSkillRelt);
                        m.WriteData((byte)(ok ? 1 : 0));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_PetComposeReq:
                    {   // the kind's num fragments (its compose item) make the pet with its composeRate (per cent), in a free cell
                        uint kind = 0, material = 0;
                        req.ReadData(ref kind); req.ReadData(ref material);
                        var row = PetRow(kind);
                        bool ok = row != null && row["compose"] == material.ToString() && a.Pets.Length < PetsOf(a).Grid
                            && TakeN(c, a, material, U(row, "num")) && Random.Shared.Next(100) < (int)U(row, "composeRate");
                        if (ok) AddPet(c, a, kind);
                        var m = Body.Out(ProtocolDef.GTC_PetComposeRelt);
                        m.WriteData((byte)(ok ? 1 : 0));
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_PetInfomationReq:
                    {   // the kinds the role has had, owned (1)
                        var seen = PetsOf(a).Seen.Take(255).ToList();
                        var m = Body.Out(ProtocolDef.GTC_PetInfomationRelt);
                        m.WriteData((byte)seen.Count);
                        foreach (uint id in seen) new sPetInfomation { m_unPetID = id, m_uState = 1 }.WriteData(m);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_PetGetGiftListReq:
                    {   // card 1's free draws left today, and each card: drawn before (1), when its free draw comes back
                        var r = PetsOf(a);
                        var m = Body.Out(ProtocolDef.GTC_PetGetGiftListRelt);
                        m.WriteData((byte)r.FreeLeft);
                        for (int i = 0; i < 3; i++) new sPetGift { m_uSate = (byte)(r.Drawn[i] ? 1 : 0), m_unTimes = r.FreeAt[i] }.WriteData(m);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_PetGetGiftReq:
                    {   // type 1 free (its card's time come, card 1 a free draw left): the card's time starts again; type 2 for its
                        // consumption in crystals. 1 drawn (the pet pushed first), 2 too few crystals, 3 not yet free, 5 no free cell
                        byte type = 0, pos = 0;
                        req.ReadData(ref type); req.ReadData(ref pos);
                        var r = PetsOf(a);
                        var card = pos >= 1 && pos <= 3 ? GetPet(pos) : null;
                        uint now = Now(), next = 0;
                        byte result;
                        if (card == null || type != 1 && type != 2) result = 0;
                        else if (a.Pets.Length >= r.Grid) result = 5;
                        else if (type == 1 && (now < r.FreeAt[pos - 1] || pos == 1 && r.FreeLeft <= 0)) result = 3;
                        else if (type == 2 && !TakeCrystals(c, a, U(card, "consumption"))) result = 2;
                        else
                        {
                            result = 1;
                            if (type == 1)
                            {
                                next = r.FreeAt[pos - 1] = now + U(card, "time");
                                if (pos == 1) r.FreeLeft--;
                            }
                            r.Drawn[pos - 1] = true;
                            AddPet(c, a, Drawn(card));
                        }
                        var m = Body.Out(ProtocolDef.GTC_PetGetGiftRelt);
                        m.WriteData(result); m.WriteData(next);
                        Send(c, m);
                        return true;
                    }
                case ProtocolDef.CTG_PetFindItemReq:
                    {   // the fighting pet finds its kind's fragments, enough for one (num), once every FindInterval; GameSocket hands them over
                        var r = PetsOf(a);
                        var fighter = a.Pets.FirstOrDefault(x => x.m_uState == 1);
                        var row = fighter.m_uID == 0 ? null : PetRow(fighter.m_unPetID);
                        if (row != null && a.PetFind.m_unItemID == 0 && Now() >= r.NextFind)
                        {
                            r.NextFind = Now() + FindInterval;
                            a.PetFind = new SItemInfo { m_unItemID = U(row, "compose"), m_unItemNum = U(row, "num") };
                        }
                        return false;
                    }
            }
            return false;
        }
    }
}
