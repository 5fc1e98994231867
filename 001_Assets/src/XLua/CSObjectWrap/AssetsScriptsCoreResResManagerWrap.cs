/*
 * Lets Lua scripts create and drive ResManager objects. __Register fills the Lua metadata for the
 * type with static callbacks for fifteen instance methods, four field getters, four matching
 * setters, a constructor and two class-level values. Every member callback runs the same path:
 * look up the ObjectTranslator for the Lua state, take the receiver from stack slot 1, convert any
 * further slots, call ResManager, push any result and return how many values were pushed. Where a
 * method has several forms, the stack size and the Lua type of each slot pick the branch, and a
 * call that matches none raises an invalid-arguments error. Each callback catches exceptions and
 * reports them to Lua as errors, and __Register has to run for a Lua state before Lua code there
 * can reach any of these names.
 */
using System;
using XLua;
using System.Collections.Generic;
using DG.Tweening;
using RealStatePtr = System.IntPtr;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks with the Lua C-function shape: each takes the Lua state, reads
    /// its arguments from that state's stack, and returns the count of values it pushed back, which
    /// Lua then takes as the call's results.
    /// </summary>
    public class AssetsScriptsCoreResResManagerWrap 
    {
		public AssetsScriptsCoreResResManagerWrap()
		{
		}
		/// <summary>
		/// Registration runs in two phases: the object phase binds per-instance members reached
		/// through a ResManager value, then the class phase binds the constructor and the static
		/// values reached through the class itself.
		/// </summary>
		public static void __Register(RealStatePtr L)
		{
			// The translator is looked up per Lua state, which is why every callback below repeats
			// this lookup instead of keeping one instance.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Assets.Scripts.Core.Res.ResManager);
			// The trailing counts, 0, 15, 4 and 4, line up with the RegisterFunc calls that
			// follow: fifteen METHOD_IDX entries, four GETTER_IDX entries and four SETTER_IDX
			// entries, so adding or removing a registration goes together with changing the
			// matching count.
			Utils.BeginObjectRegister(type, L, translator, 0, 15, 4, 4);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitDepDict", _m_InitDepDict);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Load", _m_Load);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetResLoadInfo", _m_GetResLoadInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DOComplete", _m_DOComplete);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DOKill", _m_DOKill);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DOFlip", _m_DOFlip);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DOGoto", _m_DOGoto);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DOPause", _m_DOPause);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DOPlay", _m_DOPlay);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DOPlayBackwards", _m_DOPlayBackwards);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DOPlayForward", _m_DOPlayForward);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DORestart", _m_DORestart);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DORewind", _m_DORewind);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DOSmoothRewind", _m_DOSmoothRewind);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DOTogglePause", _m_DOTogglePause);
			// Each of the four field names is registered both as a getter here and as a setter
			// below, so Lua can read a collection field and also replace it with a new object.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "cacheResDict", _g_get_cacheResDict);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "waitList", _g_get_waitList);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "waitDepList", _g_get_waitDepList);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "loadingList", _g_get_loadingList);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "cacheResDict", _s_set_cacheResDict);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "waitList", _s_set_waitList);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "waitDepList", _s_set_waitDepList);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "loadingList", _s_set_loadingList);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Passes __CreateInstance as the constructor and 2 as the count of class-level
		    // entries, matching MaxLoadNum and UnderlyingSystemType registered next.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 2, 0, 0);
			// MaxLoadNum is evaluated once, when this line runs; if the C# member is later
			// reassigned, Lua keeps the value it got at registration.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MaxLoadNum", Assets.Scripts.Core.Res.ResManager.MaxLoadNum);
			// Gives Lua the System.Type object for ResManager as a plain value in the class table.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(Assets.Scripts.Core.Res.ResManager));
			
			Utils.EndClassRegister(type, L, translator);
		}
		
		
		/// <summary>
		/// The attribute marks the callback as one entered from native Lua code, which
		/// ahead-of-time builds such as IL2CPP need in order to provide a native entry point for
		/// it.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			try {
                // Calling the class from Lua passes the class table itself as the only value, so a
                // stack of exactly one means no constructor arguments; a call such as
                // ResManager(5) has two values, skips this branch and reaches the
                // invalid-arguments error below.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    Assets.Scripts.Core.Res.ResManager gen_ret = new Assets.Scripts.Core.Res.ResManager();
					// Pushing the new object hands it to Lua, and returning 1 tells Lua that one
					// result is on the stack.
					translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch (Exception gen_e) {
                // Any exception thrown while building or pushing the object is reported to Lua as
                // an error whose message carries the exception text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached only when the stack-size check fails; the message names the constructor so
            // the Lua caller can tell which binding rejected the call.
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Core.Res.ResManager constructor!");
            
        }
        
		
		
		/// <summary>
		/// Takes the receiver in slot 1 and a callback in slot 2, converted to System.Action; no
		/// argument count is checked, so extra values are ignored, and whatever InitDepDict returns
		/// goes back through the generic Push as the single result.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitDepDict(RealStatePtr L)
        {
		    try {
            
            
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // FastGetCSObj reads the C# object held in slot 1, the receiver of a method-style
                // call such as mgr:InitDepDict(f); if that object is not a ResManager, the
                // explicit cast throws and the catch turns it into a Lua error.
                Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
                
			    System.Action onCompleted = translator.GetDelegate<System.Action>(L, 2);
                
            
                var gen_ret = gen_to_be_invoked.InitDepDict( onCompleted );
                translator.Push(L, gen_ret);
            
            
            
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Load has two Lua forms told apart by stack size, which counts the receiver: five values
        /// carry path, item type, finish callback and failure callback, while four leave the
        /// failure callback out.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Load(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The path slot accepts nil as well as a string, so a nil path passes this check;
                // the item type and both callbacks are tested with Assignable, which decides
                // whether each Lua value can convert to that parameter type.
                if(gen_param_count == 5&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<Assets.Scripts.Core.Res.ResItemType>(L, 3)&& translator.Assignable<Assets.Scripts.Core.Res.OnLoadFinsh>(L, 4)&& translator.Assignable<Assets.Scripts.Core.Res.OnLoadError>(L, 5)) 
                {
                    // For a nil slot lua_tostring yields no string, so in that case Load receives
                    // a null path.
                    string path = LuaAPI.lua_tostring(L, 2);
                    Assets.Scripts.Core.Res.ResItemType resItemType;translator.Get(L, 3, out resItemType);
                    Assets.Scripts.Core.Res.OnLoadFinsh cb = translator.GetDelegate<Assets.Scripts.Core.Res.OnLoadFinsh>(L, 4);
                    Assets.Scripts.Core.Res.OnLoadError cbFailed = translator.GetDelegate<Assets.Scripts.Core.Res.OnLoadError>(L, 5);
                    
                    // Load returns nothing, so the binding reports 0 results.
                    gen_to_be_invoked.Load( path, resItemType, cb, cbFailed );
                    
                    return 0;
                }
                // Tried only after the five-value form; a call like mgr:Load("ui/a", t, onDone)
                // puts four values on the stack, the receiver plus three, and lands here.
                if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<Assets.Scripts.Core.Res.ResItemType>(L, 3)&& translator.Assignable<Assets.Scripts.Core.Res.OnLoadFinsh>(L, 4)) 
                {
                    string path = LuaAPI.lua_tostring(L, 2);
                    Assets.Scripts.Core.Res.ResItemType resItemType;translator.Get(L, 3, out resItemType);
                    Assets.Scripts.Core.Res.OnLoadFinsh cb = translator.GetDelegate<Assets.Scripts.Core.Res.OnLoadFinsh>(L, 4);
                    
                    // The four-value form fills the failure-callback parameter with null.
                    gen_to_be_invoked.Load( path, resItemType, cb, null );
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when neither form matches, for example a number in the path slot, a stack of
            // three values, or a callback slot that fails Assignable.
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Core.Res.ResManager.Load!");
        }
        
        
        
        
        
        /// <summary>
        /// Slot 2 is read as a string with no type check: by the lua_tostring rules a number there
        /// becomes its string form, while a table, boolean or nil gives null.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetResLoadInfo(RealStatePtr L)
        {
		    try {
            
            
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
                
			    string path = LuaAPI.lua_tostring(L, 2);
                
            
                // The result goes through the generic Push, so Lua receives whatever object
                // GetResLoadInfo returns as one value.
                var gen_ret = gen_to_be_invoked.GetResLoadInfo( path );
                translator.Push(L, gen_ret);
            
            
            
                return 1;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
        
        
        
        
        
        
        
        
        /// <summary>
        /// Two forms: with a boolean in slot 2 it forwards withCallbacks, and with only the
        /// receiver it calls the parameterless form; in both the int result is pushed as a Lua
        /// integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOComplete(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The type test is strict: nil or a number in slot 2 does not count as a boolean,
                // so mgr:DOComplete(nil) has two stack values, matches neither branch and raises
                // the invalid-arguments error.
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                {
                    bool withCallbacks = LuaAPI.lua_toboolean(L, 2);
                    
                        int gen_ret = gen_to_be_invoked.DOComplete( withCallbacks );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
            
                    
                    
                    
                    return 1;
                }
                // With only the receiver, the call relies on the C# defaults of DOComplete and
                // does not pass a value of its own.
                if(gen_param_count == 1) 
                {
                    
                        int gen_ret = gen_to_be_invoked.DOComplete(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
            
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Core.Res.ResManager.DOComplete!");
        }
        
        
        /// <summary>
        /// Same two-form shape as DOComplete, with the slot-2 boolean forwarded as complete.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOKill(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                {
                    bool complete = LuaAPI.lua_toboolean(L, 2);
                    
                        int gen_ret = gen_to_be_invoked.DOKill( complete );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
            
                    
                    
                    
                    return 1;
                }
                // As in DOComplete, the one-value form leaves the choice of complete to the C#
                // signature instead of passing a value here.
                if(gen_param_count == 1) 
                {
                    
                        int gen_ret = gen_to_be_invoked.DOKill(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
            
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Core.Res.ResManager.DOKill!");
        }
        
        
        /// <summary>
        /// There is no stack-size check at all, so any extra Lua arguments are ignored and this
        /// binding never raises the invalid-arguments error; only an exception yields a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOFlip(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                        int gen_ret = gen_to_be_invoked.DOFlip(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
            
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Three values carry the position and andPlay; two carry the position alone.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOGoto(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Only a value whose Lua type is number passes; a numeric string such as "1.5"
                // fails this lua_type test even though Lua itself could convert it.
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    // The Lua number is narrowed to float before the call, so 0.1, for example,
                    // reaches DOGoto as the nearest float, about 0.100000001.
                    float to = (float)LuaAPI.lua_tonumber(L, 2);
                    bool andPlay = LuaAPI.lua_toboolean(L, 3);
                    
                        int gen_ret = gen_to_be_invoked.DOGoto( to, andPlay );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
            
                    
                    
                    
                    return 1;
                }
                // Checked after the three-value form; mgr:DOGoto(2, "x") has three values but
                // fails the boolean test, and because its count is not 2 it falls through to the
                // error.
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    float to = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        int gen_ret = gen_to_be_invoked.DOGoto( to );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
            
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Core.Res.ResManager.DOGoto!");
        }
        
        
        /// <summary>
        /// Receiver-only binding with no stack-size check, the same pattern as DOFlip: extra values
        /// are ignored and the int result becomes one Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOPause(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                        int gen_ret = gen_to_be_invoked.DOPause(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
            
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Receiver-only, like DOPause; nothing beyond slot 1 is read.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOPlay(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                        int gen_ret = gen_to_be_invoked.DOPlay(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
            
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Receiver-only, like DOPause; the int from DOPlayBackwards is returned as the only
        /// result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOPlayBackwards(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                        int gen_ret = gen_to_be_invoked.DOPlayBackwards(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
            
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Receiver-only, like DOPause; the int from DOPlayForward is returned as the only result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOPlayForward(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                        int gen_ret = gen_to_be_invoked.DOPlayForward(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
            
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Two forms: a boolean in slot 2 is forwarded as includeDelay, and a lone receiver takes
        /// the branch below.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DORestart(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                {
                    bool includeDelay = LuaAPI.lua_toboolean(L, 2);
                    
                        int gen_ret = gen_to_be_invoked.DORestart( includeDelay );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
            
                    
                    
                    
                    return 1;
                }
                // Unlike DOComplete and DOKill, the one-value form passes true explicitly, so a
                // Lua call with no arguments always sends includeDelay as true even if the C#
                // parameter's own default differs.
                if(gen_param_count == 1) 
                {
                    
                        int gen_ret = gen_to_be_invoked.DORestart( true );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
            
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Core.Res.ResManager.DORestart!");
        }
        
        
        /// <summary>
        /// Same two-form shape as DORestart, with the slot-2 boolean forwarded as includeDelay.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DORewind(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                {
                    bool includeDelay = LuaAPI.lua_toboolean(L, 2);
                    
                        int gen_ret = gen_to_be_invoked.DORewind( includeDelay );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
            
                    
                    
                    
                    return 1;
                }
                // As in DORestart, the one-value form hard-codes true, so a change to the C#
                // default would not reach Lua calls that omit the argument.
                if(gen_param_count == 1) 
                {
                    
                        int gen_ret = gen_to_be_invoked.DORewind( true );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
            
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Core.Res.ResManager.DORewind!");
        }
        
        
        /// <summary>
        /// Receiver-only, like DOPause; extra values are ignored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOSmoothRewind(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                        int gen_ret = gen_to_be_invoked.DOSmoothRewind(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
            
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Receiver-only, like DOPause; the int from DOTogglePause is returned as the only result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOTogglePause(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                        int gen_ret = gen_to_be_invoked.DOTogglePause(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
            
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Getter: the receiver sits in slot 1 and the field value is pushed through the generic
        /// Push; the return of 1 comes after the try, so every read that does not throw yields
        /// exactly one value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_cacheResDict(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.cacheResDict);
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Same getter shape, pushing the waitList field.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_waitList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.waitList);
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Same getter shape, pushing the waitDepList field.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_waitDepList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.waitDepList);
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Same getter shape, pushing the loadingList field.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_loadingList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.loadingList);
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Setter: slot 1 is the receiver and slot 2 the new value, fetched with GetObject for the
        /// exact field type and cast to it; an assignment yields nothing, so 0 results are
        /// reported.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_cacheResDict(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
                // The field maps string keys to ResLoadItem values, and the assignment swaps in
                // the whole dictionary without merging any entries from the old one.
                gen_to_be_invoked.cacheResDict = (System.Collections.Generic.Dictionary<string, Assets.Scripts.Core.Res.ResLoadItem>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, Assets.Scripts.Core.Res.ResLoadItem>));
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_waitList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
                // waitList, waitDepList and loadingList share the element type ResLoadInfo, so the
                // same Lua value converts for any of the three; each setter writes only its own
                // field.
                gen_to_be_invoked.waitList = (System.Collections.Generic.List<Assets.Scripts.Core.Res.ResLoadInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<Assets.Scripts.Core.Res.ResLoadInfo>));
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_waitDepList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
                // Replaces the whole waitDepList field with the converted value, as with waitList.
                gen_to_be_invoked.waitDepList = (System.Collections.Generic.List<Assets.Scripts.Core.Res.ResLoadInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<Assets.Scripts.Core.Res.ResLoadInfo>));
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_loadingList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Assets.Scripts.Core.Res.ResManager gen_to_be_invoked = (Assets.Scripts.Core.Res.ResManager)translator.FastGetCSObj(L, 1);
                // Replaces the whole loadingList field with the converted value, as with waitList.
                gen_to_be_invoked.loadingList = (System.Collections.Generic.List<Assets.Scripts.Core.Res.ResLoadInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<Assets.Scripts.Core.Res.ResLoadInfo>));
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
