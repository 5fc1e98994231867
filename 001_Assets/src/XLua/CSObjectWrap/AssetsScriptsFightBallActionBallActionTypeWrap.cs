/*
 * Exposes the BallActionType enum to Lua through xLua, in the same form as the other enum wraps.
 * __Register registers no instance members and puts the six values, the underlying Type and
 * __CastFrom into the class table. From Lua, BallActionType.Shoot reads a value directly.
 * __CastFrom(n) or __CastFrom("Shoot") builds one from a number or a member name, and any other
 * Lua type raises an error.
 */
using System;
using XLua;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class AssetsScriptsFightBallActionBallActionTypeWrap
    {
	
	    public AssetsScriptsFightBallActionBallActionTypeWrap() {}
	    public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // All four member counts are zero, so BallActionType values get no instance methods,
            // getters or setters of their own from this wrap.
            Utils.BeginObjectRegister(typeof(Assets.Scripts.Fight.Ball.Action.BallActionType), L, translator, 0, 0, 0, 0, -1);
            
            
            Utils.EndObjectRegister(typeof(Assets.Scripts.Fight.Ball.Action.BallActionType), L, translator, null, null, 
                null, null, null);

            // The 8 equals the entries added before EndClassRegister: six enum values plus
            // UnderlyingSystemType and __CastFrom. Keep it equal to that count when members are
            // added or removed.
            Utils.BeginClassRegister(typeof(Assets.Scripts.Fight.Ball.Action.BallActionType), L, null, 8, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", Assets.Scripts.Fight.Ball.Action.BallActionType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Jump", Assets.Scripts.Fight.Ball.Action.BallActionType.Jump);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Attach", Assets.Scripts.Fight.Ball.Action.BallActionType.Attach);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Physics", Assets.Scripts.Fight.Ball.Action.BallActionType.Physics);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Shoot", Assets.Scripts.Fight.Ball.Action.BallActionType.Shoot);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Pass", Assets.Scripts.Fight.Ball.Action.BallActionType.Pass);
            
		    Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(Assets.Scripts.Fight.Ball.Action.BallActionType));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            
			Utils.EndClassRegister(typeof(Assets.Scripts.Fight.Ball.Action.BallActionType), L, translator);
        }
		
		
		
		
		
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		private static int __CastFrom(RealStatePtr L)
		{
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaAPI.lua_type(L, 1);
		    // Numbers are cast straight to the enum, so 3 gives whichever member has underlying
		    // value 3, and a number with no member keeps its raw value.
		    if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAssetsScriptsFightBallActionBallActionType(L, (Assets.Scripts.Fight.Ball.Action.BallActionType)LuaAPI.xlua_tointeger(L, 1));
            }
		    else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Each member name is tested in turn with an exact comparison. Adding an enum
                // member needs a new branch here, or its name will fall through to the error.
                if(LuaAPI.xlua_is_eq_str(L, 1, "None"))
                    translator.PushAssetsScriptsFightBallActionBallActionType(L, Assets.Scripts.Fight.Ball.Action.BallActionType.None);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Jump"))
                    translator.PushAssetsScriptsFightBallActionBallActionType(L, Assets.Scripts.Fight.Ball.Action.BallActionType.Jump);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Attach"))
                    translator.PushAssetsScriptsFightBallActionBallActionType(L, Assets.Scripts.Fight.Ball.Action.BallActionType.Attach);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Physics"))
                    translator.PushAssetsScriptsFightBallActionBallActionType(L, Assets.Scripts.Fight.Ball.Action.BallActionType.Physics);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Shoot"))
                    translator.PushAssetsScriptsFightBallActionBallActionType(L, Assets.Scripts.Fight.Ball.Action.BallActionType.Shoot);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Pass"))
                    translator.PushAssetsScriptsFightBallActionBallActionType(L, Assets.Scripts.Fight.Ball.Action.BallActionType.Pass);
                else
                {
                    // An unknown name ends here with a Lua error, so nothing is pushed.
                    return LuaAPI.luaL_error(L, "invalid string for Assets.Scripts.Fight.Ball.Action.BallActionType!");
                }
            }
		    else
            {
                // Tables, booleans, nil and other non-number, non-string arguments are rejected
                // with the Lua type named in the message.
                return LuaAPI.luaL_error(L, "invalid lua type for Assets.Scripts.Fight.Ball.Action.BallActionType! Expect number or string, got + " + lua_type);
            }
		    
            // One result, the pushed BallActionType, goes back to Lua.
            return 1;
		}
		
		
		
		
		
    }
}
