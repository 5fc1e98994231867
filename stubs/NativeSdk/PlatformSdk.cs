// Stand-in for the native Android platform SDK plug-in (the device side of SDKProxy). It is off
// unless the host turns it on; it answers like the device does, by SendMessage to the callback
// object: its own answers (the version check) arrive on the next frame, the user's answers (confirm
// dialog, login screen) when the host gives them. Dialogs and the login screen are shown on the console.
using System;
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
        /// <summary>True while the SDK's login screen is up.</summary>
        public static bool LoginShown;
        /// <summary>What the installer version checks report, in turn (CheckAppVersionResult numbers); the last repeats.</summary>
        public static readonly Queue<string> VersionResults = new Queue<string>();
        public static readonly List<string> Calls = new List<string>();

        private static readonly Queue<KeyValuePair<string, string>> s_Outbox = new Queue<KeyValuePair<string, string>>();
        private static string s_LastVersionResult = "0";
        private static bool s_LoggedIn;

        static PlatformSdk()
        {
            EngineLoop.Updated += Deliver;
        }

        public static string Call(string method, params string[] args)
        {
            Calls.Add(method);
            switch (method)
            {
                case "setDefaultCallbackGameObj":
                    CallbackObject = args[0];
                    return null;
                case "checkAppVersion":
                    if (VersionResults.Count > 0)
                        s_LastVersionResult = VersionResults.Dequeue();
                    Debug.Log("[SDK] version check: " + s_LastVersionResult);
                    Post("callback_checkAppVersion", s_LastVersionResult);
                    return null;
                case "login":
                    LoginShown = true;
                    Debug.Log("[SDK] login screen");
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

        /// <summary>The user logs in on the SDK's login screen; the session token goes in ext.</summary>
        public static bool Login(string account)
        {
            if (!LoginShown)
                return false;
            LoginShown = false;
            s_LoggedIn = true;
            Answer("callback_login", account + "|@#@|" + account + "|@#@|" + Guid.NewGuid().ToString("N"));
            return true;
        }

        /// <summary>The login on the SDK's screen fails (wrong password, cancelled...); the screen stays up.</summary>
        public static bool LoginFailed(string reason)
        {
            if (!LoginShown)
                return false;
            Answer("callback_loginFailed", reason);
            return true;
        }

        /// <summary>The user logs out from the SDK's own menu.</summary>
        public static bool Logout()
        {
            if (!s_LoggedIn)
                return false;
            s_LoggedIn = false;
            Answer("callback_loginOut", string.Empty);
            return true;
        }

        public static void Answer(string callbackMethod, string data)
        {
            GameObject go = GameObject.Find(CallbackObject);
            if (go != null)
                go.SendMessage(callbackMethod, data);
        }

        // An answer from the device side reaches the game on a later frame, as UnitySendMessage does.
        private static void Post(string callbackMethod, string data)
        {
            s_Outbox.Enqueue(new KeyValuePair<string, string>(callbackMethod, data));
        }

        private static void Deliver()
        {
            for (int n = s_Outbox.Count; n > 0; n--)
            {
                KeyValuePair<string, string> m = s_Outbox.Dequeue();
                Answer(m.Key, m.Value);
            }
        }
    }
}
