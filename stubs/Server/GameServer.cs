// Game-server side of the stand-in: TCP on 127.0.0.1. A client first sends the raw password, then
// frames [u16 BE len][u16 BE cmd][protobuf body] (len counts cmd and body) both ways, with the
// project's Protocol classes. It keeps no accounts beyond the connection; PvP rooms are in PvpRoom.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ProtoBuf;
using Protocol;

namespace Server
{
    public class GameServer
    {
        public const string Password = "NORMAL67890123456789012";

        private readonly TcpListener m_Listener;
        private int m_NextRoleId = 1000;
        private readonly Dictionary<int, Session> m_Waiting = new Dictionary<int, Session>();

        public GameServer(int port)
        {
            m_Listener = new TcpListener(IPAddress.Loopback, port);
        }

        public void Start()
        {
            m_Listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_Listener.Stop();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = m_Listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                Session session = new Session(this, client);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }

        public int NewRoleId()
        {
            return Interlocked.Increment(ref m_NextRoleId);
        }

        public void Handle(Session s, int cmd, byte[] body)
        {
            switch (cmd)
            {
                case 10001:
                    s.Send(10001, new sc_10001 { ts = DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
                    s.Log("heartbeat");
                    break;
                case 10101:
                    cs_10101 login = Serializer.Deserialize<cs_10101>(new MemoryStream(body));
                    s.roleId = NewRoleId();
                    s.roleName = login.acct_name;
                    s.Log("login " + login.acct_name + " device " + login.device_name);
                    s.Send(10101, new sc_10101 { platform = login.platform, acct_id = login.acct_id, acct_name = login.acct_name, token = Guid.NewGuid().ToString("N") });
                    s.Send(10103, new sc_10103 { id = s.roleId, name = login.acct_name });
                    PvpRoom.Return(s);
                    break;
                case 10310:
                    int type = Serializer.Deserialize<cs_10310>(new MemoryStream(body)).type;
                    s.Log("waits for a " + type + "v" + type + " room");
                    lock (m_Waiting)
                    {
                        Session other;
                        if (m_Waiting.TryGetValue(type, out other) && other != s)
                        {
                            m_Waiting.Remove(type);
                            new PvpRoom(type, new List<Session> { other, s });
                        }
                        else
                        {
                            m_Waiting[type] = s;
                        }
                    }
                    break;
                case 10351:
                    if (s.room != null)
                        s.room.Handle(s, cmd, body);
                    else
                        StopWaiting(s);
                    break;
                default:
                    if (s.room != null)
                    {
                        s.room.Handle(s, cmd, body);
                        break;
                    }
                    s.Log("rejects cmd " + cmd);
                    s.Send(10003, new sc_10003 { cmd = cmd, code = 1, msg = "unsupported" });
                    break;
            }
        }

        public void Closed(Session s)
        {
            s.Log("closed");
            StopWaiting(s);
            if (s.room != null)
                s.room.Leave(s);
        }

        private void StopWaiting(Session s)
        {
            lock (m_Waiting)
            {
                foreach (int type in new List<int>(m_Waiting.Keys))
                {
                    if (m_Waiting[type] == s)
                    {
                        m_Waiting.Remove(type);
                        s.Log("stops waiting");
                    }
                }
            }
        }
    }

    public class Session
    {
        private readonly GameServer m_Server;
        private readonly TcpClient m_Client;
        private readonly NetworkStream m_Stream;
        private readonly object m_SendLock = new object();
        private readonly string m_Peer;
        public int roleId;
        public string roleName;
        public PvpRoom room;

        public Session(GameServer server, TcpClient client)
        {
            m_Server = server;
            m_Client = client;
            m_Client.NoDelay = true;
            m_Stream = client.GetStream();
            m_Peer = client.Client.RemoteEndPoint.ToString();
        }

        public void Log(string msg)
        {
            Console.WriteLine("[Server] " + m_Peer + " " + msg);
        }

        public void Run()
        {
            try
            {
                byte[] pwd = ReadExactly(Encoding.UTF8.GetByteCount(GameServer.Password));
                string password = Encoding.UTF8.GetString(pwd);
                Log("password " + password);
                if (password != GameServer.Password)
                {
                    m_Client.Close();
                    return;
                }
                while (true)
                {
                    byte[] head = ReadExactly(4);
                    int len = (head[0] << 8) | head[1];
                    int cmd = (head[2] << 8) | head[3];
                    byte[] body = ReadExactly(len - 2);
                    m_Server.Handle(this, cmd, body);
                }
            }
            catch (Exception)
            {
            }
            m_Client.Close();
            m_Server.Closed(this);
        }

        public void Send(int cmd, object msg)
        {
            MemoryStream ms = new MemoryStream();
            Serializer.NonGeneric.Serialize(ms, msg);
            SendRaw(cmd, ms.ToArray());
        }

        public void SendRaw(int cmd, byte[] body)
        {
            byte[] frame = new byte[body.Length + 4];
            frame[0] = (byte)((body.Length + 2) >> 8);
            frame[1] = (byte)(body.Length + 2);
            frame[2] = (byte)(cmd >> 8);
            frame[3] = (byte)cmd;
            Buffer.BlockCopy(body, 0, frame, 4, body.Length);
            lock (m_SendLock)
            {
                try
                {
                    m_Stream.Write(frame, 0, frame.Length);
                }
                catch (Exception)
                {
                    m_Client.Close();
                }
            }
        }

        private byte[] ReadExactly(int n)
        {
            byte[] buf = new byte[n];
            int got = 0;
            while (got < n)
            {
                int r = m_Stream.Read(buf, got, n - got);
                if (r <= 0)
                    throw new EndOfStreamException();
                got += r;
            }
            return buf;
        }
    }
}
