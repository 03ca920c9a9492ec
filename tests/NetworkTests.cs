using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Xunit;
using static QuadeNo.Tests.TestSetup;

namespace QuadeNo.Tests
{
    /// <summary>
    /// CSocket's frames over a loopback connection: the client sends through CSocket.Send, the
    /// test's end checks the bytes and sends them back, and CSocket.Run hands the decoded messages
    /// to the scene's net manager. Every test here drives the one CSocket.Instance, so any test
    /// class that uses it belongs to the "CSocket" collection.
    /// </summary>
    [Collection("CSocket")]
    public class NetworkTests
    {
        public NetworkTests()
        {
            UseShippedFiles();
        }

        /// <summary>A scene's net manager that keeps what the socket hands it.</summary>
        class RecordingNetManager : INetManager
        {
            public readonly List<string> names = new List<string>();
            public readonly List<object> bodies = new List<object>();
            public readonly List<int> errors = new List<int>();
            public int connects;
            public int disconnects;

            public RecordingNetManager(params string[] dealt)
            {
                foreach (string name in dealt)
                {
                    string dealtName = name;
                    AllDealers.Add(dealtName, new PacketDealer(obj => { names.Add(dealtName); bodies.Add(obj); }));
                }
            }

            public override bool PreDealPacket(string sMsgName, object Data) { return true; }
            public override void OnConnect() { connects++; }
            public override void OnDisconnect() { disconnects++; }
            public override void OnError(int errorCode) { errors.Add(errorCode); }
        }

        class ThrowingNetManager : RecordingNetManager
        {
            public ThrowingNetManager(params string[] dealt) : base(dealt) { }
            public override void OnConnect() { base.OnConnect(); throw new InvalidOperationException("OnConnect"); }
        }

        /// <summary>Runs the socket, not the frames (no scene object may send meanwhile), until
        /// done.</summary>
        static void PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!done() && DateTime.Now < end)
            {
                CSocket.Instance.Run();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        /// <summary>Connects CSocket.Instance to the listener and returns the far end, once the
        /// client has handled its connect (the server speaks only after that).</summary>
        static Socket Connect(TcpListener listener, RecordingNetManager handler)
        {
            CSocket.Instance.NetHandler = handler;
            CSocket.Instance.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            Socket server = listener.AcceptSocket();
            server.ReceiveTimeout = 5000;
            PumpUntil(() => handler.connects == 1);
            return server;
        }

        static void Disconnect(Socket server, TcpListener listener)
        {
            CSocket.Instance.Close(true);
            server.Close();
            listener.Stop();
            // Anything the closed socket still reports goes to this test's handler, not the next.
            Thread.Sleep(100);
            CSocket.Instance.Run();
        }

        [Fact]
        public void AMessageGoesOutFramedAndComesBackThroughTheHeaderCheckAndTheDecoder()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            RecordingNetManager handler = new RecordingNetManager("protocol.CGSyncTimeReq", "protocol.CGChooseRoleReq");
            Socket server = Connect(listener, handler);
            try
            {
                // Empty body: checksum ((27 & 0xFFFF) ^ 0xBBCC) & 0x88AA = 0x8882, mark AA 55,
                // length 27, then name length 22, the name and a zero body length.
                Assert.True(CSocket.Instance.Send("protocol.CGSyncTimeReq", new protocol.CGSyncTimeReq()));
                MemoryStream expected = new MemoryStream();
                expected.Write(new byte[] { 0x88, 0x82, 0xAA, 0x55, 0, 0, 0, 27, 22 }, 0, 9);
                expected.Write(Encoding.ASCII.GetBytes("protocol.CGSyncTimeReq"), 0, 22);
                expected.Write(new byte[4], 0, 4);
                byte[] syncFrame = Read(server, (int)expected.Length);
                Assert.Equal(expected.ToArray(), syncFrame);

                Assert.True(CSocket.Instance.Send("protocol.CGChooseRoleReq", new protocol.CGChooseRoleReq { role_id = 7, device = "udid-1" }));
                byte[] header = Read(server, 8);
                int length = BigEndian32(header, 4);
                Assert.Equal(0xAA55, (header[2] << 8) | header[3]);
                Assert.Equal(((length & 0xFFFF) ^ 0xBBCC) & 0x88AA, (header[0] << 8) | header[1]);
                byte[] inner = Read(server, length);
                int nameLength = inner[0];
                Assert.Equal("protocol.CGChooseRoleReq", Encoding.UTF8.GetString(inner, 1, nameLength));
                int bodyLength = BigEndian32(inner, 1 + nameLength);
                Assert.Equal(length, 1 + nameLength + 4 + bodyLength);
                protocol.CGChooseRoleReq sent = (protocol.CGChooseRoleReq)new EmpriseSerializer().Deserialize(
                    new MemoryStream(inner, 5 + nameLength, bodyLength), null, typeof(protocol.CGChooseRoleReq));
                Assert.Equal(7u, sent.role_id);
                Assert.Equal("udid-1", sent.device);

                // Both frames back in one write: the client splits them at the headers and decodes each.
                MemoryStream back = new MemoryStream();
                back.Write(syncFrame, 0, syncFrame.Length);
                back.Write(header, 0, header.Length);
                back.Write(inner, 0, inner.Length);
                server.Send(back.ToArray());
                PumpUntil(() => handler.names.Count == 2);

                Assert.Equal(new[] { "protocol.CGSyncTimeReq", "protocol.CGChooseRoleReq" }, handler.names);
                Assert.IsType<protocol.CGSyncTimeReq>(handler.bodies[0]);
                protocol.CGChooseRoleReq got = Assert.IsType<protocol.CGChooseRoleReq>(handler.bodies[1]);
                Assert.Equal(7u, got.role_id);
                Assert.Equal("udid-1", got.device);
                Assert.Empty(handler.errors);
                Assert.True(CSocket.Instance.IsConnect());
            }
            finally
            {
                Disconnect(server, listener);
            }
        }

