// Stand-in for the native Android platform SDK plug-in (the device side of SDKProxy). It is off
// unless the host turns it on; it answers like the device does, by SendMessage to the callback
// object. Dialogs are shown on the console and answered by the host (AnswerConfirm).
using System.Collections.Generic;
using UnityEngine;

namespace NativeSdk
{
    public static class PlatformSdk
    {
        public static bool Enabled;
        public static string CallbackObject = "Driver";
        /// <summary>The confirm dialog on screen ("title|msg|ok|cancel"), null when none.</summary>
        public static string PendingConfirm;
        public static readonly List<string> Calls = new List<string>();

        public static string Call(string method, params string[] args)
        {
            Calls.Add(method);
            switch (method)
            {
                case "setDefaultCallbackGameObj":
                    CallbackObject = args[0];
                    return null;
                case "showConfirm":
                    PendingConfirm = string.Join("|", args);
                    Debug.Log("[SDK] confirm: " + PendingConfirm);
                    return null;
                case "exit":
                    Debug.Log("[SDK] exit");
                    Application.Quit();
                    return null;
                case "getVersionName":
                    return Application.version;
                case "getVersionCode":
                    return "1";
                case "getPlatformId":
                    return "1";
                case "getPlatformTag":
                    return "demo";
                case "joinQQGroupNative":
                    return "false";
                case "setSdkLog":
                case "log":
                    Debug.Log("[SDK] " + method + " " + string.Join(",", args));
                    return null;
                default:
                    return string.Empty;
            }
        }

        /// <summary>The user answers the confirm dialog.</summary>
        public static bool AnswerConfirm(bool ok)
        {
            if (PendingConfirm == null)
                return false;
            PendingConfirm = null;
            Answer("callback_showConfirm", ok ? "1" : "0");
            return true;
        }

        public static void Answer(string callbackMethod, string data)
        {
            GameObject go = GameObject.Find(CallbackObject);
            if (go != null)
                go.SendMessage(callbackMethod, data);
        }
    }
}
