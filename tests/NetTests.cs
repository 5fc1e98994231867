using System;
using System.Collections.Generic;
using System.Diagnostics;
using Assets.Scripts.Core.Net;
using Xunit;

namespace Tests
{
    public class NetTests
    {
        /// <summary>
        /// Builds one wire frame by letting PackageByteArr pack the command and body, so the test
        /// does not depend on the frame layout.
        /// </summary>
        private static byte[] Frame(ushort cmd, params byte[] body)
        {
            PackageByteArr p = new PackageByteArr { cmd = cmd, unpackArr = body };
            p.Pack();
            return p.packArr;
        }

        /// <summary>
        /// Acts as one socket read: count bytes are placed at the start of the reader's buffer and
        /// ProcessMsg is told how many arrived.
        /// </summary>
        private static void Receive(MsgReader reader, byte[] data, int from, int count)
        {
            Array.Copy(data, from, reader.buffer, 0, count);
            reader.ProcessMsg(count);
        }

        [Fact]
        public void MsgReaderJoinsSplitFramesAndSplitsJoinedOnes()
        {
            List<PackageByteArr> got = new List<PackageByteArr>();
            MsgReader reader = new MsgReader { onProccessData = got.Add };
            byte[] a = Frame(10001, 8, 2);
            byte[] b = Frame(10103, 1, 2, 3);
            byte[] both = new byte[a.Length + b.Length];
            a.CopyTo(both, 0);
            b.CopyTo(both, a.Length);

            // Frame a arrives as 1 byte, then 3, then the rest; nothing may be delivered until its
            // last part is in.
            Receive(reader, a, 0, 1);
            Receive(reader, a, 1, 3);
            Assert.Empty(got);
            Receive(reader, a, 4, a.Length - 4);
            // Both frames then arrive in a single read and must come out as two messages, giving
            // three in all: 10001, 10001, 10103.
            Receive(reader, both, 0, both.Length);

            Assert.Equal(new ushort[] { 10001, 10001, 10103 }, got.ConvertAll(p => p.cmd).ToArray());
            Assert.Equal(new byte[] { 8, 2 }, got[0].unpackArr);
            Assert.Equal(new byte[] { 1, 2, 3 }, got[2].unpackArr);
        }

        /// <summary>
        /// Script prefix shared by the online tests: wait for the login view, press the login
        /// button, then wait for the login to succeed.
        /// </summary>
        private const string Login = "waitfor [Lua] ShowUI LoginView\nclick UIRoot/UICanvas/MiddleLayer/Panel_Login(Clone)/BtnLogin\nwaitfor [Lua] login ok\n";

        [Fact]
        public void LoginReachesTheMainMenu()
        {
            Process server = Runner.StartServer();
            try
            {
                string output = Runner.RunStart(Login + "get Assets.Scripts.Global.Instance.isLogin\nscreen");
                Runner.Find(output, "Global.Instance.isLogin = True");
                Runner.Find(output, "Panel_MainUI(Clone)/RoleName", Runner.Find(output, "--- screen ---"));
            }
            finally
            {
                Runner.Stop(server);
            }
        }

        [Fact]
        public void HeartbeatSetsTheServerTime()
        {
            Process server = Runner.StartServer();
            try
            {
                // Lower bound in milliseconds, taken before the start runs; the timestamp read
                // later must fall within 60 seconds after it.
                long before = DateTimeOffset.UtcNow.ToUnixTimeSeconds() * 1000;
                string output = Runner.RunStart(Login + "wait 5.5\nspeed 1\nwait 0.5\nget Assets.Scripts.Manager.ServerTime.Instance.Timestamp");
                // The value is the rest of the line after the "= " that get prints.
                int i = Runner.Find(output, "ServerTime.Instance.Timestamp = ") + "ServerTime.Instance.Timestamp = ".Length;
                long ts = long.Parse(output.Substring(i, output.IndexOf('\n', i) - i).Trim());
                Assert.InRange(ts, before, before + 60000);
            }
            finally
            {
                Runner.Stop(server);
            }
        }

        [Fact]
        public void ServerGoneMakesTheLoginFailAfterTheRetries()
        {
            Process server = Runner.StartServer();
            // RunStart stops the server itself at @stop, once the login view has shown, so this
            // test has no finally of its own; the click then finds no server.
            string output = Runner.RunStart("waitfor [Lua] ShowUI LoginView\n@stop\n"
                + "click UIRoot/UICanvas/MiddleLayer/Panel_Login(Clone)/BtnLogin\nwaitfor [Lua] connect failed", stop: server);
            Runner.Find(output, "[Lua] connect failed");
        }

        [Fact]
        public void ServerClosingTheConnectionReachesLuaAndItsReconnectFails()
        {
            Process server = Runner.StartServer();
            string output = Runner.RunStart(Login + "@stop\nwaitfor [Lua] connection closed\nspeed 1\nwait 1\n"
                + "click UIRoot/UICanvas/HighLayer/Panel_CommonTip(Clone)/BtnOk\nwaitfor [Lua] reconnect failed", stop: server);
            // Each search starts where the previous line was found, so login ok, connection
            // closed, reconnecting and reconnect failed must appear in that order.
            int i = Runner.Find(output, "[Lua] connection closed", Runner.Find(output, "[Lua] login ok"));
            Runner.Find(output, "[Log] [Lua] reconnect failed", Runner.Find(output, "[Lua] reconnecting", i));
        }
    }
}
