/*
 * Holds the session state shared across the client through one lazily created instance. Static
 * fields carry the SDK platform, account and selected server. Instance fields carry role, login,
 * gateway and device data. Init picks the input mode and builds the device info. The reconnect
 * hooks reset the login flag and gateway time so a new login can begin.
 */
namespace Assets.Scripts
{
    using Assets.Scripts.Core.UI;
    using Assets.Scripts.Manager;
    using Assets.Scripts.SDK;
    using Assets.Scripts.Utils;
    using global::Plugins.Utils;
    using XLua;

    [LuaCallCSharp(GenFlag.No)]
    public class Global
    {
        private static Global m_Instance;
        public static int sdkPlatformId;
        public static string sdkPlatform;
        public static string account;
        public static string uname;
        public static string ext;
        public static string rawFNPTag;
        public static string rawFNPid;
        public static string sdkChannel;
        public static int serverId;
        public static string serverName;
        public static string serverIp;
        public static int serverPort;
        public bool isLogin;
        public int roleId;
        public string roleName;
        public string acctId;
        public string acctName;
        public int loginTime;
        public int createTime;
        public int mainHeroId;
        public bool isLogining;
        public string loginIp;
        public int loginPort;
        public int gatewayTime;
        public string gatewayToken;
        public string gatewayIp;
        public int gatewayPort;
        public DeviceInfo deviceInfo;
        public int heroLocation;
        public bool isKeyBoard;

        /// <summary>
        /// Also writes the id into the APM logger, so records logged after this call carry the
        /// current server.
        /// </summary>
        public static void UpdateServerId(int value)
        {
            serverId = value;
            ApmSimpleLogger.instance.server_id = value;
        }

        public void HideLoadingView()
        {
            SingletonMonoBehavior<Driver>.Instance.HideLoadingView();
        }

        public void Init()
        {
            // With the SDK enabled, sdkPlatform is left as it already was. Without it, input
            // switches to keyboard and sdkPlatform gets a fixed value.
            if (SDKProxy.instance.isSDKEnabled())
            {
                this.isKeyBoard = false;
            }
            else
            {
                this.isKeyBoard = true;
                sdkPlatform = "4399";
            }
            // DeviceInfo is rebuilt on every Init call, replacing any earlier instance.
            this.deviceInfo = new DeviceInfo();
            this.deviceInfo.Init();
        }

        public void OnSocketReconnBegin()
        {
            // Marks the session logged out and clears gatewayTime as soon as a reconnect starts.
            // GameMain.InitLogin clears gatewayTime the same way before logging in.
            this.isLogin = false;
            this.gatewayTime = 0;
        }

        public void OnSocketReconnSucc()
        {
        }

        public static Global Instance
        {
            get
            {
                // Created on first access. No other code here assigns m_Instance, so every later
                // access returns that same object.
                if (m_Instance == null)
                {
                    m_Instance = new Global();
                }
                return m_Instance;
            }
        }

    }
}
