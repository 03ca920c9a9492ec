// Stand-in for the game's servers (login/HTTP API and TCP game server): the console entry.
// Usage: GameServer.exe <httpPort> <tcpPort> [scriptDir] [--no-role]
using System;
using System.Threading;

namespace GameServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: GameServer.exe <httpPort> <tcpPort> [scriptDir] [--no-role]");
                return 1;
            }
            string scriptDir = null;
            bool noRole = false;
            for (int i = 2; i < args.Length; ++i)
            {
                if (args[i] == "--no-role")
                    noRole = true;
                else
                    scriptDir = args[i];
            }

            GameServer server = new GameServer(scriptDir, noRole);
            server.Start(int.Parse(args[0]), int.Parse(args[1]));
            Console.WriteLine("GameServer listening: http 127.0.0.1:" + args[0] + ", tcp 127.0.0.1:" + args[1]);

            ManualResetEvent quit = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
            // Stops when standard input closes or reads "quit", or on Ctrl+C.
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit") { }
                quit.Set();
            }) { IsBackground = true }.Start();
            quit.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