        /// <summary>The town map, the arena and the dungeon map hide the hero from the others and
        /// show him again; the request carries EBoolean's 1 or 0.</summary>
        [Fact]
        public void TheHideStateGoesOutAsOneOrZero()
        {
            GSNetManager manager = Manager();
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Socket server = Connect(listener, new RecordingNetManager());
            try
            {
                foreach (uint value in new uint[] { 1, 0 })
                {
                    manager.SendCGSetHideStateReq(value == 1);
                    byte[] header = Read(server, 8);
                    byte[] inner = Read(server, BigEndian32(header, 4));
                    int nameLength = inner[0];
                    Assert.Equal("protocol.CGSetHideStateReq", Encoding.UTF8.GetString(inner, 1, nameLength));
                    protocol.CGSetHideStateReq sent = (protocol.CGSetHideStateReq)new EmpriseSerializer().Deserialize(
                        new MemoryStream(inner, 5 + nameLength, BigEndian32(inner, 1 + nameLength)), null, typeof(protocol.CGSetHideStateReq));
                    Assert.Equal(value, sent.value);
                }
            }
            finally
            {
                Disconnect(server, listener);
                CSocket.Instance.NetHandler = manager;
            }
        }

        /// <summary>The role scene's connection drops before the relogin is answered: the
        /// reconnect sends the relogin again.</summary>
        [Fact]
        public void TheRoleSceneSendsTheReloginAgainAfterADropBeforeItsAck()
        {
            StoredData.Instance().StoreKeyValue(Consts.Store_PlatformType, "1");
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            CSocket.Instance.NetHandler = new RLSNetManaget();
            CSocket.Instance.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            Socket server = listener.AcceptSocket();
            try
            {
                for (int connection = 0; connection < 2; connection++)
                {
                    if (connection == 1)
                    {
                        server.Close();
                        PumpUntil(() => listener.Pending());
                        server = listener.AcceptSocket();
                    }
                    server.ReceiveTimeout = 5000;
                    PumpUntil(() => server.Available > 0);
                    byte[] inner = Read(server, BigEndian32(Read(server, 8), 4));
                    Assert.Equal("protocol.CGReloginReq", Encoding.UTF8.GetString(inner, 1, inner[0]));
                }
            }
            finally
            {
                CSocket.Instance.NetHandler = new RecordingNetManager();
                Disconnect(server, listener);
            }
        }

        /// <summary>A server's host name that does not resolve fails the connect; the next
        /// connect goes ahead.</summary>
        [Fact]
        public void AConnectAfterAFailedHostLookupGoesAhead()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            RecordingNetManager handler = new RecordingNetManager();
            CSocket.Instance.NetHandler = handler;
            CSocket.Instance.Connect("no-such-host.invalid", ((IPEndPoint)listener.LocalEndpoint).Port);
            PumpUntil(() => handler.disconnects == 1);
            Assert.Single(handler.errors);

