/*
 * Connects the game to its server over a NetSocket and hands traffic between the socket's thread
 * and Unity's main thread. The socket side queues connection states and received packages through
 * AddConnState and AddPackage under locks. Each frame, Update drains both queues, runs the retry
 * and give-up logic, and routes each package to one of two places: a registered C# callback after
 * protobuf decoding, or Lua as raw bytes. It also sends a heartbeat every 5 seconds while logged
 * in. Outgoing protos are serialised with protobuf-net, packed into a PackageByteArr and passed to
 * NetSocket.Send.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using UnityEngine;
using Assets.Scripts.Utils;
using System.IO;
using Assets.Scripts.Fight.Logic;
using System.Linq;
using System.Reflection;
using Assets.Scripts.Manager;
using XLua;
using Plugins.Utils;

namespace Assets.Scripts.Core.Net
{
    [LuaCallCSharp(GenFlag.No)]
    public class SocketManager : SingletonMonoBehavior<SocketManager>
    {
        /// <summary>
        /// Retry cap checked in UpdateConnState. Connect starts the count at 1 and each retry adds
        /// 1, so a failing address gets 5 attempts in all: the first and 4 retries.
        /// </summary>
        public const int TryConnCount = 5;
        /// <summary>
        /// Minimum seconds of real time between two retries, compared against
        /// Time.realtimeSinceStartup.
        /// </summary>
        public const int TryConnDelta = 1;
        
        private NetSocket m_NetSocket = null;
        /// <summary>
        /// Connection states from AddConnState, which is called off the main thread. It is touched
        /// only under its own lock, and Update handles and clears it each frame.
        /// </summary>
        private readonly List<ConnectState> m_ConnStateList;
        /// <summary>
        /// Received packages from AddPackage. They stay queued until the finally block of Update
        /// removes those listed in m_ProcessPackageList.
        /// </summary>
        private readonly List<PackageByteArr> m_PackageInList;
        /// <summary>
        /// One handler per cmd. AddCmdListener keeps the first one registered until
        /// RemoveCmdListener drops it.
        /// </summary>
        private readonly Dictionary<int, Action<PackageIn>> m_CallBackDict;
        /// <summary>
        /// Packages handled during the current Update. They are collected here and removed from
        /// m_PackageInList afterwards, so the inbound list is not changed while it is being
        /// iterated.
        /// </summary>
        private List<PackageByteArr> m_ProcessPackageList = new List<PackageByteArr>();
        private int m_CurConnCount;     //当前尝试的连接个数
        private float m_LastConnTime;   //上次重新连接的时间

        /// <summary>
        /// Set once TryConnCount attempts have failed. While set, UpdateConnState treats the socket
        /// as closed and tells Lua every 10 seconds. Only Connect clears it.
        /// </summary>
        private bool m_HasConnectFail;//连接失败
        /// <summary>
        /// Time of the last OnSocketClose notice, used to space notices at least 10 seconds apart.
        /// </summary>
        private float m_LastCloseTipTime;

        public int ping;
        public float lastReqHeartTime;      //上次请求心跳包的时间
        //标记是否处于断线重连状态
        public bool isReconnecting;
        /// <summary>
        /// Frame time summed since the last reconnect try. Reconnect and every retry reset it, so
        /// the 3-second timeout in Update counts from the most recent attempt.
        /// </summary>
        private float m_lastReconnectTime;

        /// <summary>
        /// Command ids decoded in C# and sent to m_CallBackDict; every other id goes to Lua. This
        /// must be assigned before the first package is processed, because ProcessPackage looks ids
        /// up in it without a check.
        /// </summary>
        public int[] csProtoIdArr;
        /// <summary>
        /// Command ids kept out of the proto log tag. DebugProto writes them to the log file only.
        /// A null array blocks nothing.
        /// </summary>
        public int[] blockProtoIdArr;

        public SocketManager()
        {
            // The collections and the socket are built here rather than in Awake, so they exist as
            // soon as the component is created.
            m_CallBackDict = new Dictionary<int, Action<PackageIn>>();
            m_PackageInList = new List<PackageByteArr>();
            m_ConnStateList = new List<ConnectState>();
            InitSocket();
        }


        public NetSocket netSocket
        {
            get
            {
                return m_NetSocket;
            }
        }

        #region init
        /// <summary>
        /// Creates the NetSocket only once and empties the inbound package queue.
        /// </summary>
        private void InitSocket()
        {
            if(m_NetSocket == null)
            {
                m_NetSocket = new NetSocket();
            }

            m_PackageInList.Clear();
        }
        #endregion

        #region connect
        /// <summary>
        /// Saves the address in Global so Reconnect can reuse it. Sets isLogining, which decides
        /// which failure event is logged and is cleared on the first Success.
        /// </summary>
        public void ConnectLogin(string ip, int port)
        {
            Global.Instance.isLogining = true;
            Global.Instance.loginIp = ip;
            Global.Instance.loginPort = port;
            Connect(ip, port);
        }

        public void Connect(string ip, int port)
        {
            lock (m_ConnStateList)
            {
                // Stale states from an earlier connection are dropped, so they can't trigger a
                // second password send or success callback.
                m_ConnStateList.Clear();
            }
            m_LastConnTime = Time.realtimeSinceStartup;
            // This is attempt number 1; UpdateConnState counts up from here toward TryConnCount.
            m_CurConnCount = 1;
            m_HasConnectFail = false;
            m_NetSocket.Connect(ip, port);
        }

        /// <summary>
        /// 重连网关
        /// </summary>
        public void Reconnect()
        {
            // A reconnect already in progress is not restarted; Update clears the flag about 3
            // seconds after the last try so another attempt becomes possible.
            if (true != isReconnecting)
            {
                isReconnecting = true;
                m_lastReconnectTime = 0;
                Global.Instance.OnSocketReconnBegin();
                SingletonMonoBehavior<LuaManager>.Instance.OnSocketReconnBegin();

                // Reconnects to the address saved by the last ConnectLogin.
                Connect(Global.Instance.loginIp, Global.Instance.loginPort);
            }
        }

        private void OnReconnectSucc()
        {
        }

        /// <summary>
        /// Called from UpdateConnState when retries run out while isReconnecting is still set.
        /// </summary>
        private void OnReconnectFail()
        {
            SingletonMonoBehavior<LuaManager>.Instance.OnSocketReconnFail();
        }
        #endregion

        #region proto
        /// <summary>
        /// A second listener for a cmd that already has one is silently ignored.
        /// </summary>
        public void AddCmdListener(int cmd, Action<PackageIn> callback)
        {
            if(m_CallBackDict.ContainsKey(cmd) == false)
            {
                m_CallBackDict.Add(cmd, callback);
            }
        }

        public void RemoveCmdListener(int cmd)
        {
            if(m_CallBackDict.ContainsKey(cmd) == true)
            {
                m_CallBackDict.Remove(cmd);
            }
        }

        /// <summary>
        /// Called once per queued package from Update. The package is recorded first, so it is
        /// dequeued even if its handler throws. If a C# callback throws, the exception reaches the
        /// catch in Update and the rest of that frame's packages wait for the next frame. A cmd
        /// with no listener, or one that fails to decode, is dropped silently. Lua errors are
        /// caught and logged here, so the loop goes on.
        /// </summary>
        public void ProcessPackage(PackageByteArr pkgArr)
        {
            if(pkgArr != null)
            {
                m_ProcessPackageList.Add(pkgArr);

                bool isCsProto = csProtoIdArr.Contains(pkgArr.cmd);
                if (isCsProto)
                {
                    PackageIn pkg = ConvertToPackageIn(pkgArr);
                    if (pkg != null)
                    {
                        if (m_CallBackDict.ContainsKey(pkg.cmd))
                        {
                            m_CallBackDict[pkg.cmd](pkg);
                        }
                    }
                }
                else
                {
                    try
                    {
                        SingletonMonoBehavior<LuaManager>.Instance.OnSocketData(pkgArr.cmd, pkgArr.unpackArr);
                    }
                    catch (Exception e)
                    {
                        Log.Error(LogTag.proto, "lua : sc_{0} 错误 : {1}", pkgArr.cmd, e.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Safe to call from any thread; Update processes the state on the next frame.
        /// </summary>
        public void AddConnState(ConnectState connState)
        {
            lock(m_ConnStateList)
            {
                m_ConnStateList.Add(connState);
            }
        }

        /// <summary>
        /// Safe to call from any thread; Update processes the package on the next frame.
        /// </summary>
        public void AddPackage(PackageByteArr pkg)
        {
            lock(m_PackageInList)
            {
                m_PackageInList.Add(pkg);
            }
        }

        /// <summary>
        /// Builds the proto type name from the id, so cmd 1001 becomes "Protocol.sc_1001", and
        /// looks it up in the calling assembly. An unknown type yields null. A decode exception or
        /// a null result also yields null.
        /// </summary>
        public PackageIn ConvertToPackageIn(PackageByteArr packArr)
        {
            var cmdCode = packArr.cmd;
            var msg = packArr.unpackArr;
            PackageIn pack = null;
            using (MemoryStream stream = new MemoryStream(msg))
            {
                string fqn = "Protocol.sc_" + cmdCode;
                Type t = Assembly.GetCallingAssembly().GetType(fqn);
                if (t != null)
                {
                    object obj;
                    try
                    {
                        // Serializer.Deserialize<T> is reached through reflection because T is
                        // known only at run time from the cmd id.
                        MethodInfo method = typeof(Serializer).GetMethod("Deserialize", new Type[] { typeof(Stream) });
                        MethodInfo generic = method.MakeGenericMethod(t);
                        obj = generic.Invoke(null, new object[] { stream });
                        //反序列化后debug;
                        DebugProto(cmdCode, false , obj);

                    }
                    catch (Exception e)
                    {
                        Log.Error(LogTag.proto, "c# proto deserialize error: " + e);
                        stream.Close();
                        return null;
                    }
                    if (obj == null)
                    {
                        stream.Close();
                        return null;
                    }
                    pack = new PackageIn();
                    pack.cmd = cmdCode;
                    pack.data = obj;
                }
                stream.Close();
            }
            return pack;
        }
        #endregion

        /// <summary>
        /// Each frame runs in this order: reconnect timeout, queued states, retry logic, queued
        /// packages, heartbeat. One try block covers everything after the timeout, so an exception
        /// skips the remaining steps for that frame only.
        /// </summary>
        private void Update()
        {
            // The reconnect flag times out 3 seconds of frame time after the last try whatever the
            // outcome, so Reconnect can be called again.
            if (isReconnecting)
            {
                m_lastReconnectTime += UnityEngine.Time.deltaTime;
                if (m_lastReconnectTime > 3)
                {
                    m_lastReconnectTime = 0;
                    isReconnecting = false;
                }
            }

            try
            {
                lock (m_ConnStateList)
                {
                    for (int i = 0; i < m_ConnStateList.Count; i++)
                    {
                        ProcessConnState(m_ConnStateList[i]);
                    }
                    m_ConnStateList.Clear();
                }

                UpdateConnState();

                // Read under its lock, as the network thread adds to it.
                lock (m_PackageInList)
                for (int i = 0; i < m_PackageInList.Count; i++)
                {
                    ProcessPackage(m_PackageInList[i]);
                }

                // While logged in, a heartbeat is requested when more than 5 seconds of real time
                // have passed since the last one.
                if (Global.Instance.isLogin == true)
                {
                    if (Time.realtimeSinceStartup - lastReqHeartTime > 5.0f)
                    {
                        lastReqHeartTime = Time.realtimeSinceStartup;
                        Singleton<LogicManager>.Instance.ReqHeartBeat();
                    }
                }
            }
            catch(Exception e)
            {
                Log.Error(LogTag.socket, "更新socket状态报错: {0} \r\n {1}", e.Message, e.StackTrace);
            }
            finally
            {
                // Runs even after an exception, so handled packages are never processed twice.
                // The state list is cleared under its lock above only, so a state the network
                // thread adds meanwhile is not lost.
                lock (m_PackageInList)
                for (int i = 0; i < m_ProcessPackageList.Count; ++i)
                {
                    m_PackageInList.Remove(m_ProcessPackageList[i]);
                }
                m_ProcessPackageList.Clear();
            }
        }

        /// <summary>
        /// Three cases. A closed or given-up socket makes Lua hear OnSocketClose at most every 10
        /// seconds. A Fail with attempts left is retried once TryConnDelta has passed. A Fail on
        /// the last attempt gives up. Worked example: Connect at t=0 with count 1 fails; retries
        /// after t&gt;1, t&gt;2, t&gt;3 and t&gt;4 raise the count to 5; the next Fail hits 5 &gt;=
        /// 5 and gives up.
        /// </summary>
        private void UpdateConnState()
        {
            if (netSocket != null)
            {
                //这里处理open后的问题，close后如果不创建，可能无法投递数据
                if (m_HasConnectFail == true || netSocket.curConnState == ConnectState.Close)
                {
                    if (Time.realtimeSinceStartup - m_LastCloseTipTime > 10f)
                    {
                        m_LastCloseTipTime = Time.realtimeSinceStartup;
                        SingletonMonoBehavior<LuaManager>.Instance.OnSocketClose();
                    }
                }
                else if (netSocket.curConnState == ConnectState.Fail)
                {
                    if (m_CurConnCount >= SocketManager.TryConnCount)
                    {
                        m_HasConnectFail = true;
                        // Lua already gets OnSocketConnFail below, so restarting the close timer
                        // here holds back the first OnSocketClose for another 10 seconds.
                        m_LastCloseTipTime = Time.realtimeSinceStartup;

                        if(isReconnecting == true)
                        {
                            isReconnecting = false;
                            OnReconnectFail();
                        }

                        // The APM event tells a failed login-server connection apart from a failed
                        // gateway connection, using the isLogining flag set by ConnectLogin.
                        if(Global.Instance.isLogining == true)
                        {
                            Global.Instance.isLogining = false;
                            ApmSimpleLogger.Error(ApmEventId.ApmConnLoginFail, string.Format("连接登录服失败，ip：{0} port：{1}", this.m_NetSocket.ip, this.m_NetSocket.port));
                        }
                        else
                        {
                            ApmSimpleLogger.Error(ApmEventId.ApmConnGatewayFail, string.Format("连接网关服失败，ip：{0} port：{1}", this.m_NetSocket.ip, this.m_NetSocket.port));
                        }
                        SingletonMonoBehavior<LuaManager>.Instance.OnSocketConnFail();
                    }
                    else if(Time.realtimeSinceStartup > m_LastConnTime + TryConnDelta)
                    {
                        m_LastConnTime = Time.realtimeSinceStartup;
                        m_CurConnCount++;
                        // Restarting the reconnect timer keeps isReconnecting from lapsing between
                        // retries.
                        m_lastReconnectTime = 0;
                        m_NetSocket.ReConnect();
                    }
                }
            }
        }

        /// <summary>
        /// On Success, the password goes out before Lua is told, and the reconnect and login flags
        /// are cleared before OnSocketConnSucc. A Connect state only logs the attempt number.
        /// </summary>
        private void ProcessConnState(ConnectState connState)
        {
            if (connState == ConnectState.Success)
            {
                netSocket.SendPassword();
                Log.Info(LogTag.socket, string.Format("Socket {0}:{1} 连接成功", this.m_NetSocket.ip, this.m_NetSocket.port));

                if(isReconnecting == true)
                {
                    isReconnecting = false;
                    OnReconnectSucc();
                }

                if(Global.Instance.isLogining == true)
                {
                    Global.Instance.isLogining = false;
                }

                SingletonMonoBehavior<LuaManager>.Instance.OnSocketConnSucc();
            }
            else if(connState == ConnectState.Connect)
            {
                Log.Warn(LogTag.socket, string.Format("Socket {1}:{2}第{0}次连接" , m_CurConnCount , netSocket.ip, netSocket.port));
            }
        }

        /// <summary>
        /// 发送包
        /// </summary>
        /// <param name="cmdCode">协议id</param>
        /// <param name="protoData">
        /// 已序列化，未压缩的数据
        /// </param>
        public void SendByteArr(ushort cmdCode, byte[] protoData)
        {
            PackageByteArr pkgArr = new PackageByteArr();
            pkgArr.cmd = cmdCode;
            pkgArr.unpackArr = protoData;
            pkgArr.Pack();
            m_NetSocket.Send(pkgArr.packArr);
        }

        /// <summary>
        /// 发送包
        /// </summary>
        /// <param name="cmdCode">协议id</param>
        /// <param name="proto">
        /// 未序列化，未压缩的proto
        /// </param>
        public void Send(ushort cmdCode, System.Object proto)
        {
            byte[] pkgArr_data;
            /// 将对象Proto序列化为二进制流装在data中
            if (m_NetSocket != null)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    if (netSocket.Connected)
                    {
                        DebugProto(cmdCode, true, proto);
                    }
                    Serializer.Serialize(stream, proto);
                    pkgArr_data = stream.ToArray();
                    SendByteArr(cmdCode, pkgArr_data);
                    stream.Close();
                }
            }
        }

        public void Close()
        {
            if(netSocket != null)
            {
                netSocket.Close();
            }
        }

        /// <summary>
        /// Blocked ids never go to the proto log tag. Any other id depends on whether that tag is
        /// enabled in Log.
        /// </summary>
        public bool IsDebugProto(ushort cmd)
        {
            if (blockProtoIdArr != null)
            {
                if (blockProtoIdArr.Contains(cmd))
                {
                    return false;
                }
            }
            return Log.IsHandleLogTag(LogTag.proto);
        }

        /// <summary>
        /// Sent protos are labelled cs_ and received ones sc_. When IsDebugProto is false the same
        /// text still reaches the log file through DebugWriteOnlyLog.
        /// </summary>
        private void DebugProto(ushort cmd, bool isSend, object proto)
        {
            if (IsDebugProto(cmd))
            {
                if(isSend)
                {
                    Log.Info(LogTag.proto, "<color=#ffff00>cs send</color> cmd: cs_{0} " + "  proto: \n{1}", cmd, Util.DescribeProto(proto));
                }
                else
                {
                    Log.Info(LogTag.proto, "<color=#ffff00>cs recv</color> cmd: sc_{0} " + "  proto: \n{1}", cmd, Util.DescribeProto(proto));
                }
            }
            else
            {
                //这里输出的日志在客户端日志系统中不显示，但会输出到日志文件中
                if (isSend)
                {
                    Log.DebugWriteOnlyLog("<color=#ffff00>cs send</color> cmd: cs_{0} " + "  proto: \n{1}", false, cmd, Util.DescribeProto(proto));
                }
                else
                {
                    Log.DebugWriteOnlyLog("<color=#ffff00>cs recv</color> cmd: sc_{0} " + "  proto: \n{1}", false, cmd, Util.DescribeProto(proto));
                }
            }
        }
    }
}
