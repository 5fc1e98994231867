/*
 * Binds the FightCommandType enum for Lua scripts under xLua. __Register first sets up an empty
 * per-instance metatable, then a class table listing NoneOwnBall, SelfOwnBall, TeammateOwnBall and
 * EnemyOwnBall, the enum's Type and a __CastFrom function. __CastFrom reads its first Lua argument
 * and, for a number or a matching member name, pushes the enum value back through the state's
 * ObjectTranslator. Any other string or argument type ends in a Lua error.
 */
using System;
using XLua;
using Assets.Scripts.Fight.UI.FightCommand;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class AssetsScriptsFightUIFightCommandFightCommandTypeWrap
    {
        public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Assets.Scripts.Fight.UI.FightCommand.FightCommandType);
			// Begin and End calls come in pairs; with no instance members, nothing is registered
			// between them.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // The 6 reserved class slots cover the four command types, UnderlyingSystemType and
		    // __CastFrom.
		    Utils.BeginClassRegister(type, L, null, 6, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NoneOwnBall", Assets.Scripts.Fight.UI.FightCommand.FightCommandType.NoneOwnBall);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SelfOwnBall", Assets.Scripts.Fight.UI.FightCommand.FightCommandType.SelfOwnBall);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TeammateOwnBall", Assets.Scripts.Fight.UI.FightCommand.FightCommandType.TeammateOwnBall);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EnemyOwnBall", Assets.Scripts.Fight.UI.FightCommand.FightCommandType.EnemyOwnBall);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(Assets.Scripts.Fight.UI.FightCommand.FightCommandType));
			
            // Lua scripts call this as a class function to convert a raw number or name into a
            // FightCommandType.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(type, L, translator);
		}
		
		
		
		/// <summary>
		/// Marked as a Lua C function callback so native Lua can invoke it.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    	
		    LuaTypes lua_type = LuaAPI.lua_type(L, 1);
        	if (lua_type == LuaTypes.LUA_TNUMBER)
        	{
                // No range check is made: any integer becomes a FightCommandType, named or not.
                translator.PushAssetsScriptsFightUIFightCommandFightCommandType(L, (Assets.Scripts.Fight.UI.FightCommand.FightCommandType)LuaAPI.xlua_tointeger(L, 1));
        	}
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				
				// The names are tried in order, and the first exact match pushes its value; at
				// most one value is pushed.
				if (LuaAPI.xlua_is_eq_str(L, 1, "NoneOwnBall"))
				{
					translator.PushAssetsScriptsFightUIFightCommandFightCommandType(L, Assets.Scripts.Fight.UI.FightCommand.FightCommandType.NoneOwnBall);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "SelfOwnBall"))
				{
					translator.PushAssetsScriptsFightUIFightCommandFightCommandType(L, Assets.Scripts.Fight.UI.FightCommand.FightCommandType.SelfOwnBall);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "TeammateOwnBall"))
				{
					translator.PushAssetsScriptsFightUIFightCommandFightCommandType(L, Assets.Scripts.Fight.UI.FightCommand.FightCommandType.TeammateOwnBall);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "EnemyOwnBall"))
				{
					translator.PushAssetsScriptsFightUIFightCommandFightCommandType(L, Assets.Scripts.Fight.UI.FightCommand.FightCommandType.EnemyOwnBall);
				}
				else
				{
					return LuaAPI.luaL_error(L, "invalid string for Assets.Scripts.Fight.UI.FightCommand.FightCommandType!");
				}
			}
			else
			{
				// The Lua type name is added to the message, so a table argument reports
				// LUA_TTABLE.
				return LuaAPI.luaL_error(L, "invalid lua type for Assets.Scripts.Fight.UI.FightCommand.FightCommandType! Expect number or string, got + " + lua_type);
			}
			
			// Returning 1 tells Lua that one value, the converted enum, was pushed.
			return 1;
		}
		
		
	}
}