            CSocket.Instance.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            PumpUntil(() => listener.Pending());
            Socket server = listener.AcceptSocket();
            try
            {
                PumpUntil(() => handler.connects == 1);
                Assert.True(CSocket.Instance.IsConnect());
            }
            finally
            {
                Disconnect(server, listener);
            }
        }

        /// <summary>The frame of an empty CGSyncTimeReq, as the first test spells it out.</summary>
        static byte[] SyncFrame()
        {
            MemoryStream frame = new MemoryStream();
            frame.Write(new byte[] { 0x88, 0x82, 0xAA, 0x55, 0, 0, 0, 27, 22 }, 0, 9);
            frame.Write(Encoding.ASCII.GetBytes("protocol.CGSyncTimeReq"), 0, 22);
            frame.Write(new byte[4], 0, 4);
            return frame.ToArray();
        }

        /// <summary>A server that speaks first: its frames arrive before Run has handled the
        /// connect, whose OnConnect throws; they are handed on all the same, and in step.</summary>
        [Fact]
        public void FramesBehindAConnectWhoseHandlerThrowsAreStillDelivered()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            ThrowingNetManager handler = new ThrowingNetManager("protocol.CGSyncTimeReq");
            CSocket.Instance.NetHandler = handler;
            CSocket.Instance.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            Socket server = listener.AcceptSocket();
            try
            {
                server.Send(SyncFrame().Concat(SyncFrame()).ToArray());
                Thread.Sleep(200); // the receive thread queues both before Run handles the connect
                PumpUntil(() => handler.names.Count == 2);
                server.Send(SyncFrame());
                PumpUntil(() => handler.names.Count == 3);
                Assert.Equal(1, handler.connects);
                Assert.Empty(handler.errors);
                Assert.True(CSocket.Instance.IsConnect());
            }
            finally
            {
                Disconnect(server, listener);
            }
        }

        [Theory]
        [InlineData(1)] // checksum 0x8882 becomes 0x8883
        [InlineData(3)] // mark 0xAA55 becomes 0xAA54
        public void AFrameWithABadChecksumOrMarkIsRefusedAndTheConnectionClosed(int changedByte)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            RecordingNetManager handler = new RecordingNetManager("protocol.CGSyncTimeReq");
            Socket server = Connect(listener, handler);
            try
            {
                Assert.True(CSocket.Instance.Send("protocol.CGSyncTimeReq", new protocol.CGSyncTimeReq()));
                byte[] frame = Read(server, 8 + 27);
                frame[changedByte] ^= 1;
                server.Send(frame);
                PumpUntil(() => handler.disconnects == 1);

                Assert.Equal(new[] { -1 }, handler.errors);
                Assert.Empty(handler.names);
                Assert.False(CSocket.Instance.IsConnect());
            }
            finally
            {
                Disconnect(server, listener);
            }
        }
    }

    /// <summary>GSNetManager.PreDealPacket: in each state of the game scene's login and relogin
    /// sequence only the reply that state waits for reaches its dealer.</summary>
    public class GSNetManagerGateTests
    {
        public GSNetManagerGateTests()
        {
            UseShippedFiles();
        }

        static readonly string[] replies =
        {
            "protocol.GCSyncTimeAck", "protocol.GCLoadRoleDataAck", "protocol.GCReloginAck",
            "protocol.GCGetRoleListAck", "protocol.GCChooseRoleAck", "protocol.GCSyncPropNtf",
        };

        [Fact]
        public void ANewManagerWaitsForTheTimeSync()
        {
            GSNetManager manager = new GSNetManager();
            foreach (string name in replies)
            {
                Assert.Equal(name == "protocol.GCSyncTimeAck", manager.PreDealPacket(name, null));
            }
        }

        [Theory]
        [InlineData("GSState_Start", "protocol.GCSyncTimeAck")]
        [InlineData("GSState_SyncTime", "protocol.GCLoadRoleDataAck")]
        [InlineData("GSState_SentRelogin", "protocol.GCReloginAck")]
        [InlineData("GSState_ReloginSuccess", "protocol.GCGetRoleListAck")]
        [InlineData("GSState_GotRoleList", "protocol.GCChooseRoleAck")]
        [InlineData("GSState_RoleChoosed", "protocol.GCLoadRoleDataAck")]
        [InlineData("GSState_Disconnect", null)]
        [InlineData("GSState_GotRoleData", "*")]
        public void EachStateLetsThroughOnlyTheReplyItWaitsFor(string state, string awaited)
        {
            GSNetManager manager = new GSNetManager();
            // The state is private and moves only as replies are handled, so it is set here.
            FieldInfo nowState = typeof(GSNetManager).GetField("nowState", BindingFlags.Instance | BindingFlags.NonPublic);
            nowState.SetValue(manager, Enum.Parse(nowState.FieldType, state));

            foreach (string name in replies)
            {
                Assert.Equal(awaited == "*" || name == awaited, manager.PreDealPacket(name, null));
            }
        }
    }
}
