/*
 * Exposes the MatchGamePhase enum to Lua through xLua. __Register builds an empty instance
 * metatable and a class table that holds each named phase, the enum's Type and a __CastFrom
 * function. __CastFrom turns a Lua number or name string into a phase value, which the state's
 * ObjectTranslator pushes back to the script; any other input raises a Lua error.
 */
using System;
using XLua;
using Assets.Scripts.Fight.Match.Action;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class AssetsScriptsFightMatchActionMatchGamePhaseWrap
    {
        public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Assets.Scripts.Fight.Match.Action.MatchGamePhase);
			// All counts are zero because an enum value has no instance methods, fields or
			// properties for Lua to reach.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // The 6 reserved class slots match what follows: four phase values,
		    // UnderlyingSystemType and __CastFrom.
		    Utils.BeginClassRegister(type, L, null, 6, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", Assets.Scripts.Fight.Match.Action.MatchGamePhase.None);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Start", Assets.Scripts.Fight.Match.Action.MatchGamePhase.Start);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Progress", Assets.Scripts.Fight.Match.Action.MatchGamePhase.Progress);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "End", Assets.Scripts.Fight.Match.Action.MatchGamePhase.End);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(Assets.Scripts.Fight.Match.Action.MatchGamePhase));
			
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(type, L, translator);
		}
		
		
		
		/// <summary>
		/// The attribute lets the native Lua runtime call this static method when the build is
		/// compiled ahead of time.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    	
		    LuaTypes lua_type = LuaAPI.lua_type(L, 1);
        	if (lua_type == LuaTypes.LUA_TNUMBER)
        	{
                // The integer is cast straight to the enum with no check, so any integer is
                // accepted, even one that matches none of the named phases.
                translator.PushAssetsScriptsFightMatchActionMatchGamePhase(L, (Assets.Scripts.Fight.Match.Action.MatchGamePhase)LuaAPI.xlua_tointeger(L, 1));
        	}
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				
				// A string must equal a member name exactly to match; any other text reaches the
				// error branch.
				if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
				{
					translator.PushAssetsScriptsFightMatchActionMatchGamePhase(L, Assets.Scripts.Fight.Match.Action.MatchGamePhase.None);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Start"))
				{
					translator.PushAssetsScriptsFightMatchActionMatchGamePhase(L, Assets.Scripts.Fight.Match.Action.MatchGamePhase.Start);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Progress"))
				{
					translator.PushAssetsScriptsFightMatchActionMatchGamePhase(L, Assets.Scripts.Fight.Match.Action.MatchGamePhase.Progress);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "End"))
				{
					translator.PushAssetsScriptsFightMatchActionMatchGamePhase(L, Assets.Scripts.Fight.Match.Action.MatchGamePhase.End);
				}
				else
				{
					return LuaAPI.luaL_error(L, "invalid string for Assets.Scripts.Fight.Match.Action.MatchGamePhase!");
				}
			}
			else
			{
				return LuaAPI.luaL_error(L, "invalid lua type for Assets.Scripts.Fight.Match.Action.MatchGamePhase! Expect number or string, got + " + lua_type);
			}
			
			// One result, the pushed phase, is left on the Lua stack for the caller.
			return 1;
		}
		
		
	}
}
