/*
 * Forwards each request to PlatformSdk.Call as a method name plus string arguments, and turns the
 * reply into a bool or string where the caller needs one. The only state is the pair of confirm
 * callbacks: showConfirm stores them and callback_showConfirm consumes them, so an answer reaches
 * only callbacks that an earlier showConfirm set.
 */
using System.Collections.Generic;
using NativeSdk;

/// <summary>
/// Kinds of role logs reported to the platform SDK.
/// </summary>
public enum SdkLogType
{
    /// <summary>
    /// These numbers are what log sends, as text: LevelUp goes out as "3".
    /// </summary>
    CreateRole = 1,
    EnterGame = 2,
    LevelUp = 3,
    ExitGame = 4,
}

/// <summary>
/// Facade over the native platform SDK. Its answers come back by SendMessage to the callback object
/// ("Driver"); confirm dialogs answer through callback_showConfirm with "1" (ok) or "0" (cancel).
/// </summary>
public class SDKProxy
{
    public delegate void callback();

    public static readonly SDKProxy instance = new SDKProxy();

    /// <summary>
    /// Held from showConfirm until its answer; a second showConfirm before then replaces both, so
    /// the first dialog's callbacks never run.
    /// </summary>
    private callback m_ConfirmOk;
    private callback m_ConfirmCancel;

    public bool isSDKEnabled()
    {
        return PlatformSdk.Enabled;
    }

    public void initSdkLog(string fileName, bool isProduction)
    {
        // bool.ToString gives "True" or "False", capitalised, and that text is what is sent.
        PlatformSdk.Call("initSdkLog", fileName, isProduction.ToString());
    }

    public void setSdkLog(string msg)
    {
        PlatformSdk.Call("setSdkLog", msg);
    }

    public object getVersionName()
    {
        return PlatformSdk.Call("getVersionName");
    }

    public object getVersionCode()
    {
        return PlatformSdk.Call("getVersionCode");
    }

    public void setDefaultCallbackGameObj(string gameObjectName)
    {
        PlatformSdk.Call("setDefaultCallbackGameObj", gameObjectName);
    }

    public void checkAppVersion()
    {
        PlatformSdk.Call("checkAppVersion");
    }

    public void exit()
    {
        PlatformSdk.Call("exit");
    }

    public void login()
    {
        PlatformSdk.Call("login");
    }

    public void showConfirm(string title, string msg, string okText, string cancelText, callback onOk, callback onCancel)
    {
        m_ConfirmOk = onOk;
        m_ConfirmCancel = onCancel;
        PlatformSdk.Call("showConfirm", title, msg, okText, cancelText);
    }

    public void callback_showConfirm(string data)
    {
        // Only the exact text "1" selects ok; "0", null or any other text selects cancel.
        callback cb = data == "1" ? m_ConfirmOk : m_ConfirmCancel;
        // Both are cleared before the call, so a repeated answer runs nothing, and a callback that
        // opens a new showConfirm keeps the pair it just stored.
        m_ConfirmOk = null;
        m_ConfirmCancel = null;
        if (cb != null)
            cb();
    }

    public string getTelephony()
    {
        return PlatformSdk.Call("getTelephony");
    }

    public string getPlatformTag()
    {
        return PlatformSdk.Call("getPlatformTag");
    }

    public string getPlatformId()
    {
        return PlatformSdk.Call("getPlatformId");
    }

    public string getRawFNPTag()
    {
        return PlatformSdk.Call("getRawFNPTag");
    }

    public string getRawFNPid()
    {
        return PlatformSdk.Call("getRawFNPid");
    }

    public string getSyChannel()
    {
        return PlatformSdk.Call("getSyChannel");
    }

    public void log(SdkLogType type, string suid, string roleId, string roleName, string roleLevel, string serverId, string serverName)
    {
        PlatformSdk.Call("log", ((int)type).ToString(), suid, roleId, roleName, roleLevel, serverId, serverName);
    }

    public bool joinQQGroupNative(string key)
    {
        // Only the exact reply "true" yields true; "True" or null yields false.
        return PlatformSdk.Call("joinQQGroupNative", key) == "true";
    }
}
