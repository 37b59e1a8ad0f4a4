// Stand-in for the game's servers: command line start of Server.
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string assets = null, host = "127.0.0.1";
            int port = 80;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--assets") assets = args[i + 1];
                else if (args[i] == "--host") host = args[i + 1];
                else if (args[i] == "--http-port") port = int.Parse(args[i + 1]);
            }
            Server.Start(assets, host, port);
            Console.WriteLine("server ready");
            var done = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
            new Thread(() => { while (Console.In.ReadLine() != null) { } done.Set(); }) { IsBackground = true }.Start();
            done.Wait();
            Server.Stop();
        }
    }
}
