// Stand-in for the game's servers: the TCP game server and chat server, and the accounts with their roles, in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;

namespace GameServer
{
    /// A message body going in or out: the game's own MessageBase reading from or writing to a ByteArray.
    class Body : MessageBase
    {
        public readonly ByteArray Pipe;
        public Body(int id, ByteArray pipe) : base(id) { Pipe = _dataPipe = pipe; }
        public static Body Out(int id) => new Body(id, new ByteArray(65531));
        public override int GetLength() => GetHeadLength() + GetBodyLength();
        public override int GetBodyLength() => Pipe.GetWriteOffset();
        public override string MsgToString() => "Body";
    }

    /// Makes a reply's own ParseMessagBody its encoder: each read writes the field's current value.
    /// Strings and re-allocated arrays come out as zeros, counted lists as empty.
    class Echo : ByteArray
    {
        public Echo() : base(65531) { }
        public override bool ReadData(ref byte v) => WriteData(v);
        public override bool ReadData(ref sbyte v) => WriteData(v);
        public override bool ReadData(ref short v) => WriteData(v);
        public override bool ReadData(ref ushort v) => WriteData(v);
        public override bool ReadData(ref int v) => WriteData(v);
        public override bool ReadData(ref uint v) => WriteData(v);
        public override bool ReadData(ref long v) => WriteData(v);
        public override bool ReadData(ref ulong v) => WriteData(v);
        public override bool ReadData(ref float v) => WriteData(v);
        public override bool ReadData(byte[] v, int size) => WriteData(v, size);
    }

    class Account
    {
        public string Name, Password;
        public bool Guest;              // made by a login with autoreg=1; a registration with autoreg=1 may claim it
        public SRoleInfo Role;
        public List<SItemInfo> Items;
        public SEquipItem[] Worn;       // the three slots by SEquipItem.m_ItemType - 1 (weapon, clothes, accessories); uid 0: empty
        public List<SEquipItem> Bag;
        public uint LastEquip;          // the last uid given to a new piece, so a piece broken down leaves its uid unused
        public STalentInfo[] Talents;
        public SFashionInfo[] Fashions;
        public SPetInfo[] Pets;
        public Dictionary<byte, byte> PingZan = new Dictionary<byte, byte>();   // AppraiseTemplate ID (1 rate, 2 like) -> 1 done, 2 award taken
        public uint MonthCardTime;      // when the month card's reward is next due (server time); 0: no month card
        public SItemInfo PetFind;       // what the fighting pet found (Pets.cs) and the client has not been told
        public uint CurCopy = 100;      // the furthest copy open (MapsCtrl's first copy at the start); winning it opens its `next`
        public Dictionary<uint, uint> Stars = new Dictionary<uint, uint>();   // copy won -> best stars
        public HashSet<uint> Chests = new HashSet<uint>();        // chests (CopyTemplate BoxID) whose award was taken
        public HashSet<uint> GradeAwards = new HashSet<uint>();   // copies whose grade award (CopyServerTemplate awadid) was taken
        public uint FightCopy;          // the copy last entered (CopyVessel); a retry fights it again
        public uint TaskCopy;           // the copy whose fight was handed a random task (GetCopyTask), 0: none
        public SAwardInfo[] TaskAwards; // that task's awards, given when the fight's result says it was done
    }

    class Conn
    {
        public Socket S;
        public bool Chat;
        public Account Account;         // game server: after a good 2002
        public uint RoleId;             // chat server: after a good 1002
    }

    public static partial class Server
    {
        static readonly Dictionary<uint, Account> accounts = new Dictionary<uint, Account>();
        static readonly List<Conn> conns = new List<Conn>();
        static readonly Dictionary<(uint, uint), List<SChatText>> talks = new Dictionary<(uint, uint), List<SChatText>>();
        static SChatText horn;
        static uint lastRoleId;
        static TcpListener gameListener, chatListener;
        static string chatHost;
        static int chatPortNo;
        static Dictionary<int, Type> replies;   // reply id -> class, from ProtocolRegister
        static Dictionary<int, string> names;   // ProtocolDef ids, for the log

        /// True while an account with this name exists.
        public static bool HasAccount(string name) { lock (gate) return accounts.Values.Any(a => a.Name == name); }

        /// Open game-server connections.
        public static int GameClients { get { lock (gate) return conns.Count(c => !c.Chat); } }

