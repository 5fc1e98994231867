/*
 * Collects device fields in one object exposed to Lua. Init fills the identifier, model, OS string
 * and screen size from Unity's SystemInfo and Screen. SetMnInfo then fills the mobile operator and
 * network type, but only when those fields are still empty.
 */
using UnityEngine;
using XLua;

namespace Assets.Scripts.SDK
{
    [LuaCallCSharp(GenFlag.No)]
    public class DeviceInfo
    {
        public string device;
        public string did;
        public string os;
        public string os_version;
        public string device_name;
        public string screen;
        public string mno;
        public string nm;
        
        public DeviceInfo() { }

        public void Init()
        {
            // Set to the literal android whatever platform runs; os and os_version both receive
            // the same SystemInfo.operatingSystem string.
            device = "android";
            did = SystemInfo.deviceUniqueIdentifier;
            device_name = SystemInfo.deviceModel;
            os = SystemInfo.operatingSystem;
            os_version = SystemInfo.operatingSystem;
            // Pixel size written as width*height, e.g. 1920*1080.
            screen = string.Format("{0}*{1}", Screen.width, Screen.height);
            SetMnInfo();
        }

        private void SetMnInfo()
        {
            // Values that are already set are kept, so a second Init does not query SDKProxy or
            // the reachability state again.
            if(mno == null || mno.Length <= 0)
            {
                mno = SDKProxy.instance.getTelephony();
            }

            if (nm == null || nm.Length <= 0)
            {
                // Maps Unity's reachability to NONE, WIFI or MOBILE; a local area network
                // connection is reported as WIFI.
                if (Application.internetReachability == NetworkReachability.NotReachable)    //当然是判断有没有网络了。
                {
                    nm = "NONE";
                }
                else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
                {
                    nm = "WIFI";
                }
                else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
                {
                    nm = "MOBILE";
                }
                else
                {
                    nm = "NONE";
                }
            }

        }
        
    }
}
