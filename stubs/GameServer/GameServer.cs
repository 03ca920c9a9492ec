// Stand-in for the game's servers: one object holding the HTTP API and the TCP game server on
// 127.0.0.1, sharing one account kept in memory. Usable in-process from tests.
using System;

namespace GameServerStandIn
{
    public class GameServer
    {
        /// <summary>Seconds the server's clock runs ahead of this machine's: a test sets it to play
        /// at another hour of the day (the feast's windows).</summary>
        public static int ClockOffset;

        readonly Account account;
        readonly string scriptDir;
        HttpApi http;
        TcpGameServer tcp;

        /// <param name="scriptDir">folder zipped (folder included) as the Lua script zip; null serves an empty zip</param>
        /// <param name="configDir">the shipped config tables (QuadeNo/Resources/configs)</param>
        /// <param name="noRole">start the account without its role, so the client creates it</param>
        public GameServer(string scriptDir, string configDir, bool noRole = false)
        {
            this.scriptDir = scriptDir;
            Tables.Use(configDir);
            account = new Account(!noRole);
        }

        public void Start(int httpPort, int tcpPort)
        {
            http = new HttpApi(account, httpPort, tcpPort, scriptDir);
            tcp = new TcpGameServer(account, tcpPort);
            http.Start();
            tcp.Start();
        }

        public void Stop()
        {
            if (tcp != null) tcp.Stop();
            if (http != null) http.Stop();
            tcp = null;
            http = null;
        }

        internal static void Log(string text)
        {
            Console.WriteLine("[GameServer] " + text);
        }
    }
}
