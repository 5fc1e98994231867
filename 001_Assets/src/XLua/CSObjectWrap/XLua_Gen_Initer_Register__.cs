/*
 * Registers with xLua a table that maps C# types the Lua scripts use to the `__Register` methods
 * of their wrapper classes. A static constructor adds one initializer through `LuaEnv.AddIniter`.
 * When that initializer runs against a Lua environment's translator, it gives each type a delayed
 * wrap loader instead of registering it straight away. A type's wrapper is then built only when
 * Lua first reaches that type, so listing many types adds little start-up cost. The types cover
 * project gameplay, UI, networking, resource and utility classes, DOTween types and core
 * UnityEngine types.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// The class has no members besides its static constructor, so its whole effect depends on that
    /// constructor running before any Lua environment that needs these bindings is set up.
    /// </summary>
    public class XLua_Gen_Initer_Register__
    {
		/// <summary>
		/// The static constructor runs at most once per application domain, so the initializer is
		/// added once, not once per environment.
		/// </summary>
		static XLua_Gen_Initer_Register__()
		{
		    // The lambda takes the environment and its object translator but uses only the
		    // translator. Each call pairs a `typeof` key with the wrapper whose `__Register`
		    // builds that type's Lua metatable, so the key must name the same type the wrapper
		    // binds.
		    XLua.LuaEnv.AddIniter((luaenv, translator) => {
        // Enum types such as this one are listed the same way as classes, which lets Lua read
        // their named values through their own wrapper.
        translator.DelayWrapLoader(typeof(Assets.Scripts.Const.PvpMatchType), AssetsScriptsConstPvpMatchTypeWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Core.Net.SocketManager), AssetsScriptsCoreNetSocketManagerWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Core.Res.ResManager), AssetsScriptsCoreResResManagerWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Core.Res.SpriteManager), AssetsScriptsCoreResSpriteManagerWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Core.UI.EventTriggerListener), AssetsScriptsCoreUIEventTriggerListenerWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Core.UI.GrayManager), AssetsScriptsCoreUIGrayManagerWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Fight.Ball.Action.BallActionType), AssetsScriptsFightBallActionBallActionTypeWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Fight.Ball.BallController), AssetsScriptsFightBallBallControllerWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Fight.Logic.LogicManager), AssetsScriptsFightLogicLogicManagerWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Fight.Logic.LogicMatch), AssetsScriptsFightLogicLogicMatchWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Fight.Logic.LogicPlayer), AssetsScriptsFightLogicLogicPlayerWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Fight.Logic.CareerType), AssetsScriptsFightLogicCareerTypeWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Fight.Match.Action.MatchAction), AssetsScriptsFightMatchActionMatchActionWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Fight.Match.Action.MatchActType), AssetsScriptsFightMatchActionMatchActTypeWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Fight.Match.Action.MatchGamePhase), AssetsScriptsFightMatchActionMatchGamePhaseWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Fight.Match.MapType), AssetsScriptsFightMatchMapTypeWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Fight.Match.MatchManager), AssetsScriptsFightMatchMatchManagerWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Fight.Player.PlayerController), AssetsScriptsFightPlayerPlayerControllerWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Fight.UI.FightCommand.FightCommandType), AssetsScriptsFightUIFightCommandFightCommandTypeWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Fight.UI.FightCommand.FightCommandChangeController), AssetsScriptsFightUIFightCommandFightCommandChangeControllerWrap.__Register);
        // `Global` sits directly in the `Assets.Scripts` namespace rather than a sub-namespace,
        // and its wrapper name follows the same full-name-without-dots pattern as the others.
        translator.DelayWrapLoader(typeof(Assets.Scripts.Global), AssetsScriptsGlobalWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Manager.AudioManager), AssetsScriptsManagerAudioManagerWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Manager.GameConfig), AssetsScriptsManagerGameConfigWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Manager.LocalDataManager), AssetsScriptsManagerLocalDataManagerWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Manager.LocalDataName), AssetsScriptsManagerLocalDataNameWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Manager.LuaManager), AssetsScriptsManagerLuaManagerWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.SDK.DeviceInfo), AssetsScriptsSDKDeviceInfoWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.SDK.FNPlatformTag), AssetsScriptsSDKFNPlatformTagWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.UI.CanvasDepth), AssetsScriptsUICanvasDepthWrap.__Register);
        // `LinkButton` and `vp_Timer` are in the global namespace, so their wrapper names are just
        // the type name followed by `Wrap`.
        translator.DelayWrapLoader(typeof(LinkButton), LinkButtonWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Utils.Log), AssetsScriptsUtilsLogWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Utils.LogTag), AssetsScriptsUtilsLogTagWrap.__Register);
        // `ShortcutExtensions` and `TweenSettingsExtensions` are static classes of extension
        // methods, so their wrappers expose those methods to Lua as static functions of each
        // class.
        translator.DelayWrapLoader(typeof(DG.Tweening.Tweener), DGTweeningTweenerWrap.__Register);
        translator.DelayWrapLoader(typeof(DG.Tweening.ShortcutExtensions), DGTweeningShortcutExtensionsWrap.__Register);
        translator.DelayWrapLoader(typeof(DG.Tweening.TweenSettingsExtensions), DGTweeningTweenSettingsExtensionsWrap.__Register);
        // The vector structs get their own wrappers, so Lua reaches their members through these
        // bindings rather than through reflection.
        translator.DelayWrapLoader(typeof(UnityEngine.Vector2), UnityEngineVector2Wrap.__Register);
        translator.DelayWrapLoader(typeof(UnityEngine.Vector3), UnityEngineVector3Wrap.__Register);
        translator.DelayWrapLoader(typeof(UnityEngine.Vector4), UnityEngineVector4Wrap.__Register);
        translator.DelayWrapLoader(typeof(UnityEngine.Time), UnityEngineTimeWrap.__Register);
        // `System.Object` and `UnityEngine.Object` are separate entries, because each base type in
        // the hierarchy needs its own loader for its members.
        translator.DelayWrapLoader(typeof(System.Object), SystemObjectWrap.__Register);
        translator.DelayWrapLoader(typeof(UnityEngine.Object), UnityEngineObjectWrap.__Register);
        translator.DelayWrapLoader(typeof(UnityEngine.MonoBehaviour), UnityEngineMonoBehaviourWrap.__Register);
        translator.DelayWrapLoader(typeof(UnityEngine.Component), UnityEngineComponentWrap.__Register);
        translator.DelayWrapLoader(typeof(UnityEngine.Transform), UnityEngineTransformWrap.__Register);
        translator.DelayWrapLoader(typeof(UnityEngine.GameObject), UnityEngineGameObjectWrap.__Register);
        translator.DelayWrapLoader(typeof(UnityEngine.KeyCode), UnityEngineKeyCodeWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Utils.UiUtil), AssetsScriptsUtilsUiUtilWrap.__Register);
        translator.DelayWrapLoader(typeof(Assets.Scripts.Utils.Util), AssetsScriptsUtilsUtilWrap.__Register);
        // This is the last type in the table, and a Lua-side type that is missing from the table
        // has no delayed loader here.
        translator.DelayWrapLoader(typeof(vp_Timer), vp_TimerWrap.__Register);
        
		    });
		}
    }
}
