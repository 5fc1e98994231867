// The wrap classes the generated registry names but the tree lacks: each binds its type through the
// xLua stand-in's reflection binding (Utils.ReflectionWrap) instead of generated code.
using System;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds the single body that every wrap class in this file delegates to, so the binding step
    /// is written once and each wrap only supplies its Type.
    /// </summary>
    static class ReflectionWraps
    {
        /// <summary>
        /// Gets its result in two steps: it finds the translator for L through
        /// ObjectTranslatorPool.Instance.Find, then passes that translator, L and the given type to
        /// Utils.ReflectionWrap, which does the binding. Every __Register below reaches this method
        /// with nothing but a different typeof argument.
        /// </summary>
        internal static void Register(RealStatePtr L, Type type)
        {
            // Find has to run first because ReflectionWrap takes the translator as its first
            // argument; nothing here checks what Find returns before it is passed on.
            Utils.ReflectionWrap(ObjectTranslatorPool.Instance.Find(L), L, type);
        }
    }

    /// <summary>
    /// Each class name is the bound type's full name with the dots removed plus Wrap, e.g.
    /// Assets.Scripts.Core.Net.SocketManager gives AssetsScriptsCoreNetSocketManagerWrap; renaming
    /// a class or changing the public static signature of __Register breaks any caller that names
    /// it.
    /// </summary>
    public class AssetsScriptsCoreNetSocketManagerWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(Assets.Scripts.Core.Net.SocketManager)); } }
    public class AssetsScriptsCoreResSpriteManagerWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(Assets.Scripts.Core.Res.SpriteManager)); } }
    public class AssetsScriptsCoreUIEventTriggerListenerWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(Assets.Scripts.Core.UI.EventTriggerListener)); } }
    public class AssetsScriptsCoreUIGrayManagerWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(Assets.Scripts.Core.UI.GrayManager)); } }
    /// <summary>
    /// The game's own types, from here through the Assets.Scripts.Utils entries, are bound exactly
    /// like the library types further down; nothing in the wrap treats them differently.
    /// </summary>
    public class AssetsScriptsFightBallBallControllerWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(Assets.Scripts.Fight.Ball.BallController)); } }
    public class AssetsScriptsFightLogicLogicMatchWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(Assets.Scripts.Fight.Logic.LogicMatch)); } }
    public class AssetsScriptsFightLogicLogicPlayerWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(Assets.Scripts.Fight.Logic.LogicPlayer)); } }
    public class AssetsScriptsFightMatchActionMatchActionWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(Assets.Scripts.Fight.Match.Action.MatchAction)); } }
    public class AssetsScriptsFightUIFightCommandFightCommandChangeControllerWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(Assets.Scripts.Fight.UI.FightCommand.FightCommandChangeController)); } }
    public class AssetsScriptsGlobalWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(Assets.Scripts.Global)); } }
    public class AssetsScriptsManagerAudioManagerWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(Assets.Scripts.Manager.AudioManager)); } }
    public class AssetsScriptsManagerGameConfigWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(Assets.Scripts.Manager.GameConfig)); } }
    public class AssetsScriptsManagerLocalDataManagerWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(Assets.Scripts.Manager.LocalDataManager)); } }
    public class AssetsScriptsManagerLocalDataNameWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(Assets.Scripts.Manager.LocalDataName)); } }
    public class AssetsScriptsManagerLuaManagerWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(Assets.Scripts.Manager.LuaManager)); } }
    public class AssetsScriptsSDKDeviceInfoWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(Assets.Scripts.SDK.DeviceInfo)); } }
    public class AssetsScriptsSDKFNPlatformTagWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(Assets.Scripts.SDK.FNPlatformTag)); } }
    public class AssetsScriptsUICanvasDepthWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(Assets.Scripts.UI.CanvasDepth)); } }
    public class AssetsScriptsUtilsLogWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(Assets.Scripts.Utils.Log)); } }
    public class AssetsScriptsUtilsLogTagWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(Assets.Scripts.Utils.LogTag)); } }
    /// <summary>
    /// DG.Tweening.Tweener comes from the tweening library, so this line only compiles while the
    /// project references that library.
    /// </summary>
    public class DGTweeningTweenerWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(DG.Tweening.Tweener)); } }
    /// <summary>
    /// UnityEngine.Time is a static class; typeof accepts it, so a type with no instances is passed
    /// to Register like any other.
    /// </summary>
    public class UnityEngineTimeWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(UnityEngine.Time)); } }
    /// <summary>
    /// System.Object and UnityEngine.Object get separate class names because the namespace is part
    /// of each name, which keeps the two from clashing.
    /// </summary>
    public class SystemObjectWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(System.Object)); } }
    public class UnityEngineObjectWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(UnityEngine.Object)); } }
    public class UnityEngineMonoBehaviourWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(UnityEngine.MonoBehaviour)); } }
    public class UnityEngineComponentWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(UnityEngine.Component)); } }
    public class UnityEngineTransformWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(UnityEngine.Transform)); } }
    public class UnityEngineGameObjectWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(UnityEngine.GameObject)); } }
    /// <summary>
    /// KeyCode is an enum and Vector2, Vector3 and Vector4 are structs; they all go through the
    /// same Type-based call, with no separate path for value types.
    /// </summary>
    public class UnityEngineKeyCodeWrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(UnityEngine.KeyCode)); } }
    public class UnityEngineVector2Wrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(UnityEngine.Vector2)); } }
    public class UnityEngineVector3Wrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(UnityEngine.Vector3)); } }
    public class UnityEngineVector4Wrap { public static void __Register(RealStatePtr L) { ReflectionWraps.Register(L, typeof(UnityEngine.Vector4)); } }
}
