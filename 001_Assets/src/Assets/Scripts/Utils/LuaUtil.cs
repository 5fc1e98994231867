/*
 * Registers type lists for xLua code generation and adds a few static entry points for Lua that
 * forward to the SDK proxy and to GameMain. One list names the types Lua may call into. The other
 * names the delegate types that C# may hold Lua functions as.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Fight.Player;

namespace Assets.Scripts.Utils
{
    public static class LuaUtil
    {
        /// <summary>
        /// The attribute sits on the list rather than on each type, which lets engine and
        /// tween-library types be registered for Lua access without changing those types.
        /// </summary>
        [XLua.LuaCallCSharp(XLua.GenFlag.No)]
        public static List<Type> mymodule_lua_call_cs_list = new List<Type>()
        {
            typeof(DG.Tweening.Tweener),
            typeof(DG.Tweening.ShortcutExtensions),
            typeof(DG.Tweening.TweenSettingsExtensions),
            typeof(UnityEngine.Vector2),
            typeof(UnityEngine.Vector3),
            typeof(UnityEngine.Vector4),
            typeof(UnityEngine.Time),

            typeof(object),
            typeof(UnityEngine.Object),
            typeof(UnityEngine.MonoBehaviour),
            typeof(UnityEngine.Component),
            typeof(UnityEngine.Transform),
            typeof(UnityEngine.GameObject),
            typeof(UnityEngine.KeyCode),
        };
        
        /// <summary>
        /// Each delegate type listed here gets a generated adapter, so a Lua function can be passed
        /// wherever C# expects that delegate type.
        /// </summary>
        [XLua.CSharpCallLua]
        public static List<Type> CSharpCallLua = new List<Type>()
        {
            typeof(Action),
            typeof(Action<Boolean>),
            typeof(Action<String>),
            typeof(Action<UInt16, Byte[]>),
            typeof(Action<String, UnityEngine.GameObject>),
            typeof(Action<Int32, Boolean>),
            typeof(Action<UiPlayerController>),
            typeof(UnityEngine.Events.UnityAction),
            typeof(DG.Tweening.TweenCallback),
            typeof(vp_Timer.Callback),
            typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>),
            typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>)
        };

        /// <summary>
        /// The int from Lua is cast straight to SdkLogType with no range check, so Lua must send
        /// the enum's numeric values.
        /// </summary>
        public static void LogSdk(int type, string suid, string roleId, string roleName, string roleLevel, string serverId, string serverName)
        {
            SDKProxy.instance.log((SdkLogType) type, suid, roleId, roleName, roleLevel, serverId, serverName);
        }
        
        public static void InitLogin()
        {
            GameMain.Instance.InitLogin();
        }

        public static bool IsSdkEnable()
        {
            return SDKProxy.instance.isSDKEnabled();
        }

    }
}
