/*
 * Makes the PvpMatchType enum reachable from Lua through xLua. __Register gives instances no
 * members of their own. It fills the class table with the two enum values, the underlying Type and
 * __CastFrom. __CastFrom builds a PvpMatchType from a Lua number or from a member name given as a
 * string.
 */
using System;
using XLua;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class AssetsScriptsConstPvpMatchTypeWrap
    {
	
	    public AssetsScriptsConstPvpMatchTypeWrap() {}
	    public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(Assets.Scripts.Const.PvpMatchType), L, translator, 0, 0, 0, 0, -1);
            
            
            Utils.EndObjectRegister(typeof(Assets.Scripts.Const.PvpMatchType), L, translator, null, null, 
                null, null, null);

            // The 4 equals the class-table entries added before EndClassRegister: two values,
            // UnderlyingSystemType and __CastFrom.
            Utils.BeginClassRegister(typeof(Assets.Scripts.Const.PvpMatchType), L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "P1V1", Assets.Scripts.Const.PvpMatchType.P1V1);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "P3V3", Assets.Scripts.Const.PvpMatchType.P3V3);
            
		    Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(Assets.Scripts.Const.PvpMatchType));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            
			Utils.EndClassRegister(typeof(Assets.Scripts.Const.PvpMatchType), L, translator);
        }
		
		
		
		
		
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		private static int __CastFrom(RealStatePtr L)
		{
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaAPI.lua_type(L, 1);
		    // The integer is cast directly, so a number that matches no named member still yields
		    // a PvpMatchType carrying that number, for example 5.
		    if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAssetsScriptsConstPvpMatchType(L, (Assets.Scripts.Const.PvpMatchType)LuaAPI.xlua_tointeger(L, 1));
            }
		    else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names must match exactly; any string other than "P1V1" or "P3V3" raises a Lua
                // error.
                if(LuaAPI.xlua_is_eq_str(L, 1, "P1V1"))
                    translator.PushAssetsScriptsConstPvpMatchType(L, Assets.Scripts.Const.PvpMatchType.P1V1);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "P3V3"))
                    translator.PushAssetsScriptsConstPvpMatchType(L, Assets.Scripts.Const.PvpMatchType.P3V3);
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for Assets.Scripts.Const.PvpMatchType!");
                }
            }
		    else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for Assets.Scripts.Const.PvpMatchType! Expect number or string, got + " + lua_type);
            }
		    
            // Lua receives one value, the enum pushed in one of the branches above.
            return 1;
		}
		
		
		
		
		
    }
}
