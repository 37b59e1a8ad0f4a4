// Stand-in for the game's servers: start and stop, and the php pages over HTTP (notice, server state, server list, accounts, data bundle).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace GameServer
{
    public static partial class Server
    {
        static readonly object gate = new object();
        static HttpListener http;
        static string assets;

        /// The level new roles start at; null: Server/settings' level (1 unless set).
        public static int? StartLevel { get; set; }

        /// The gold new roles start with; null: Server/settings' gold (5000 unless set).
        public static uint? StartGold { get; set; }

        /// Serves http://{host}:{httpPort}/ from assetsDir (null: the Assets folder above the current directory), the game
        /// server on gamePort and the chat server on chatPort. A second call does nothing.
        public static void Start(string assetsDir, string host = "127.0.0.1", int httpPort = 80, int gamePort = 3366, int chatPort = 3367)
        {
            lock (gate)
            {
                if (http != null) return;
                assets = Path.GetFullPath(assetsDir ?? FindAssets());
                var listener = new HttpListener();
                listener.Prefixes.Add($"http://{host}:{httpPort}/");
                listener.Start();
                http = listener;
                new Thread(() => Serve(listener)) { IsBackground = true, Name = "http" }.Start();
                StartSockets(host, gamePort, chatPort);
            }
        }

        /// Closes the listeners and every connection and forgets the accounts, so Start begins afresh.
        public static void Stop()
        {
            lock (gate)
            {
                http?.Close();
                http = null;
                StopSockets();
            }
        }

        static string FindAssets()
        {
            for (var d = new DirectoryInfo(Directory.GetCurrentDirectory()); d != null; d = d.Parent)
                if (Directory.Exists(Path.Combine(d.FullName, "Assets"))) return Path.Combine(d.FullName, "Assets");
            return "Assets";
        }

        static void Serve(HttpListener listener)
        {
            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; } // closed by Stop
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            string path = req.Url.AbsolutePath;
            string[] seg = path.Trim('/').Split('/');
            int status = 200;
            byte[] body;
            try
            {
                var form = HttpUtility.ParseQueryString(new StreamReader(req.InputStream).ReadToEnd());
                if (path == "/php/demo/gameNotice.php") body = Text(Notice());
                else if (path == "/php/Game/xml/XML_ANDROID_ChineseMainland.unity3d") body = DataBundle();
                else if (seg.Length == 3 && seg[0] == "php" && seg[2] == "serverState.php") body = Text(ServerState(form["serverID"], form["version"]));
                else if (seg.Length == 3 && seg[0] == "php" && seg[2] == "serverlist.php") body = Text(ServerList());
                else if (seg.Length == 3 && seg[0] == "php" && seg[2] == "registerUser.php") body = Text(Register(form));
                else if (seg.Length == 3 && seg[0] == "php" && seg[2] == "changePwd.php") body = Text(ChangePassword(form));
                else if (seg.Length == 3 && seg[0] == "php" && seg[2] == "login.php") body = Text(Login(form));
                else { status = 404; body = Text("not found"); }
            }
            catch (Exception e) { status = 500; body = Text(e.Message); }
            Console.WriteLine($"http {req.HttpMethod} {path} -> {status}, " + (body.Length < 8 ? $"\"{Encoding.UTF8.GetString(body)}\"" : $"{body.Length} bytes"));
            try
            {
                ctx.Response.StatusCode = status;
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
            catch (Exception) { } // client went away
        }

        static byte[] Text(string s) => Encoding.UTF8.GetBytes(s);

        /// gameNotice.php: Server/notice.txt as it stands ("<n>" new line, "<space>" indent); "null" = no notice.
        static string Notice()
        {
            string file = Path.Combine(assets, "Server", "notice.txt");
            return File.Exists(file) ? File.ReadAllText(file).TrimEnd() : "null";
        }

        /// The data bundle: every Data/*.xml as one zip, entry name = file name.
        static byte[] DataBundle()
        {
            var ms = new MemoryStream();
            using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                foreach (string f in Directory.GetFiles(Path.Combine(assets, "Data"), "*.xml").OrderBy(f => f, StringComparer.Ordinal))
                    zip.CreateEntryFromFile(f, Path.GetFileName(f));
            return ms.ToArray();
        }

        /// serverState.php: "4" = the posted version is not Server/settings' version (no version posted or set: not checked);
        /// else by the server's ServerList row (id below 1 means 1, as the client does): state 3 -> "3" maintenance,
        /// state 4 -> "2" full, other states (1 new, 2 hot) -> "1" open; an unknown server -> "3".
        static string ServerState(string serverID, string version)
        {
            string current = Setting("version");
            if (!string.IsNullOrEmpty(version) && !string.IsNullOrEmpty(current) && version != current) return "4";
            int.TryParse(serverID, out int id);
            var row = Rows().FirstOrDefault(r => r["ID"] == Math.Max(id, 1).ToString());
            if (row == null) return "3";
            return row["state"] == "3" ? "3" : row["state"] == "4" ? "2" : "1";
        }

        /// serverlist.php (HttpCtrl): {"serverID<id>","serverIP<id>","serverPort<id>","serverName<id>","serverState<id>"} for every
        /// ServerTemplate row, all strings; the state is the ServerList row's of that id, else 1 (open).
        static string ServerList()
        {
            var json = new Dictionary<string, string>();
            var states = Rows().ToDictionary(r => r["ID"], r => r["state"]);
            foreach (var r in Table("ServerTemplate"))
            {
                string id = r["serverID"];
                json["serverID" + id] = id;
                json["serverIP" + id] = r["serverIP"];
                json["serverPort" + id] = r["serverPort"];
                json["serverName" + id] = r["serverName"];
                json["serverState" + id] = states.TryGetValue(id, out string state) ? state : "1";
            }
            return JsonSerializer.Serialize(json);
        }

        static IEnumerable<Dictionary<string, string>> Rows() => Table("ServerListTemplate");

        /// The rows of the data table Data/{name}_Data.xml, field name -> text.
        static IEnumerable<Dictionary<string, string>> Table(string name) =>
            XDocument.Load(Path.Combine(assets, "Data", name + "_Data.xml")).Descendants("entry")
                .Select(e => e.Elements().ToDictionary(x => x.Name.LocalName, x => x.Value.Trim()));

        /// StartLevel, else Server/settings' level, else 1; kept within a role level's byte.
        static int NewRoleLevel() => Math.Clamp(StartLevel ?? (int.TryParse(Setting("level"), out int n) ? n : 1), 1, 255);

        /// StartGold, else Server/settings' gold, else 5000.
        static uint NewRoleGold() => StartGold ?? (uint.TryParse(Setting("gold"), out uint n) ? n : 5000);

        /// Server/settings: "key=value" lines.
        static string Setting(string key)
        {
            string file = Path.Combine(assets, "Server", "settings");
            if (!File.Exists(file)) return null;
            return File.ReadAllLines(file).Select(l => l.Split('=', 2)).Where(p => p.Length == 2 && p[0].Trim() == key)
                .Select(p => p[1].Trim()).FirstOrDefault();
        }
    }
}
