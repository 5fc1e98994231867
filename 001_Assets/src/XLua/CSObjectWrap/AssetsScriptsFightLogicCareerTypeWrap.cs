/*
 * Exposes the CareerType enum to Lua through xLua. __Register fills a class table with each named
 * value, the runtime type and a __CastFrom converter, and gives instances no members of their own.
 * __CastFrom turns a Lua number or a member-name string into a CareerType on the Lua stack, and
 * raises a Lua error for anything else.
 */
using System;
using Assets.Scripts.Fight.Logic;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class AssetsScriptsFightLogicCareerTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Zero method, getter and setter counts give enum instances an empty member set in
            // Lua, so all content lives in the class table below.
            Utils.BeginObjectRegister(typeof(CareerType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(CareerType), L, translator, null, null, null, null, null);

            // The 8 matches the class entries added below: six values, UnderlyingSystemType and
            // __CastFrom.
            Utils.BeginClassRegister(typeof(CareerType), L, null, 8, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", CareerType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "C", CareerType.C);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Pf", CareerType.Pf);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Sf", CareerType.Sf);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Pg", CareerType.Pg);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Sg", CareerType.Sg);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(CareerType));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", new LuaCSFunction(__CastFrom));
            Utils.EndClassRegister(typeof(CareerType), L, translator);
        }

        /// <summary>
        /// Marks this static method as a callback from native Lua code, which ahead-of-time
        /// compiled platforms require.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes luaType = LuaAPI.lua_type(L, 1);

            // Only argument 1 is read; a number is cast to the enum as it stands, so 4 yields Pg.
            if (luaType == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAssetsScriptsFightLogicCareerType(L, (CareerType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (luaType == LuaTypes.LUA_TSTRING)
            {
                // The string is compared with each member name in turn, and a string equal to none
                // of them ends in a Lua error.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                    translator.PushAssetsScriptsFightLogicCareerType(L, CareerType.None);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "C"))
                    translator.PushAssetsScriptsFightLogicCareerType(L, CareerType.C);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Pf"))
                    translator.PushAssetsScriptsFightLogicCareerType(L, CareerType.Pf);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Sf"))
                    translator.PushAssetsScriptsFightLogicCareerType(L, CareerType.Sf);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Pg"))
                    translator.PushAssetsScriptsFightLogicCareerType(L, CareerType.Pg);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Sg"))
                    translator.PushAssetsScriptsFightLogicCareerType(L, CareerType.Sg);
                else
                    return LuaAPI.luaL_error(L, "invalid string for Assets.Scripts.Fight.Logic.CareerType!");
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for Assets.Scripts.Fight.Logic.CareerType! Expect number or string, got + " + luaType);
            }

            // Tells Lua that one result, the pushed CareerType, is returned.
            return 1;
        }
    }
}
