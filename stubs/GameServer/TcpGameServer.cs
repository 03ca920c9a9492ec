// Stand-in for the game's TCP game server: accepts the client on 127.0.0.1, unpacks its framing
// (8-byte header: checksum, mark 0xAA55, length, all big-endian; then name length, name, body
// length, protobuf body) and hands each message to a GameSession. It never speaks first.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServerStandIn
{
    class TcpGameServer
    {
        const ushort Mark = 0xAA55;

        readonly Account account;
        readonly TcpListener listener;
        readonly List<TcpClient> clients = new List<TcpClient>();
        Thread thread;

        public TcpGameServer(Account account, int port)
        {
            this.account = account;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(AcceptLoop) { IsBackground = true, Name = "GameServer.Tcp" };
            thread.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (clients)
            {
                foreach (TcpClient c in clients)
                    c.Close();
                clients.Clear();
            }
        }

        void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                lock (clients)
                    clients.Add(client);
                new Thread(() => Serve(client)) { IsBackground = true, Name = "GameServer.Session" }.Start();
            }
        }

        void Serve(TcpClient client)
        {
            GameServer.Log("tcp client connected");
            try
            {
                NetworkStream stream = client.GetStream();
                GameSession session = new GameSession(account, msg => Write(stream, msg));
                byte[] header = new byte[8];
                while (ReadFully(stream, header, 8))
                {
                    ushort mark = (ushort)((header[2] << 8) | header[3]);
                    int len = (header[4] << 24) | (header[5] << 16) | (header[6] << 8) | header[7];
                    ushort check = (ushort)((header[0] << 8) | header[1]);
                    if (mark != Mark || check != CheckSum(len) || len < 5)
                    {
                        GameServer.Log("bad packet header, closing");
                        break;
                    }
                    byte[] payload = new byte[len];
                    if (!ReadFully(stream, payload, len))
                        break;
                    int nameLen = payload[0];
                    string name = Encoding.UTF8.GetString(payload, 1, nameLen);
                    int p = 1 + nameLen;
                    int bodyLen = (payload[p] << 24) | (payload[p + 1] << 16) | (payload[p + 2] << 8) | payload[p + 3];
                    object msg = Codec.Decode(name, payload, p + 4, bodyLen);
                    if (msg == null)
                    {
                        GameServer.Log("unknown message " + name);
                        continue;
                    }
                    try
                    {
                        lock (account)
                            session.Handle(name, msg);
                    }
                    catch (IOException)
                    {
                        throw;
                    }
                    catch (Exception e)
                    {
                        GameServer.Log("handler error on " + name + ": " + e);
                    }
                }
            }
            catch (Exception e)
            {
                if (!(e is IOException) && !(e is ObjectDisposedException) && !(e is InvalidOperationException))
                    GameServer.Log("session error: " + e);
            }
            GameServer.Log("tcp client closed");
            client.Close();
            lock (clients)
                clients.Remove(client);
        }

        static ushort CheckSum(int len)
        {
            return (ushort)(((len & 0xFFFF) ^ 0xBBCC) & 0x88AA);
        }

        static void Write(NetworkStream stream, object msg)
        {
            string name = msg.GetType().FullName;
            byte[] body = Codec.Encode(msg);
            byte[] nameBytes = Encoding.ASCII.GetBytes(name);
            int len = 1 + nameBytes.Length + 4 + body.Length;
            byte[] packet = new byte[8 + len];
            ushort check = CheckSum(len);
            packet[0] = (byte)(check >> 8);
            packet[1] = (byte)check;
            packet[2] = 0xAA;
            packet[3] = 0x55;
            PutInt(packet, 4, len);
            packet[8] = (byte)nameBytes.Length;
            Array.Copy(nameBytes, 0, packet, 9, nameBytes.Length);
            PutInt(packet, 9 + nameBytes.Length, body.Length);
            Array.Copy(body, 0, packet, 13 + nameBytes.Length, body.Length);
            stream.Write(packet, 0, packet.Length);
            GameServer.Log("-> " + name);
        }

        static void PutInt(byte[] buf, int at, int value)
        {
            buf[at] = (byte)(value >> 24);
            buf[at + 1] = (byte)(value >> 16);
            buf[at + 2] = (byte)(value >> 8);
            buf[at + 3] = (byte)value;
        }

        static bool ReadFully(Stream stream, byte[] buf, int count)
        {
            int got = 0;
            while (got < count)
            {
                int n = stream.Read(buf, got, count - got);
                if (n <= 0)
                    return false;
                got += n;
            }
            return true;
        }
    }

    /// <summary>Message bodies through the project's own precompiled serializer.</summary>
    static class Codec
    {
        static readonly EmpriseSerializer model = new EmpriseSerializer();

        public static object Decode(string name, byte[] data, int offset, int count)
        {
            Type type = typeof(protocol.GCLoginAck).Assembly.GetType(name);
            if (type == null)
                return null;
            using (MemoryStream ms = new MemoryStream(data, offset, count))
                return model.Deserialize(ms, null, type);
        }

        public static byte[] Encode(object msg)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                model.Serialize(ms, msg);
                return ms.ToArray();
            }
        }
    }
}
