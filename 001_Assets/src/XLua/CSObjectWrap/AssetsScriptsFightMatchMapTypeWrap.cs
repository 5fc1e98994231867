/*
 * Makes the MapType enum usable from Lua via xLua. Registration gives the type no instance members
 * and fills its class table with the five named map types, the System.Type and a __CastFrom
 * converter. Lua scripts either read a value by name or pass a number or name string to
 * __CastFrom. __CastFrom then pushes the matching enum value through the ObjectTranslator tied to
 * that Lua state.
 */
using System;
using XLua;
using Assets.Scripts.Fight.Match;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class AssetsScriptsFightMatchMapTypeWrap
    {
        public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Assets.Scripts.Fight.Match.MapType);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			// Passing null for every hook leaves the instance metatable with no custom index or
			// assignment handlers.
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // 7 class slots: Pve, Pvp, Train, Warmup and None, plus UnderlyingSystemType and
		    // __CastFrom.
		    Utils.BeginClassRegister(type, L, null, 7, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", Assets.Scripts.Fight.Match.MapType.None);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Pve", Assets.Scripts.Fight.Match.MapType.Pve);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Pvp", Assets.Scripts.Fight.Match.MapType.Pvp);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Train", Assets.Scripts.Fight.Match.MapType.Train);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Warmup", Assets.Scripts.Fight.Match.MapType.Warmup);
			// Lets Lua code get the System.Type of MapType itself, not just its values.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(Assets.Scripts.Fight.Match.MapType));
			
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(type, L, translator);
		}
		
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
		{
			// The translator is looked up per Lua state, so the value is pushed into the same
			// state that made the call.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    	
		    LuaTypes lua_type = LuaAPI.lua_type(L, 1);
        	// Only a true Lua number takes this path; a numeric string such as "1" is typed as a
        	// string and fails the name checks below.
        	if (lua_type == LuaTypes.LUA_TNUMBER)
        	{
                translator.PushAssetsScriptsFightMatchMapType(L, (Assets.Scripts.Fight.Match.MapType)LuaAPI.xlua_tointeger(L, 1));
        	}
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				
				if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
				{
					translator.PushAssetsScriptsFightMatchMapType(L, Assets.Scripts.Fight.Match.MapType.None);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Pve"))
				{
					translator.PushAssetsScriptsFightMatchMapType(L, Assets.Scripts.Fight.Match.MapType.Pve);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Pvp"))
				{
					translator.PushAssetsScriptsFightMatchMapType(L, Assets.Scripts.Fight.Match.MapType.Pvp);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Train"))
				{
					translator.PushAssetsScriptsFightMatchMapType(L, Assets.Scripts.Fight.Match.MapType.Train);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Warmup"))
				{
					translator.PushAssetsScriptsFightMatchMapType(L, Assets.Scripts.Fight.Match.MapType.Warmup);
				}
				else
				{
					// luaL_error raises a Lua error in the calling script; its return value only
					// satisfies the method signature.
					return LuaAPI.luaL_error(L, "invalid string for Assets.Scripts.Fight.Match.MapType!");
				}
			}
			else
			{
				return LuaAPI.luaL_error(L, "invalid lua type for Assets.Scripts.Fight.Match.MapType! Expect number or string, got + " + lua_type);
			}
			
			return 1;
		}
		
		
	}
}
