// Stand-in for the game's servers (login/HTTP API and TCP game server): the console entry.
// Usage: GameServer.exe <httpPort> <tcpPort> <scriptDir> <configDir> [--no-role]
using System;
using System.Threading;

namespace GameServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: GameServer.exe <httpPort> <tcpPort> <scriptDir> <configDir> [--no-role]");
                return 1;
            }
            bool noRole = Array.IndexOf(args, "--no-role") >= 4;

            GameServer server = new GameServer(args[2], args[3], noRole);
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
