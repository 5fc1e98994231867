/*
 * Opens a TCP client connection, frames outgoing messages and splits the incoming byte stream back
 * into messages. NetSocket connects asynchronously and reports each change of ConnectState to
 * SocketManager. On success it starts a receive loop that feeds every chunk to one MsgReader.
 * MsgReader collects a 2-byte length, then that many bytes in a MsgBuffer, and hands a
 * PackageByteArr with the command number and body to SocketManager.AddPackage. PackageByteArr.Pack
 * builds the same layout for sending, and Send only writes after SendPassword has set
 * hasSendPassword for the current connection.
 */
using Assets.Scripts.Manager;
using Assets.Scripts.Utils;
using System;
using System.Net.Sockets;
using System.Text;

namespace Assets.Scripts.Core.Net
{
    public class NetSocket
    {
        /// <summary>
        /// 发送时间
        /// </summary>
        private const int SEND_TIMEOUT = 500;
        /// <summary>
        /// 接收时间
        /// </summary>
        private const int RECV_TIMEOUT = 500;

        private Socket m_Socket;
        private string m_Ip;
        private int m_Port;

        public ConnectState curConnState;

        /// <summary>
        /// Cleared by ChangeToCloseState and by Close on a connected socket, so after a drop
        /// SendPassword must run again before Send writes anything.
        /// </summary>
        public bool hasSendPassword;
        private MsgReader m_MsgReader;

        public NetSocket()
        {

        }

        /// <summary>
        /// Closes any open socket, configures a new IPv4 TCP socket and reports Connect before
        /// BeginConnect, so that report comes before the Success or Fail from OnConnect. The
        /// endpoint is stored even if the attempt fails, so ReConnect retries the same one.
        /// </summary>
        public void Connect(string ip, int port)
        {
            m_Ip = ip;
            m_Port = port;

            if (m_Socket != null)
            {
                Close();
            }

            m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
				m_Socket.SendTimeout = SEND_TIMEOUT;
                m_Socket.ReceiveTimeout = RECV_TIMEOUT;
                m_Socket.NoDelay = true;
                this.UpdateCurConnState(ConnectState.Connect);
                m_Socket.BeginConnect(ip, port, OnConnect, m_Socket);
            }
            catch (Exception e)
            {
                Log.Error(LogTag.socket, $"Socket {ip}:{port} 连接失败, {e.ToString()}");
                this.UpdateCurConnState(ConnectState.Fail);
            }
        }

        public void ReConnect()
        {
            Connect(m_Ip, m_Port);
        }

        /// <summary>
        /// EndConnect and the receive loop run only when the socket reports Connected; otherwise,
        /// or on any exception, the state becomes Fail.
        /// </summary>
        private void OnConnect(IAsyncResult ar)
        {
            try
            {
                Socket socket = (Socket)ar.AsyncState;
                if (socket != null && socket.Connected)
                {
                    socket.EndConnect(ar);
                    this.UpdateCurConnState(ConnectState.Success);
                    Receive();
                }
                else
                {
                    this.UpdateCurConnState(ConnectState.Fail);
                }
            }
            catch (Exception e)
            {
                Log.Error(LogTag.socket, $"Socket {ip}:{port} 连接失败, {e.ToString()}");
                this.UpdateCurConnState(ConnectState.Fail);
            }
        }

        /// <summary>
        /// Wires the reader to SocketManager.AddPackage on first use. Clear makes each new
        /// connection start at a fresh 2-byte header rather than in a half-parsed frame.
        /// </summary>
        private void Receive()
        {
            if (this.Connected)
            {
                try
                {
                    if (m_MsgReader == null)
                    {
                        m_MsgReader = new MsgReader();
                        m_MsgReader.onProccessData = SingletonMonoBehavior<SocketManager>.Instance.AddPackage;
                    }
                    m_MsgReader.Clear();
                    m_Socket.BeginReceive(m_MsgReader.buffer, 0, MsgReader.BUFFER_SIZE, SocketFlags.None, OnReveive, m_MsgReader);
                }
                catch (SocketException e)
                {
                    Log.Error(LogTag.socket, $"Socket {ip}:{port} 连接断开, {e.ToString()}");
                    ChangeToCloseState();
                }
            }
        }

        /// <summary>
        /// Parses the bytes just read, then posts the next receive into the same buffer. That order
        /// is needed because the next receive overwrites the buffer, and ProcessMsg copies what it
        /// keeps into MsgBuffer before that. A 0-byte read means the peer closed the stream. A
        /// SocketException is reported only while the socket still claims to be connected.
        /// </summary>
        private void OnReveive(IAsyncResult ar)
        {
            try
            {
                m_MsgReader = (MsgReader)ar.AsyncState;
                if (!this.Connected)
                {
                    return;
                }
                int read = m_Socket.EndReceive(ar);
                if (read > 0)
                {
                    m_MsgReader.ProcessMsg(read);
                    m_Socket.BeginReceive(m_MsgReader.buffer, 0, MsgReader.BUFFER_SIZE, SocketFlags.None, OnReveive, m_MsgReader);
                }
                else
                {
                    ChangeToCloseState();
                }
            }
            catch (SocketException e)
            {
                if (this.Connected)
                {
                    Log.Error(LogTag.socket, $"Socket {ip}:{port} 连接断开, {e.ToString()}");
                    ChangeToCloseState();
                }
            }
        }

