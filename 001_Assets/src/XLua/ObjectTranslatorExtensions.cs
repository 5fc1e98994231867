// The typed pushers xLua generates for the game's [LuaCallCSharp] enums (its WrapPusher): each pushes
// the value as the translator pushes any enum, one userdata per value carrying the enum's metatable,
// so Lua compares it with the values the enum's wrap registers.
using System;
using Assets.Scripts.Const;
using Assets.Scripts.Fight.Ball.Action;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Fight.Match.Action;
using Assets.Scripts.Fight.UI.FightCommand;

namespace XLua
{
    public static class ObjectTranslatorGameTypes
    {
        public static void PushAssetsScriptsConstPvpMatchType(this ObjectTranslator translator, IntPtr L, PvpMatchType v) => translator.Push(L, v);
        public static void PushAssetsScriptsFightBallActionBallActionType(this ObjectTranslator translator, IntPtr L, BallActionType v) => translator.Push(L, v);
        public static void PushAssetsScriptsFightLogicCareerType(this ObjectTranslator translator, IntPtr L, CareerType v) => translator.Push(L, v);
        public static void PushAssetsScriptsFightMatchActionMatchActType(this ObjectTranslator translator, IntPtr L, MatchActType v) => translator.Push(L, v);
        public static void PushAssetsScriptsFightMatchActionMatchGamePhase(this ObjectTranslator translator, IntPtr L, MatchGamePhase v) => translator.Push(L, v);
        public static void PushAssetsScriptsFightMatchMapType(this ObjectTranslator translator, IntPtr L, MapType v) => translator.Push(L, v);
        public static void PushAssetsScriptsFightUIFightCommandFightCommandType(this ObjectTranslator translator, IntPtr L, FightCommandType v) => translator.Push(L, v);
    }
}
