/*
 * Registers the MatchActType enum with an xLua state so Lua scripts can use match phases as
 * values. __Register creates a class table holding every phase, the underlying System.Type and a
 * __CastFrom function, while instances get no methods, getters or setters. __CastFrom converts
 * argument 1, either an integer or the exact name of a phase, into a MatchActType pushed onto the
 * Lua stack, and raises a Lua error for any other string or Lua type. __Register has to run on a
 * Lua state before scripts there can read these entries.
 */
using System;
using Assets.Scripts.Fight.Match.Action;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class AssetsScriptsFightMatchActionMatchActTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // All counts are zero, so a MatchActType value seen from Lua exposes no instance
            // members.
            Utils.BeginObjectRegister(typeof(MatchActType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(MatchActType), L, translator, null, null, null, null, null);

            // The 9 equals the class entries registered below: seven phases plus
            // UnderlyingSystemType and __CastFrom.
            Utils.BeginClassRegister(typeof(MatchActType), L, null, 9, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", MatchActType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Ready", MatchActType.Ready);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Jump", MatchActType.Jump);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Game", MatchActType.Game);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Extra", MatchActType.Extra);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Over", MatchActType.Over);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Warmup", MatchActType.Warmup);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(MatchActType));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", new LuaCSFunction(__CastFrom));
            Utils.EndClassRegister(typeof(MatchActType), L, translator);
        }

        /// <summary>
        /// Lets native Lua call this static method on ahead-of-time compiled platforms.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes luaType = LuaAPI.lua_type(L, 1);

            // Integers are converted by plain cast using the implicit numbering, so 3 gives Game
            // and 6 gives Warmup.
            if (luaType == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAssetsScriptsFightMatchActionMatchActType(L, (MatchActType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (luaType == LuaTypes.LUA_TSTRING)
            {
                // Each phase name is tested in turn; the first exact match is pushed, and a string
                // matching no phase falls through to the error branch.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                    translator.PushAssetsScriptsFightMatchActionMatchActType(L, MatchActType.None);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Ready"))
                    translator.PushAssetsScriptsFightMatchActionMatchActType(L, MatchActType.Ready);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Jump"))
                    translator.PushAssetsScriptsFightMatchActionMatchActType(L, MatchActType.Jump);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Game"))
                    translator.PushAssetsScriptsFightMatchActionMatchActType(L, MatchActType.Game);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Extra"))
                    translator.PushAssetsScriptsFightMatchActionMatchActType(L, MatchActType.Extra);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Over"))
                    translator.PushAssetsScriptsFightMatchActionMatchActType(L, MatchActType.Over);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Warmup"))
                    translator.PushAssetsScriptsFightMatchActionMatchActType(L, MatchActType.Warmup);
                else
                    return LuaAPI.luaL_error(L, "invalid string for Assets.Scripts.Fight.Match.Action.MatchActType!");
            }
            else
            {
                // Tables, booleans, nil and other non-number, non-string arguments end here with a
                // Lua error.
                return LuaAPI.luaL_error(L, "invalid lua type for Assets.Scripts.Fight.Match.Action.MatchActType! Expect number or string, got + " + luaType);
            }

            // One value, the converted MatchActType, is left on the stack as the result.
            return 1;
        }
    }
}
