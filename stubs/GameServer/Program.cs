// Stand-in for the game's servers: command line start of Server.
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        /// --assets DIR --host IP --http-port N --game-port N --chat-port N --level N (new roles' level), --gold N (their gold). Typed lines: "drop"
        /// closes the game clients' connections, "say TEXT" sends TEXT as a system message, "friend A B" sends B a friend request from A,
        /// "mute NAME SECONDS" mutes the role NAME's chat. Stops on end of input or Ctrl-C.
        public static void Main(string[] args)
        {
            string assets = null, host = "127.0.0.1";
            int port = 80, gamePort = 3366, chatPort = 3367;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--assets") assets = args[i + 1];
                else if (args[i] == "--host") host = args[i + 1];
                else if (args[i] == "--http-port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--game-port") gamePort = int.Parse(args[i + 1]);
                else if (args[i] == "--chat-port") chatPort = int.Parse(args[i + 1]);
                else if (args[i] == "--level") Server.StartLevel = int.Parse(args[i + 1]);
                else if (args[i] == "--gold") Server.StartGold = uint.Parse(args[i + 1]);
            }
            Server.Start(assets, host, port, gamePort, chatPort);
            Console.WriteLine("server ready");
            var done = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
            new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                    if (line.Trim() == "drop") Server.DropClients();
                    else if (line.TrimStart().StartsWith("say ")) Server.Broadcast(line.TrimStart().Substring(4));
                    else if (line.TrimStart().StartsWith("friend ") && line.Trim().Split(' ').Length == 3)   // A's friend request to B
                        Console.WriteLine("game: friend request " + Server.RequestFriend(line.Trim().Split(' ')[1], line.Trim().Split(' ')[2]));
                    else if (line.Trim().Split(' ') is var w && w.Length == 3 && w[0] == "mute" && uint.TryParse(w[2], out uint s))
                        Console.WriteLine($"game: mute {w[1]} {s}s: {Server.Mute(w[1], s)}");
                done.Set();
            }) { IsBackground = true }.Start();
            done.Wait();
            Server.Stop();
        }
    }
}
