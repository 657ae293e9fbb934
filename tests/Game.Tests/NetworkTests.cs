/*
 * Integration tests of the game's networking, which drive the engine loop by hand while the game
 * talks over real loopback TCP. Each test starts from a cleared scene, a reset controller
 * singleton and a fresh loading panel, and records each connect result raised through
 * GameEventObserver. Traffic reaches the game either through the relay server, with a second TCP
 * connection playing the server's side, or through a listener the test opens itself when it must
 * write raw bytes. Frames are read back as header then body and decoded with protobuf-net. Pump
 * steps the loop until a condition holds or time runs out, so assertions come after the game's
 * queued work has run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using com.braleza.proto;
using GameEvent;
using GameServer;
using ProtoBuf;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class NetworkTests : IDisposable
    {
        /// <summary>
        /// Tests never use a fixed port: they read server.Port, and one test stops the server early
        /// to get a port with nothing listening.
        /// </summary>
        private readonly RelayServer server = new RelayServer(0);
        /// <summary>
        /// Connect results in the order they were raised; tests index into it, so the game's first
        /// connect is always results[0].
        /// </summary>
        private readonly List<ConnectResultArgs> results = new List<ConnectResultArgs>();
        private readonly NetWorkingLoadPanel loadPanel;
        /// <summary>
        /// Set by Peer or OwnServer and closed in Dispose; a test that closes it itself sets it to
        /// null.
        /// </summary>
        private TcpClient peer;

        public NetworkTests()
        {
            // GameEventObserver and the singletons are static, so state left by an earlier test
            // would leak into this one.
            Scene.Clear();
            // Each test is a new run of the game: the controller is made again by GameMain.
            typeof(NetWorkController).GetField("ins", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            BattleData.Instance.Clear();
            GameObject load = new GameObject("NetWorkingLoadPanel");
            loadPanel = load.AddComponent<NetWorkingLoadPanel>();
            loadPanel.networkingload_go = new GameObject("networkingload");
            loadPanel.load_text = loadPanel.networkingload_go.AddComponent<Text>();
            GameEventObserver.ConnectResult += OnConnectResult;
        }

        public void Dispose()
        {
            // Unsubscribing is needed because the observer is static and outlives this instance;
            // otherwise later tests would add to a disposed list.
            GameEventObserver.ConnectResult -= OnConnectResult;
            Scene.Clear();
            if (peer != null)
            {
                peer.Close();
            }
            server.Stop();
        }

        private void OnConnectResult(GameEventArgs args)
        {
            results.Add((ConnectResultArgs)args);
        }

        /// <summary>
        /// Returns true as soon as until holds after a step of 0.02 seconds, or false once the
        /// wall-clock limit passes. Pump(() =&gt; false, t) just runs the loop for t seconds, so
        /// late or extra work can show up before a count is checked.
        /// </summary>
        private static bool Pump(Func<bool> until, double seconds = 5)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (clock.Elapsed.TotalSeconds < seconds)
            {
                EngineLoop.Step(0.02f);
                if (until())
                {
                    return true;
                }
                Thread.Sleep(5);
            }
            return false;
        }

        /// <summary>Starts the game on its first scene's GameMain and waits until it is connected.</summary>
        private void StartGame(int port)
        {
            GameMain main = new GameObject("GameMain").AddComponent<GameMain>();
            main.serverIp = "127.0.0.1";
            main.serverPort = port;
            // Any result ends the wait, success or failure, which is why the refused-connect test
            // can use it too.
            Assert.True(Pump(() => results.Count > 0));
        }

        /// <summary>A second connection that plays the server's side.</summary>
        private NetworkStream Peer()
        {
            // The peer connects before the game does, so it is already on the server when the game
            // arrives.
            peer = new TcpClient("127.0.0.1", server.Port);
            // Without a timeout a missing frame would block ReadFrame for good; with it, the read
            // throws and the test fails.
            peer.ReceiveTimeout = 5000;
            Thread.Sleep(100);
            return peer.GetStream();
        }

        /// <summary>
        /// The peer and the game, both known to the server: once the peer gets a request of the
        /// game, the server relays to the game too.
        /// </summary>
        private NetworkStream ServerSide()
        {
            NetworkStream stream = Peer();
            StartGame(server.Port);
            // The round trip proves the server now relays between the two, so later pushes on the
            // returned stream reach the game.
            UserMessagesSender.Instance.SendGetUserActiveData();
            ReadFrame(stream, NetCode.UserActiveData);
            return stream;
        }

        /// <summary>The test itself plays the server: the game connects to it, and peer is the game's connection.</summary>
        private NetworkStream OwnServer()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // StartGame can finish before AcceptTcpClient because the handshake completes into the
            // listener's backlog; stopping the listener afterwards leaves the accepted connection
            // open.
            StartGame(((IPEndPoint)listener.LocalEndpoint).Port);
            peer = listener.AcceptTcpClient();
            listener.Stop();
            return peer.GetStream();
        }

        /// <summary>
        /// Reads whole frames and discards every one whose code differs, so callers must ask for
        /// frames in the order they were sent, or the wanted frame may already have been thrown
        /// away.
        /// </summary>
        private static NetMessage ReadFrame(NetworkStream stream, int code)
        {
            while (true)
            {
                byte[] header = ReadBytes(stream, NetMessage.HeaderSize);
                NetMessage msg = new NetMessage();
                msg.Header.setFromByte(header);
                msg.Body = ReadBytes(stream, msg.Header.BodyLen);
                if (msg.Header.Code == code)
                {
                    return msg;
                }
            }
        }

        private static byte[] ReadBytes(NetworkStream stream, int count)
        {
            byte[] buf = new byte[count];
            for (int read = 0; read < count;)
            {
                // Read may return fewer bytes than asked, so the loop keeps reading; a return of 0
                // means the other side closed, and the assertion fails instead of looping forever.
                int n = stream.Read(buf, read, count - read);
                Assert.True(n > 0);
                read += n;
            }
            return buf;
        }

        private static T Decode<T>(NetMessage msg)
        {
            return Serializer.Deserialize<T>(new MemoryStream(msg.Body));
        }

        /// <summary>
        /// Writes header and body in one call, so a test sending through the relay only ever sends
        /// whole frames.
        /// </summary>
        private static void Push(NetworkStream stream, int code, object message)
        {
            byte[] frame = NetMessage.Create(code, message).MessageBytes();
            stream.Write(frame, 0, frame.Length);
        }

        [Fact]
        public void GameMainConnectsToTheServerOfItsSettings()
        {
            StartGame(server.Port);

            Assert.True(results[0].Success);
            Assert.Equal(GameConst.GameServerConnect, results[0].Name);
            Assert.EndsWith(":" + server.Port, results[0].Info);
            Assert.True(NetWorkController.Ins().IsConnected(GameConst.GameServerConnect));

            // A connect that is done counts no timeout, however long the game runs on.
            Scene.Frames(3, 4f);
            Assert.Single(results);
        }

        [Fact]
        public void SendersReachTheServerWithCodeAndBody()
        {
            NetworkStream stream = Peer();
            StartGame(server.Port);

            UserMessagesSender.Instance.SendUpNameAndSexDateUser("云剑客", 1);
            UserMessagesSender.Instance.SendGetUserActiveData();
            UserMessagesSender.Instance.SendSelectGood(12);
            BattleMessagesSender.Instance.SendPosMoveTo(77, new Vector3(1, 0, 2), new Vector3(3, 0, 4), 0.5f);

            ChangeUserInfo info = Decode<ChangeUserInfo>(ReadFrame(stream, NetCode.ChangeUserInfo));
            Assert.Equal("云剑客", info.username);
            Assert.Equal(1, info.sex);
            // The user-data request carries no body, so its frame is a bare header.
            Assert.Equal(0, ReadFrame(stream, NetCode.UserActiveData).Header.BodyLen);
            Assert.Equal(12, Decode<ShopGood>(ReadFrame(stream, NetCode.SelectGood)).id);
            MoveTo move = Decode<MoveTo>(ReadFrame(stream, NetCode.MoveTo));
            Assert.Equal(77, move.playerId);
            // Only x and z of each vector are sent, the first vector giving x and z and the second
            // the target; y is dropped. The duration 0.5 arrives as 500, scaled by a thousand.
            Assert.Equal(new[] { 1f, 2f, 3f, 4f }, new[] { move.x, move.z, move.TargetX, move.TargetZ });
            Assert.Equal(500, move.time);
        }

        [Fact]
        public void ReceivedMessagesReachTheirReceivers()
        {
            NetworkStream stream = ServerSide();
            UserData.Instance.user = new User { uid = 5 };
            List<object> events = new List<object>();
            // Turns each event's args into the decoded message and keeps it, so events holds the
            // messages in the order the game handled them.
            GameEventHandler keep = args => args.ToMessageArgs<object>(m => events.Add(m));
            GameEventObserver.StopSpSkill += keep;
            GameEventObserver.UpDatePlayerInfoUser += keep;
            GameEventObserver.SelectGood += keep;
            try
            {
                Push(stream, NetCode.SkillEnd, new SkillEnd { playerId = 9 });
                Push(stream, NetCode.ChangeUserInfo, new ChangeUserInfo { devId = "", password = "", username = "x", sex = 2 });
                Push(stream, NetCode.SelectGood, new ShopGood { id = 3 });
                Push(stream, NetCode.UserActiveData, new UserResponse { user = new User { uid = 5, nickname = "月猎手", gold = 10 } });
                Push(stream, NetCode.RoomPlayer, new RoomPlayer { uid = 31, heroId = 1001, hp = 10, leftHp = 10, posX = 2, posZ = 3 });
                MapItems items = new MapItems();
                items.items.Add(new Item { id = 1, itemType = ItemType.Buffer, posX = 4, posZ = 5 });
                Push(stream, NetCode.MapItems, items);

                // Three of the six messages raise these events; the other three are checked by
                // their effects on UserData and BattleData, so the wait covers all six.
                Assert.True(Pump(() => events.Count == 3 && BattleData.Instance.getPlayer(31) != null && BattleData.Instance.hasItem(1, 4, 5)));
                Assert.Equal(9, ((SkillEnd)events[0]).playerId);
                Assert.Equal("x", ((ChangeUserInfo)events[1]).username);
                Assert.Equal(3, ((ShopGood)events[2]).id);
                Assert.Equal("月猎手", UserData.Instance.user.nickname);
                // posX and posZ become x and z, and the player is placed at a height of 0.1.
                Assert.Equal(new Vector3(2, 0.1f, 3), BattleData.Instance.getPlayer(31).transform.position);

                // A reply with no user leaves the user as it is.
                Push(stream, NetCode.UserActiveData, new UserResponse { status = 1 });
                // Messages are handled in arrival order, so once this fourth event is seen the
                // user-less reply before it has been handled too.
                Push(stream, NetCode.SkillEnd, new SkillEnd { playerId = 10 });
                Assert.True(Pump(() => events.Count == 4));
                Assert.Equal("月猎手", UserData.Instance.user.nickname);
            }
            finally
            {
                GameEventObserver.StopSpSkill -= keep;
                GameEventObserver.UpDatePlayerInfoUser -= keep;
                GameEventObserver.SelectGood -= keep;
            }
        }

        [Fact]
        public void CloseRemovesTheSocketAndCanReportIt()
        {
            StartGame(server.Port);

            // A close by event takes effect at once and raises no connect result: the count is
            // still 1 when the next connect makes it 2.
            GameEventObserver.Dispatch(GameEventObserver.CloseSocketConnect, new RequestSocketConnectArgs { Name = GameConst.GameServerConnect });
            Assert.False(NetWorkController.Ins().IsConnected(GameConst.GameServerConnect));

            GameEventObserver.Dispatch(GameEventObserver.RequestSocketConnect, new RequestSocketConnectArgs { Name = 2, Ip = "127.0.0.1", Port = server.Port });
            Assert.True(Pump(() => results.Count == 2));
            // With the flag set the close is reported at once, as a failed result with the info
            // "close"; the half second of pumping shows nothing more is reported afterwards.
            NetWorkController.Ins().CloseClientSocket(2, true);
            Assert.False(results[2].Success);
            Assert.Equal("close", results[2].Info);
            Assert.False(NetWorkController.Ins().IsConnected(2));
            Pump(() => false, 0.5);
            Assert.Equal(3, results.Count);

            // A close that lands inside the read chain, between a read's callback and the next
            // read, ends that chain and not the program.
            GameEventObserver.Dispatch(GameEventObserver.RequestSocketConnect, new RequestSocketConnectArgs { Name = 3, Ip = "127.0.0.1", Port = server.Port });
            Assert.True(Pump(() => results.Count == 4));
            TextWriter console = Console.Out;
            CloseOnHeaderRead log = new CloseOnHeaderRead(3);
            Console.SetOut(log);
            try
            {
                // The send causes traffic that socket 3 reads, and its header read writes the log
                // line that triggers the close.
                NetWorkController.Ins().SendMessage(3, NetMessage.Create(NetCode.SkillEnd, new SkillEnd { playerId = 1 }));
                Assert.True(log.Closed.Wait(5000));
                // Lets any failure on the IO thread surface before the connection is checked.
                Pump(() => false, 0.3);
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.False(NetWorkController.Ins().IsConnected(3));
        }

        /// <summary>
        /// The console while the game logs: the log line of a header read, written on the socket's
        /// IO thread before the next read starts, closes the connection there.
        /// </summary>
        private sealed class CloseOnHeaderRead : StringWriter
        {
            private readonly int name;
            public readonly ManualResetEventSlim Closed = new ManualResetEventSlim();

            public CloseOnHeaderRead(int name)
            {
                this.name = name;
            }

            public override void WriteLine(string value)
            {
                if (!Closed.IsSet && value.EndsWith("(header)"))
                {
                    // The dispatch runs on the IO thread that is logging, so the socket is closed
                    // from inside its own read chain.
                    GameEventObserver.Dispatch(GameEventObserver.CloseSocketConnect, new RequestSocketConnectArgs { Name = name });
                    Closed.Set();
                }
            }
        }

        [Fact]
        public void RefusedConnectFailsAndHidesTheLoadingPanel()
        {
            int port = server.Port;
            server.Stop();
            // The panel is shown first, so the test can prove the failed connect hides it.
            loadPanel.ShowLoad();

            StartGame(port);

            Assert.False(results[0].Success);
            Assert.False(loadPanel.networkingload_go.activeSelf);
        }

        [Fact]
        public void FrameInPiecesIsReadWhole()
        {
            // The server relays whole frames, so here the test itself sends the pieces.
            NetworkStream stream = OwnServer();
            SkillEnd got = null;
            GameEventHandler keep = args => args.ToMessageArgs<SkillEnd>(m => got = m);
            GameEventObserver.StopSpSkill += keep;
            try
            {
                byte[] frame = NetMessage.Create(NetCode.SkillEnd, new SkillEnd { playerId = 123456789, skillId = 4 }).MessageBytes();
                // Splits the frame inside the header, at the header's end and inside the body; the
                // bounds need 7 < HeaderSize < 20 < frame length, which the large playerId helps
                // ensure. Pumping between pieces lets the game read each piece on its own.
                foreach (int[] piece in new[] { new[] { 0, 7 }, new[] { 7, NetMessage.HeaderSize }, new[] { NetMessage.HeaderSize, 20 }, new[] { 20, frame.Length } })
                {
                    stream.Write(frame, piece[0], piece[1] - piece[0]);
                    Pump(() => false, 0.1);
                }
                Assert.True(Pump(() => got != null));
                Assert.Equal(123456789, got.playerId);
                Assert.Equal(4, got.skillId);
            }
            finally
            {
                GameEventObserver.StopSpSkill -= keep;
            }
        }

        [Fact]
        public void BadHeaderAndUnknownCodeAreSkipped()
        {
            NetworkStream stream = ServerSide();
            List<SkillEnd> got = new List<SkillEnd>();
            GameEventHandler keep = args => args.ToMessageArgs<SkillEnd>(m => got.Add(m));
            GameEventObserver.StopSpSkill += keep;
            try
            {
                // A header-sized block that is not a valid header, then a frame with an unknown
                // code: neither may raise StopSpSkill, and the valid frame after them must still
                // be read.
                byte[] bad = new byte[NetMessage.HeaderSize];
                bad[0] = 0x13;
                stream.Write(bad, 0, bad.Length);
                Push(stream, 9999, new SkillEnd { playerId = 1 });
                Push(stream, NetCode.SkillEnd, new SkillEnd { playerId = 2 });

                Assert.True(Pump(() => got.Count > 0));
                Pump(() => false, 0.3);
                // Shows the unknown-code frame, whose body also holds a SkillEnd, raised no event.
                Assert.Single(got);
                Assert.Equal(2, got[0].playerId);
                Assert.True(NetWorkController.Ins().IsConnected(GameConst.GameServerConnect));
            }
            finally
            {
                GameEventObserver.StopSpSkill -= keep;
            }
        }

        [Fact]
        public void OversizedBodyEndsTheConnection()
        {
            NetworkStream stream = ServerSide();
            loadPanel.ShowLoad();

            NetMessage big = NetMessage.Create(NetCode.SkillEnd, null);
            // 41 KiB is more than the reader accepts, as the failed result with "too large" shows;
            // the body is set directly, so the frame is built without a message.
            big.Body = new byte[41 * 1024];
            byte[] frame = big.MessageBytes();
            stream.Write(frame, 0, frame.Length);

            Assert.True(Pump(() => results.Count == 2));
            Assert.False(results[1].Success);
            Assert.Contains("too large", results[1].Info);
            Assert.False(loadPanel.networkingload_go.activeSelf);
        }

        [Fact]
        public void ServerResetDuringASendReportsTheFailedSend()
        {
            OwnServer();

            // More than the socket buffers hold, so the write is still pending when the server resets.
            NetMessage big = NetMessage.Create(NetCode.SkillEnd, null);
            // The send gets a failed result starting with "Send failed!" once the server resets
            // mid-write.
            big.Body = new byte[32 * 1024 * 1024];
            NetWorkController.Ins().SendMessage(GameConst.GameServerConnect, big);
            Pump(() => false, 0.2);
            // A linger time of zero makes Close reset the connection rather than end it
            // gracefully; setting peer to null stops Dispose from closing it again.
            peer.Client.LingerState = new LingerOption(true, 0);
            peer.Close();
            peer = null;

            Assert.True(Pump(() => results.Exists(r => !r.Success && r.Info.StartsWith("Send failed!"))));
        }

        [Fact]
        public void ServerCloseEndsTheConnection()
        {
            StartGame(server.Port);
            loadPanel.ShowLoad();

            // The game's next read gets no data, which ends the connection with a failed result
            // and hides the loading panel.
            server.Stop();

            Assert.True(Pump(() => results.Count == 2));
            Assert.False(results[1].Success);
            Assert.StartsWith("No Data For Close!", results[1].Info);
            Assert.False(loadPanel.networkingload_go.activeSelf);
        }
    }
}