        /// <summary>
        /// Sends the UTF-8 bytes of GameConfig.serverCode with no length header. It sets
        /// hasSendPassword once the send has started, not when it completes, and it does not check
        /// Connected first.
        /// </summary>
        public void SendPassword()
        {
            try
            {
                byte[] dataByteArray = Encoding.UTF8.GetBytes(Singleton<GameConfig>.Instance.serverCode);
                m_Socket.BeginSend(dataByteArray, 0, dataByteArray.Length, SocketFlags.None, new AsyncCallback(SendCallback), m_Socket);
                hasSendPassword = true;
            }
            catch (SocketException e)
            {
                Log.Error(LogTag.socket, $"Socket {ip}:{port} 连接断开, {e}");
                ChangeToCloseState();
            }
        }

        /// <summary>
        /// Writes the bytes as given, so any frame header must already be in the array, as in
        /// PackageByteArr.packArr. While connected but before SendPassword the data is dropped
        /// without a report; when not connected the state becomes Close.
        /// </summary>
        public void Send(byte[] dataByteArray)
        {
            if (this.Connected)
            {
                if (hasSendPassword)
                {
                    try
                    {
                        m_Socket.BeginSend(dataByteArray, 0, dataByteArray.Length, SocketFlags.None, new AsyncCallback(SendCallback), m_Socket);
                    }
                    catch (SocketException e)
                    {
                        Log.Error(LogTag.socket, $"Socket {ip}:{port} 连接断开, {e.ToString()}");
                        ChangeToCloseState();
                    }
                }
            }
            else
            {
                ChangeToCloseState();
            }
        }

        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                Socket socket = (Socket)ar.AsyncState;
                socket.EndSend(ar);
            }
            catch (SocketException e)
            {
                Log.Error(LogTag.socket, $"Socket {ip}:{port} 连接断开, {e.ToString()}");
                ChangeToCloseState();
            }
        }

        public bool Connected
        {
            get { return m_Socket != null && m_Socket.Connected; }
        }

        public string ip
        {
            get { return m_Ip; }
        }

        public int port
        {
            get { return m_Port; }
        }

        /// <summary>
        /// Acts only on a connected socket. The finally block drops the socket, clears
        /// hasSendPassword and reports None even if shutdown threw; an unconnected socket is left
        /// in place and nothing is reported.
        /// </summary>
        public void Close()
        {
            if (m_Socket != null && m_Socket.Connected)
            {
                try
                {
                    m_Socket.Shutdown(SocketShutdown.Both);
                    m_Socket.Disconnect(true);
                    m_Socket.Close();
                }
                catch (Exception e)
                {
                    Log.Error(LogTag.socket, $"Socket {ip}:{port} 主动断开异常, {e.ToString()}");
                }
                finally
                {
                    m_Socket = null;
                    hasSendPassword = false;
                    this.UpdateCurConnState(ConnectState.None);
                }
            }
        }

        /// <summary>
        /// Reports Close and requires SendPassword again, but does not shut down or release the
        /// socket.
        /// </summary>
        private void ChangeToCloseState()
        {
            hasSendPassword = false;
            this.UpdateCurConnState(ConnectState.Close);
        }

        /// <summary>
        /// Forwards only changes: Connect twice reports once, while Connect then Fail reports
        /// twice.
        /// </summary>
        public void UpdateCurConnState(ConnectState connState)
        {
            if (curConnState != connState)
            {
                curConnState = connState;
                SingletonMonoBehavior<SocketManager>.Instance.AddConnState(curConnState);
            }
        }
    }

    /// <summary>
    /// Outgoing frame: a 2-byte big-endian length, a 2-byte command, then the body. The length
    /// counts command plus body, which is what MsgReader reads back.
    /// </summary>
    public class PackageByteArr
    {
        public const int PACK_LEN   = 2;        //包体长度
        public const int HEAD_LEN   = 2;        //包头长度

        public ushort cmd;
        public byte[] unpackArr;
        public byte[] packArr;

        public ushort pos;

        //package byte array
        public void Pack()
        {
            // A 10-byte body gives a 14-byte array starting with length 12, then the command, then
            // the body. Writes begin at pos, which is 0 on a new instance.
            packArr = new byte[unpackArr.Length + PACK_LEN + HEAD_LEN];
            ushort packLen = (ushort)(unpackArr.Length + PACK_LEN);

            WriteUInt16(packLen);
            WriteUInt16(cmd);
            WriteBytes(unpackArr);
        }

        /// <summary>
        /// The unconditional reverse turns BitConverter's output into big-endian on little-endian
        /// hosts, matching MsgBuffer.ReadUInt16: 12 becomes 0x00, 0x0C.
        /// </summary>
        public void WriteUInt16(ushort value)
        {
            byte[] intByte = BitConverter.GetBytes(value);
            Array.Reverse(intByte);
            Array.Copy(intByte, 0, packArr, pos, PACK_LEN);
            pos += PACK_LEN;
        }

        public void WriteBytes(byte[] byteArr)
        {
            Array.Copy(byteArr, 0, packArr, pos, byteArr.Length);
            pos += (ushort)byteArr.Length;
        }
    }

    /// <summary>
    /// One frame being assembled: bytes go in at wpos and come out at rpos, so OpSize is the count
    /// not yet read.
    /// </summary>
    public class MsgBuffer
    {
        public byte[] readBuffer;
        public int rpos;
        public int wpos;
        public MsgBuffer()
        {
            readBuffer = new byte[MsgReader.BUFFER_SIZE];
        }

        /// <summary>
        /// Reverses the two bytes in place on little-endian hosts, so readBuffer no longer holds
        /// the received order afterwards. For example, 0x00, 0x0C gives 12.
        /// </summary>
        public ushort ReadUInt16()
        {
            if (BitConverter.IsLittleEndian) Array.Reverse(readBuffer, rpos, 2);
            var result = BitConverter.ToUInt16(readBuffer, rpos);
            rpos += 2;
            return result;
        }

        public void Clear()
        {
            rpos = wpos = 0;
        }

        public int OpSize()
        {
            return wpos - rpos;
        }

        public PackageByteArr GetPackage()
        {
            // Initializers run in order, so cmd is read first and moves rpos past it; GetBuffer
            // then copies only the body.
            return new PackageByteArr() { cmd = ReadUInt16(), unpackArr = GetBuffer() };
        }

        public byte[] GetBuffer()
        {
            byte[] buffer = new byte[OpSize()];
            Array.Copy(readBuffer, rpos, buffer, 0, OpSize());
            return buffer;
        }
    }

    /// <summary>
    /// State, needed count and partial frame persist between ProcessMsg calls, so a frame split
    /// across reads is finished by later ones.
    /// </summary>
    public class MsgReader
    {
        /// <summary>
        /// Larger than the biggest 16-bit length, 65535, so any declared body fits in
        /// MsgBuffer.readBuffer.
        /// </summary>
        public static int BUFFER_SIZE = 65536;
        private int m_NeedSize = 2;
        private MsgState m_State;
        private MsgBuffer m_MsgBuffer = new MsgBuffer();
        public byte[] buffer = new byte[BUFFER_SIZE];
        private int m_MsgLen;

        public Action<PackageByteArr> onProccessData;

        public MsgReader()
        {
        }

        /// <summary>
        /// Consumes length bytes from the start of buffer. Example: a read of 00 04 00 01 AA BB
        /// gives length 4 in Head. In Body it then yields command 1 with body AA BB, and the state
        /// returns to Head. A single byte is stored and leaves m_NeedSize at 1 for the next call.
        /// </summary>
        public void ProcessMsg(int length)
        {
            int index = 0;
            while (length > 0 && m_NeedSize > 0)
            {
                if (m_State == MsgState.Head)
                {
                    if (length >= m_NeedSize)
                    {
                        Array.Copy(buffer, index, m_MsgBuffer.readBuffer, m_MsgBuffer.wpos, m_NeedSize);
                        index += m_NeedSize;
                        m_MsgBuffer.wpos += m_NeedSize;
                        length -= m_NeedSize;
                        m_MsgLen = m_MsgBuffer.ReadUInt16();
                        // Discards the header so the body starts at offset 0, where GetPackage
                        // reads the command.
                        m_MsgBuffer.Clear();
                        m_State = MsgState.Body;
                        m_NeedSize = m_MsgLen;
                    }
                    else
                    {
                        Array.Copy(buffer, index, m_MsgBuffer.readBuffer, m_MsgBuffer.wpos, length);
                        m_MsgBuffer.wpos += length;
                        m_NeedSize -= length;
                        break;
                    }
                }
                else if (m_State == MsgState.Body)
                {
                    if (length >= m_NeedSize)
                    {
                        Array.Copy(buffer, index, m_MsgBuffer.readBuffer, m_MsgBuffer.wpos, m_NeedSize);
                        index += m_NeedSize;
                        m_MsgBuffer.wpos += m_NeedSize;
                        length -= m_NeedSize;
                        // The callback runs here, before Clear resets the buffer for the next
                        // frame.
                        onProccessData(m_MsgBuffer.GetPackage());
                        Clear();
                    }
                    else
                    {
                        Array.Copy(buffer, index, m_MsgBuffer.readBuffer, m_MsgBuffer.wpos, length);
                        m_MsgBuffer.wpos += length;
                        m_NeedSize -= length;
                        break;
                    }
                }
            }
        }

        public void Clear()
        {
            m_MsgBuffer.Clear();
            m_State = MsgState.Head;
            m_NeedSize = 2;
        }
    }

    public class PackageIn
    {
        public int cmd;
        public object data;
    }
}