        /// Pushes a system message (3056) to every logged-in game client; SystemMsgCtrl scrolls it once.
        public static void Broadcast(string text)
        {
            while (Encoding.UTF8.GetByteCount(text) > GlobalDef.SYSTEM_MSG_SIZE) text = text.Substring(0, text.Length - 1);
            List<Conn> all;
            lock (gate) all = conns.Where(c => !c.Chat && c.Account != null).ToList();
            foreach (var c in all)
            {
                var m = Body.Out(ProtocolDef.GTC_SystemMsg);
                m.WriteData((byte)0); m.WriteData((byte)1); m.WriteData(text, GlobalDef.SYSTEM_MSG_SIZE);   // type (nothing reads it), times to scroll
                Send(c, m);
            }
            Console.WriteLine($"game: said \"{text}\" to {all.Count} clients");
        }

        /// Closes every game-server connection (the client's reconnect job); accounts and chat stay.
        public static void DropClients()
        {
            lock (gate) foreach (var c in conns.Where(c => !c.Chat)) Close(c);
            Console.WriteLine("game: dropped the clients");
        }

        static void StartSockets(string host, int gamePort, int chatPort)
        {
            if (replies == null)
            {
                ProtocolRegister.Init();
                replies = new Dictionary<int, Type>();
                foreach (var nm in new[] { NetworkManager.GetInstanceGS(), NetworkManager.GetInstanceCS() })
                {
                    var tcp = (global::TcpClient)typeof(NetworkManager).GetField("_tcpClient", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(nm);
                    var map = (Dictionary<int, GTC_MessageBase>)typeof(ProtocolManager).GetField("_msgKeyMessageMap", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tcp.GetProtocolManager());
                    foreach (var kv in map.Where(kv => kv.Key >= 1000)) replies[kv.Key] = kv.Value.GetType();
                }
                names = new Dictionary<int, string>();
                foreach (var f in typeof(ProtocolDef).GetFields().Where(f => f.IsLiteral && f.FieldType == typeof(int)))
                    names.TryAdd((int)f.GetValue(null), f.Name);
            }
            chatHost = host;
            chatPortNo = chatPort;
            gameListener = Listen(host, gamePort, false);
            chatListener = Listen(host, chatPort, true);
        }

        static void StopSockets()
        {
            gameListener?.Stop();
            chatListener?.Stop();
            gameListener = chatListener = null;
            foreach (var c in conns) Close(c);
            conns.Clear();
            accounts.Clear();
            talks.Clear();
            horn = default;
            lastRoleId = 0;
        }

        static TcpListener Listen(string host, int port, bool chat)
        {
            var l = new TcpListener(IPAddress.Parse(host), port);
            l.Start();
            new Thread(() =>
            {
                while (true)
                {
                    Socket s;
                    try { s = l.AcceptSocket(); }
                    catch (Exception) { return; } // stopped
                    var c = new Conn { S = s, Chat = chat };
                    lock (gate) conns.Add(c);
                    new Thread(() => Serve(c)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true, Name = chat ? "chat" : "game" }.Start();
            return l;
        }

        /// Reads [u16 nLen][u16 usLen][u16 usMsgID][body] frames and answers each.
        static void Serve(Conn c)
        {
            try
            {
                var head = new byte[2];
                while (ReadFull(c.S, head))
                {
                    var msg = new byte[head[0] | head[1] << 8];
                    if (msg.Length < 4 || !ReadFull(c.S, msg)) break;
                    int id = msg[2] | msg[3] << 8, len = msg.Length - 4;
                    var pipe = new ByteArray(len);
                    pipe.WriteData(msg.Skip(4).ToArray(), len);
                    Console.WriteLine($"{(c.Chat ? "chat" : "game")} <- {id} {Name(id)} ({len} bytes)");
                    if (c.Chat) Chat(c, new Body(id, pipe), len);
                    else Game(c, new Body(id, pipe), len);
                }
            }
            catch (Exception e) when (!(e is SocketException || e is ObjectDisposedException)) { Console.WriteLine("error: " + e); }
            catch (Exception) { } // closed
            c.S.Close();
            lock (gate) conns.Remove(c);
        }

        static void Close(Conn c)
        {
            try { c.S.Shutdown(SocketShutdown.Both); }
            catch (Exception) { } // already gone
            c.S.Close();
        }

        static bool ReadFull(Socket s, byte[] buf)
        {
            for (int got = 0, n; got < buf.Length; got += n)
                if ((n = s.Receive(buf, got, buf.Length - got, SocketFlags.None)) == 0) return false;
            return true;
        }

        static string Name(int id) => replies.TryGetValue(id, out var t) && id >= 3000 ? t.Name : names.TryGetValue(id, out var n) ? n : "?";

        static void Send(Conn c, Body b)
        {
            int n = b.Pipe.GetWriteOffset();
            var frame = new byte[6 + n];
            BitConverter.GetBytes((ushort)(4 + n)).CopyTo(frame, 0);
            BitConverter.GetBytes((ushort)(4 + n)).CopyTo(frame, 2);
            BitConverter.GetBytes(b.usMsgID).CopyTo(frame, 4);
            Array.Copy(b.Pipe.GetBuffer(), 0, frame, 6, n);
            Console.WriteLine($"{(c.Chat ? "chat" : "game")} -> {b.usMsgID} {Name(b.usMsgID)} ({n} bytes)");
            try { lock (c) c.S.Send(frame); }
            catch (Exception) { } // gone; its reader cleans up
        }

        /// The registered reply with every field at its default, in exactly the size the client reads.
        static Body Zero(int id)
        {
            var reply = (GTC_MessageBase)Activator.CreateInstance(replies[id]);
            var echo = new Echo();
            reply.usLen = (ushort)MessageBase.GetHeadLength();
            reply.ParseMessage(echo);
            return new Body(id, echo);
        }

        static void Game(Conn c, Body req, int len)
        {
            Account a = c.Account;
            if (Activities(c, req, len)) return;   // the activity screen (it notes logins and won fights and passes them on): Activities.cs
            if (Plunder(c, req, len)) return;  // plunder, revenge and help, and the mail: Plunder.cs
            if (Store(c, req, len)) return;    // the store's items used (the chat's horn too): Store.cs
            if (Boss(c, req, len)) return;     // the world boss: Boss.cs
            if (Lairs(c, req, len)) return;    // the dragon lairs (and a lair found after a won copy): Lairs.cs
            if (Refine(c, req, len)) return;   // the trial tower: Refine.cs
            if (Copies(c, req, len)) return;   // the copies (PvE levels) and their fights: Copies.cs
            if (Equips(c, req, len)) return;   // wearing and breaking down equipment: Equips.cs
            if (Growth(c, req, len)) return;   // skills, advance and job change, talents, fashions: Growth.cs
            if (Pets(c, req, len)) return;     // the pets, their training, advance, skills, fragments and draws: Pets.cs
            if (Coliseum(c, req, len)) return; // the coliseum and its points shop: Coliseum.cs
            if (Social(c, req, len)) return;   // friends, enemies and gifts: Social.cs
            switch (req.usMsgID)
            {
                case ProtocolDef.CTG_LoginReq:
                    {
                        uint server = 0, accId = 0;
                        string name = null, password = null;
                        req.ReadData(ref server); req.ReadData(ref accId);
                        req.ReadData(ref name, GlobalDef.MAX_ACC_NAME); req.ReadData(ref password, GlobalDef.MAX_ACC_PWD);
                        lock (gate) accounts.TryGetValue(accId, out a);
                        uint result = a == null ? 2u : a.Password != password ? 3u : 1u;   // 1 ok, 2 no account, 3 wrong password
                        if (result == 1) c.Account = a;
                        var m = Body.Out(3002);
                        m.WriteData(result); m.WriteData(result == 1 ? 1u : 0u); m.WriteData(result == 1 ? a.Role.m_unRoleID : 0u);
                        Send(c, m);
                        return;
                    }
                case ProtocolDef.CTG_StartGame:
                    {
                        uint roleId = 0;
                        byte state = 0;
                        req.ReadData(ref roleId); req.ReadData(ref state);
                        if (a == null) { Console.WriteLine("game: StartGame before login, ignored"); return; }
                        if (state == 1)
                        {   // back after a reconnect
                            var m = Body.Out(3303);
                            m.WriteData((byte)1);
                            Send(c, m);
                            return;
                        }
                        Send(c, Role(a, 3070));
                        var chat = Body.Out(3009);
                        chat.WriteData((ushort)chatPortNo); chat.WriteData(chatHost, GlobalDef.MAX_CHAT_IP_ADDR); chat.WriteData(Check(a), GlobalDef.MAX_CHECK_STR);
                        Send(c, chat);
                        foreach (int id in new[] { 3057, 3210, 3211, 3260, 3270, 3280 }) Send(c, Role(a, id));
                        foreach (var r in Table("AppraiseTemplate"))
                        {   // the rating/liking page (one page: the first row that applies): its award while not taken (3313),
                            // else the page itself once the role has the row's level (3312)
                            byte type = byte.Parse(r["ID"]), done = a.PingZan.GetValueOrDefault(type);
                            if (done == 2 || done == 0 && a.Role.m_ubRoleLevel < int.Parse(r["Level"])) continue;
                            var m = Body.Out(done == 0 ? ProtocolDef.GTC_NoticePingZanRelt : ProtocolDef.GTC_NoticePingZanAwardRelt);
                            m.WriteData(type);
                            Send(c, m);
                            break;
                        }
                        return;
                    }
                case ProtocolDef.CTG_EnterColiseumReq when len == 4:   // NetworkNomarl.CTG_TestMessage_ID, TestConnect
                    {
                        uint par = 0;
                        req.ReadData(ref par);
                        var m = Body.Out(NetworkNomarl.GTC_TestMessage_ID);
                        m.WriteData(par);
                        Send(c, m);
                        return;
                    }
                case ProtocolDef.CTG_PlayerGMReq:
                    {   // a developer's GM command (TestMsg): logged; no reply is registered
                        string text = null;
                        req.ReadData(ref text, 100);
                        Console.WriteLine($"game: GM command \"{text}\"");
                        return;
                    }
                case ProtocolDef.CTG_ServersTimeReq:
                    {
                        var m = Body.Out(ProtocolDef.GTC_ServersTimeRelt);
                        m.WriteData(Now());
                        Send(c, m);
                        return;
                    }
                case ProtocolDef.CTG_NoticeLeaderReq:
                    {   // the guide step the client reached; kept so the next login resumes there
                        byte state = 0;
                        req.ReadData(ref state);
                        if (a != null) a.Role.m_unLeaderState = state;
                        var m = Body.Out(3157);
                        m.WriteData(state);
                        Send(c, m);
                        return;
                    }
                case ProtocolDef.CTG_BringGoldReq when a != null:
                    {   // once the claim time (m_unGoldTime) has come: the level's RoleGoldTemplate gold for every whole GoldInterval
                        // since the last claim, and the next claim time; before it, 0 gold
                        uint now = Now(), gold = now < a.Role.m_unGoldTime ? 0 : (1 + (now - a.Role.m_unGoldTime) / GoldInterval) * LevelGold(a.Role.m_ubRoleLevel);
                        if (gold > 0)
                        {
                            a.Role.m_unGold += gold;
                            a.Role.m_unGoldTime = now + GoldInterval;
                            Push(c, GlobalDef.RDCT_GOLD, a.Role.m_unGold);
                            Push(c, GlobalDef.RDCT_GETGOLDTIME, a.Role.m_unGoldTime);
                        }
                        var m = Body.Out(ProtocolDef.GTC_BringGoldRelt);
                        m.WriteData(gold);
                        Send(c, m);
                        return;
                    }
                case ProtocolDef.CTG_UseItemReq when a != null:
                    {   // an avoid-war item: one fewer, and protection (m_unPlunderCD) its hours longer, from now if none is running.
                        // 1 used, 2 the account has none; other items are not handled here (0)
                        uint id = 0;
                        req.ReadData(ref id);
                        byte result = 0;
                        if (ProtectHours.TryGetValue(id, out uint hours))
                        {
                            result = Take(c, a, id) ? (byte)1 : (byte)2;
                            if (result == 1)
                            {
                                a.Role.m_unPlunderCD = Math.Max(a.Role.m_unPlunderCD, Now()) + hours * 3600;
                                Push(c, GlobalDef.RDCT_PROTECTCD, a.Role.m_unPlunderCD);
                            }
                        }
                        var m = Body.Out(ProtocolDef.GTC_UseItemRelt);
                        m.WriteData(id); m.WriteData(result);
                        Send(c, m);
                        return;
                    }
                case ProtocolDef.CTG_BuyItemReq when a != null:
                    {   // ItemTemplate Price times the count, SaleType 1 in gold, 2 in crystal: 1 bought (money taken, items added),
                        // 0 not for sale or not enough money, nothing changed
                        uint id = 0, n = 0;
                        req.ReadData(ref id); req.ReadData(ref n);
                        var row = Table("ItemTemplate").FirstOrDefault(r => r["ItemId"] == id.ToString());
                        string sale = row?["SaleType"];
                        ulong cost = row == null ? 0 : ulong.Parse(row["Price"]) * n;
                        bool ok = n > 0 && (sale == "1" && cost <= a.Role.m_unGold || sale == "2" && cost <= a.Role.m_unCrystal);
                        if (ok && sale == "1") { a.Role.m_unGold -= (uint)cost; Push(c, GlobalDef.RDCT_GOLD, a.Role.m_unGold); }
                        if (ok && sale == "2") { a.Role.m_unCrystal -= (uint)cost; Push(c, GlobalDef.RDCT_CRYSTAL, a.Role.m_unCrystal); }
                        if (ok) Give(c, a, id, n);
                        var m = Body.Out(ProtocolDef.GTC_BuyItemRelt);
                        m.WriteData((byte)(ok ? 1 : 0));
                        Send(c, m);
                        return;
                    }
                case ProtocolDef.CTG_PingZanReq when a != null:
                    {   // rated (1) or liked (2) the game: 1 marked done, 0 already done or no such AppraiseTemplate row
                        byte type = 0;
                        req.ReadData(ref type);
                        bool ok = Appraise(type) != null && a.PingZan.TryAdd(type, 1);
                        var m = Body.Out(ProtocolDef.GTC_PingZanRelt);
                        m.WriteData(type); m.WriteData((byte)(ok ? 1 : 0));
                        Send(c, m);
                        return;
                    }
                case ProtocolDef.CTG_PingZanAwardReq when a != null:
                    {   // the AppraiseTemplate row's items, once, after the rating or liking: 1 given, 0 not done yet or already taken
                        byte type = 0;
                        req.ReadData(ref type);
                        var row = Appraise(type);
                        bool ok = row != null && a.PingZan.GetValueOrDefault(type) == 1;
                        if (ok)
                        {
                            a.PingZan[type] = 2;
                            for (int i = 1; i <= 3; i++)
                                if (row["ItemID" + i] != "0") Give(c, a, uint.Parse(row["ItemID" + i]), uint.Parse(row["ItemNum" + i]));
                        }
                        var m = Body.Out(ProtocolDef.GTC_PingZanAwardRelt);
                        m.WriteData(type); m.WriteData((byte)(ok ? 1 : 0));
                        Send(c, m);
                        return;
                    }
                case ProtocolDef.CTG_MonthCardReq when a != null:
                    {   // days 0, the month card's reward time (0: no card; the main menu lights its award once the time has passed), state 0
                        var m = Body.Out(ProtocolDef.GTC_MonthCardRelt);
                        m.WriteData((byte)0); m.WriteData(a.MonthCardTime); m.WriteData((byte)0);
                        Send(c, m);
                        return;
                    }
                case ProtocolDef.CTG_PetFindItemReq when a != null:
                    {   // what the fighting pet found, handed over (added and pushed); item 0: nothing, as for a new account
                        var found = a.PetFind;
                        a.PetFind = default;
                        if (found.m_unItemID != 0) Give(c, a, found.m_unItemID, found.m_unItemNum);
                        var m = Body.Out(ProtocolDef.GTC_PetFindItemRelt);
                        found.WriteData(m);
                        Send(c, m);
                        return;
                    }
            }
            int reply = req.usMsgID == ProtocolDef.CTG_SendChatMsg ? ProtocolDef.GTC_SendChatMsgRelt
                : req.usMsgID == ProtocolDef.CTG_EquipFastResoleReq ? ProtocolDef.GTC_EquipFastResoleRelt : req.usMsgID + 1000;
            if (!replies.ContainsKey(reply)) { Console.WriteLine($"game: no reply for {req.usMsgID}"); return; }
            Send(c, (a != null ? Role(a, reply) : null) ?? Zero(reply));
        }

        /// The replies that carry the role's own data (pushed after StartGame, or asked for again); null for any other id.
        static Body Role(Account a, int id)
        {
            var m = Body.Out(id);
            switch (id)
            {
                case 3070: a.Role.WriteData(m); break;
                case 3057: m.WriteData((byte)a.Items.Count); foreach (var x in a.Items) x.WriteData(m); break;
                case 3210: foreach (var x in a.Worn) x.WriteData(m); break;
                case 3211: m.WriteData((byte)a.Bag.Count); foreach (var x in a.Bag) x.WriteData(m); break;
                case 3260: m.WriteData(LairsOf(a).Souls); foreach (var x in a.Talents) x.WriteData(m); break;   // dragon souls, 8 talents
                case 3270: m.WriteData((byte)a.Fashions.Length); foreach (var x in a.Fashions) x.WriteData(m); break;
                case 3280: m.WriteData(PetGrid(a)); m.WriteData((byte)a.Pets.Length); foreach (var x in a.Pets) x.WriteData(m); break; // pet grid size, pets
                default: return null;
            }
            return m;
        }

        /// Seconds between gold claims: no table holds it.
        const uint GoldInterval = 3600;

        /// The avoid-war items and their hours, as FastPayCtrl.UseClick shows them.
        static readonly Dictionary<uint, uint> ProtectHours = new Dictionary<uint, uint> { [7001] = 4, [7002] = 12, [7003] = 24, [7004] = 168, [7005] = 720 };

        /// Server time, unix seconds (the ServersTime reply and the role's times).
        static uint Now() => (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        /// RoleGoldTemplate's gold for the level (the highest row not above it).
        static uint LevelGold(byte level) => Table("RoleGoldTemplate").Where(r => int.Parse(r["m_nLevel"]) <= level)
            .OrderBy(r => int.Parse(r["m_nLevel"])).Select(r => uint.Parse(r["m_nGold"])).LastOrDefault();

        /// The AppraiseTemplate row of a rating (1) or liking (2); null for another type.
        static Dictionary<string, string> Appraise(byte type) => Table("AppraiseTemplate").FirstOrDefault(r => r["ID"] == type.ToString());

        /// Pushes one changed role value (3054) with its GlobalDef.RDCT_* code.
        static void Push(Conn c, int type, uint value)
        {
            var m = Body.Out(ProtocolDef.GTC_ChangeRoleData);
            new SRoleDataChange { m_eChangeType = (byte)type, m_unValue = value }.WriteData(m);
            Send(c, m);
        }

        /// Adds n of an item and pushes it (3058, the count added); 8001 and 8002 are gold and crystal, pushed as 3054. The
        /// tokens 5001 and 5002 are also counted in the role, where CountAdd and countAdd read them (3054); the store reads the bag.
        static void Give(Conn c, Account a, uint id, uint n)
        {
            if (id == 8001) { a.Role.m_unGold += n; Push(c, GlobalDef.RDCT_GOLD, a.Role.m_unGold); return; }
            if (id == 8002) { a.Role.m_unCrystal += n; Push(c, GlobalDef.RDCT_CRYSTAL, a.Role.m_unCrystal); return; }
            int i = a.Items.FindIndex(x => x.m_unItemID == id);
            if (i < 0) a.Items.Add(new SItemInfo { m_unItemID = id, m_unItemNum = n });
            else a.Items[i] = new SItemInfo { m_unItemID = id, m_unItemNum = a.Items[i].m_unItemNum + n };
            if (id == WarToken) Push(c, GlobalDef.RDCT_BATTLENUM, a.Role.m_unWarTokenCount += n);
            if (id == ChallengeToken) Push(c, GlobalDef.RDCT_CHALLENGENUM, a.Role.m_unChallengeTokenCount += n);
            var m = Body.Out(ProtocolDef.GTC_RoleAddItemRelt);
            m.WriteData(n); m.WriteData(id);
            Send(c, m);
        }

        /// Takes one of an item and pushes it (3059, the count taken); false when the account has none. A token also leaves the
        /// role's count, as Give adds it there (3054).
        static bool Take(Conn c, Account a, uint id)
        {
            int i = a.Items.FindIndex(x => x.m_unItemID == id && x.m_unItemNum > 0);
            if (i < 0) return false;
            if (a.Items[i].m_unItemNum == 1) a.Items.RemoveAt(i);
            else a.Items[i] = new SItemInfo { m_unItemID = id, m_unItemNum = a.Items[i].m_unItemNum - 1 };
            var m = Body.Out(ProtocolDef.GTC_RoleDelItemRelt);
            m.WriteData((byte)1); m.WriteData(id);
            Send(c, m);
            if (id == WarToken) Push(c, GlobalDef.RDCT_BATTLENUM, --a.Role.m_unWarTokenCount);
            if (id == ChallengeToken) Push(c, GlobalDef.RDCT_CHALLENGENUM, --a.Role.m_unChallengeTokenCount);
            return true;
        }

        /// The check string handed out in 3009 and expected back in 1002.
        static string Check(Account a) => a.Role.m_unRoleID.ToString("x8");

        static void Chat(Conn c, Body req, int len)
        {
            switch (req.usMsgID)
            {
                case ProtocolDef.CTCH_EnterChatSvr:
                    {
                        uint roleId = 0;
                        string user = null, role = null, check = null;
                        req.ReadData(ref roleId); req.ReadData(ref user, GlobalDef.MAX_USER_NAME);
                        req.ReadData(ref role, GlobalDef.MAX_ROLE_NAME); req.ReadData(ref check, GlobalDef.MAX_CHECK_STR);
                        bool ok;
                        lock (gate) ok = accounts.Values.Any(a => a.Role.m_unRoleID == roleId && Check(a) == check);
                        if (ok) c.RoleId = roleId;
                        var m = Body.Out(ProtocolDef.CHTC_EnterChatSvrRelt);
                        m.WriteData(roleId); m.WriteData((byte)(ok ? 1 : 0));
                        Send(c, m);
                        return;
                    }
                case ProtocolDef.CTCH_PublicChat:
                    {   // 1 world, 2 horn; the text is already "name:text"
                        byte type = 0;
                        string text = null;
                        req.ReadData(ref type); req.ReadData(ref text, GlobalDef.MAX_CHAT_LEN);
                        if (c.RoleId == 0) return;
                        byte[] bytes = Encoding.UTF8.GetBytes(text);
                        if (type == 2) horn = new SChatText { m_unFriendID = c.RoleId, m_szContent = text };
                        List<Conn> all;
                        lock (gate) all = conns.Where(x => x.Chat && x.RoleId != 0).ToList();
                        foreach (var peer in all)
                        {
                            var m = Body.Out(ProtocolDef.CHTC_TransChat);
                            m.WriteData(c.RoleId); m.WriteData(type); m.WriteData((byte)bytes.Length); m.WriteData(bytes, bytes.Length);
                            Send(peer, m);
                        }
                        return;
                    }
                case ProtocolDef.CTCH_PrivateChat:
                    {
                        uint to = 0;
                        string text = null;
                        req.ReadData(ref to); req.ReadData(ref text, GlobalDef.MAX_CHAT_LEN);
                        if (c.RoleId == 0) return;
                        Conn peer;
                        lock (gate)
                        {
                            peer = conns.FirstOrDefault(x => x.Chat && x.RoleId == to);
                            if (peer != null)
                            {
                                var talk = Talk(c.RoleId, to);
                                talk.Add(new SChatText { m_unFriendID = c.RoleId, m_szContent = text });
                                if (talk.Count > GlobalDef.MAX_TEXT_NUM) talk.RemoveAt(0);
                            }
                        }
                        if (peer != null)
                        {
                            var p = Body.Out(ProtocolDef.CHTC_PrivateChat);
                            p.WriteData(c.RoleId); p.WriteData(text, GlobalDef.MAX_CHAT_LEN);
                            Send(peer, p);
                        }
                        var m = Body.Out(ProtocolDef.CHTC_PrivateChatRelt);
                        m.WriteData((byte)(peer != null ? 1 : 0));   // 1 delivered, 0 the player is offline
                        Send(c, m);
                        return;
                    }
                case ProtocolDef.CTCH_GetChatTextReq:
                    {   // the last horn message, empty when there was none
                        var m = Body.Out(ProtocolDef.CHTC_GetChatTextRelt);
                        m.WriteData(horn.m_unFriendID); m.WriteData(horn.m_szContent ?? "", GlobalDef.MAX_CHAT_LEN);
                        Send(c, m);
                        return;
                    }
                case ProtocolDef.CTCH_GetPlayerTextReq:
                    {   // the private messages between the sender and this player
                        uint with = 0;
                        req.ReadData(ref with);
                        SChatText[] lines;
                        lock (gate) lines = Talk(c.RoleId, with).ToArray();
                        var m = Body.Out(ProtocolDef.CHTC_GetPlayerTextRelt);
                        m.WriteData((byte)lines.Length);
                        foreach (var x in lines) x.WriteData(m);
                        Send(c, m);
                        return;
                    }
            }
        }

        /// The last GlobalDef.MAX_TEXT_NUM private messages between two roles.
        static List<SChatText> Talk(uint a, uint b)
        {
            var key = (Math.Min(a, b), Math.Max(a, b));
            if (!talks.TryGetValue(key, out var list)) talks[key] = list = new List<SChatText>();
            return list;
        }

        static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

        /// registerUser.php: "1" ok, "2" user exists, "4" name longer than 30 bytes, "5" password longer than 30, "6" bad accid.
        /// With autoreg=1 an account made by a guest login is claimed: it keeps its role and takes the password.
        static string Register(System.Collections.Specialized.NameValueCollection form)
        {
            string name = form["username"] ?? "", password = form["password"] ?? "";
            if (!uint.TryParse(form["accid"], out uint accId) || accId > int.MaxValue) return "6";
            if (Encoding.UTF8.GetByteCount(name) > GlobalDef.MAX_ACC_NAME) return "4";
            if (Encoding.UTF8.GetByteCount(password) > GlobalDef.MAX_ACC_PWD) return "5";
            lock (gate)
            {
                if (accounts.TryGetValue(accId, out var a))
                {
                    if (!(a.Guest && form["autoreg"] == "1")) return "2";
                    a.Password = password;
                    a.Guest = false;
                    return "1";
                }
                accounts[accId] = NewAccount(accId, name, password, false);
            }
            return "1";
        }

        /// changePwd.php: "1" ok, "2" wrong old password, "3" no such user.
        static string ChangePassword(System.Collections.Specialized.NameValueCollection form)
        {
            uint.TryParse(form["accid"], out uint accId);
            lock (gate)
            {
                if (!accounts.TryGetValue(accId, out var a)) return "3";
                if (a.Password != (form["oldpass"] ?? "")) return "2";
                a.Password = form["newpass"] ?? "";
            }
            return "1";
        }

        /// login.php: "1" ok, "2" wrong password, "3" no account. With autoreg=1 (guest and SDK logins) an unknown
        /// account is made from username, and a guest account takes the posted password (the guest login makes a new one each time).
        static string Login(System.Collections.Specialized.NameValueCollection form)
        {
            uint.TryParse(form["accid"], out uint accId);
            string password = form["password"] ?? "";
            bool auto = form["autoreg"] == "1";
            lock (gate)
            {
                if (!accounts.TryGetValue(accId, out var a))
                {
                    if (!auto || string.IsNullOrEmpty(form["username"])) return "3";
                    accounts[accId] = NewAccount(accId, form["username"], password, true);
                    return "1";
                }
                if (auto && a.Guest) a.Password = password;
                return a.Password == password ? "1" : "2";
            }
        }

        /// A new account with its one role at NewRoleLevel: job from the account id, attack and blood from JobAttributeTemplate
        /// (that level's row, else level 1's) plus the worn pieces' (Total), experience RoleExpTemplate's m_nMaxExp (the total at
        /// the level's start), gold claimable at once, the three level-1 equipments worn (FirstWorn, and a spare weapon in the
        /// bag), a few items, the job talent, the job's
        /// fashion, one pet; a level-1 role has not played the tutorial fight yet (guide state 0), a higher one is past it. A
        /// level-1 role's pet rests: the tutorial's guide moves on only in the exchanges of a player fighting alone.
        static Account NewAccount(uint accId, string name, string password, bool guest)
        {
            uint job = accId % 5 + 1;
            string level = NewRoleLevel().ToString();
            var attrs = Table("JobAttributeTemplate").Where(r => r["job"] == job.ToString()).ToList();
            var attr = attrs.FirstOrDefault(r => r["level"] == level) ?? attrs.First(r => r["level"] == "1");
            var exp = Table("RoleExpTemplate").FirstOrDefault(r => r["m_nLevel"] == level);
            var equips = FirstWorn();
            var spare = equips.First(e => e.m_ItemType == 1);
            spare.m_uID = (uint)equips.Length + 1;
            var pet = Table("PetPropertyTemplate").First();
            var talents = NewTalents(job);
            Console.WriteLine($"account {accId} '{name}' made, role {lastRoleId + 1} job {job} level {level}");
            return new Account
            {
                Name = name, Password = password, Guest = guest,
                Role = new SRoleInfo
                {
                    m_unAccID = accId, m_unRoleID = ++lastRoleId, m_unTpltID = job, m_szRoleName = name, m_ubRoleLevel = byte.Parse(level),
                    m_unRoleExp = exp == null ? 0 : uint.Parse(exp["m_nMaxExp"]), m_unGoldTime = Now(),
                    m_unGold = NewRoleGold(), m_unCrystal = 100, m_ubSkillOneLevel = 1, m_ubSkillTwoLevel = 1, m_ubSkillThreeLevel = 1,
                    m_unRoleBlood = uint.Parse(attr["blood"]) + (uint)equips.Sum(e => Total(e.m_ItemBlood, e.m_ItemLevelEx)),
                    m_unAttack = uint.Parse(attr["attack"]) + (uint)equips.Sum(e => Total(e.m_ItemAttack, e.m_ItemLevelEx)), m_unFreePlunderCount = 5,
                    m_unChallengeNum = 5, m_unLeaderState = level == "1" ? 0u : 1u, m_ubOpenCopyGroup = 1, m_ubOpenCopyNum = 1, m_uRaceSkill = talents[0].m_unTalentID, m_uPos = 1, m_uCopyState = 1,
                },
                Items = new List<SItemInfo> { new SItemInfo { m_unItemID = 1001, m_unItemNum = 5 }, new SItemInfo { m_unItemID = 9002, m_unItemNum = 3 },
                    new SItemInfo { m_unItemID = 40001, m_unItemNum = 3 } },
                Worn = equips,
                Bag = new List<SEquipItem> { spare },
                LastEquip = spare.m_uID,
                Talents = talents,
                Fashions = new[] { new SFashionInfo { m_unFashionID = 100 + job } },
                Pets = new[] { NewPet(pet, 1, (byte)(level == "1" ? 2 : 1)) },
            };
        }
    }
}
