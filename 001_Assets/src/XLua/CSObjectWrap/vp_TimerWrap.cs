/*
 * Exposes vp_Timer to Lua through xLua. __Register fills the instance method table, one instance
 * getter, the static functions and one static property on the class table. Each handler is a
 * lua_CSFunction that reads arguments from the Lua stack, picks a C# overload by argument count
 * and Lua type, calls vp_Timer and pushes any result. Handlers keep no state of their own and look
 * up the ObjectTranslator for the calling Lua state on every call, so __Register must run on a
 * state before Lua code can reach these names.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

using System;
using XLua;
using DG.Tweening;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Static bridge between Lua and vp_Timer. Every handler returns how many values it left on the
    /// Lua stack for the caller, and turns a caught C# exception into a Lua error whose message
    /// carries the exception text.
    /// </summary>
    public class vp_TimerWrap
    {
		/// <summary>
		/// Runs the instance registration and then the class registration against one Lua state.
		/// The counts passed to each Begin call must match the entries registered after it, so
		/// adding or removing a name here means changing those counts too.
		/// </summary>
		public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The 12 and 1 size the method and getter tables. They match the twelve RegisterFunc
			// calls under METHOD_IDX and the single GETTER_IDX entry, with no setters.
			Utils.BeginObjectRegister(typeof(vp_Timer), L, translator, 0, 12, 1, 0, -1);
			
			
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
			
			// Read-only on instances: no setter is registered for this name, so Lua can read it
			// but has no handler here to assign it.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "WasAddedCorrectly", _g_get_WasAddedCorrectly);
            
			
			Utils.EndObjectRegister(typeof(vp_Timer), L, translator, null, null, null, null, null);

		    // The class table gets 8 fields, 1 getter and 1 setter. Seven static functions plus
		    // UnderlyingSystemType make the 8, and MaxEventsPerFrame supplies the getter and the
		    // setter.
		    Utils.BeginClassRegister(typeof(vp_Timer), L, __CreateInstance, 8, 1, 1);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "In", _m_In_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Start", _m_Start_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CancelAll", _m_CancelAll_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DestroyAll", _m_DestroyAll_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "EditorGetStats", _m_EditorGetStats_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "EditorGetMethodInfo", _m_EditorGetMethodInfo_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "EditorGetMethodId", _m_EditorGetMethodId_xlua_st_);
            
			// Stores the System.Type object itself, so Lua code can hand the real type to C# APIs
			// that expect one.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(vp_Timer));
			
			// The same name is registered as both class getter and class setter, so Lua reads and
			// assignments of vp_Timer.MaxEventsPerFrame both reach C#.
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "MaxEventsPerFrame", _g_get_MaxEventsPerFrame);
            
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "MaxEventsPerFrame", _s_set_MaxEventsPerFrame);
            
			
			Utils.EndClassRegister(typeof(vp_Timer), L, translator);
        }

		
		/// <summary>
		/// The attribute marks a static method that native Lua calls back into, which ahead-of-time
		/// platforms need to build the callback. Each handler below carries it for the same reason.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                
			
                // Calling the class table from Lua puts that table in slot 1, so a count of
                // exactly 1 means the caller gave no constructor arguments. Any other count falls
                // through to the invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    var gen_ret = new vp_Timer();
					translator.Push(L, gen_ret);
                    
					return 1;
                }
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count did not match. luaL_error raises a Lua error,
            // so the return only satisfies the C# signature.
            return LuaAPI.luaL_error(L, "invalid arguments to vp_Timer constructor!");
            
        }
        
		/// <summary>
		/// Chooses among twelve overloads of vp_Timer.In by argument count and by the types in each
		/// slot. The first branch whose checks all pass wins, so the order of the if blocks decides
		/// which overload a given call reaches.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_In_xlua_st_(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            // Taken once before dispatch. Every branch compares against this count, so the later
            // reads of slots 2 to 6 are within what the caller pushed.
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
            
                // The six Callback forms come first and the six ArgCallback forms last. If the
                // value in slot 2 passes both delegate checks, a Callback overload is chosen
                // whenever its remaining slots also match.
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& translator.Assignable<vp_Timer.Callback>(L, 2)&& translator.Assignable<vp_Timer.Handle>(L, 3)) 
                {
                    // Lua numbers arrive as doubles and are narrowed to float here, so a delay
                    // like 0.1 reaches vp_Timer with float precision.
                    float _delay = (float)LuaAPI.lua_tonumber(L, 1);
                    vp_Timer.Callback _callback = translator.GetDelegate<vp_Timer.Callback>(L, 2);
                    vp_Timer.Handle _handle = (vp_Timer.Handle)translator.GetObject(L, 3, typeof(vp_Timer.Handle));
                    
                    vp_Timer.In( _delay, _callback, _handle );
                    
                    
                    
                    // In returns nothing to Lua, so zero values are reported.
                    return 0;
                }
                // With two arguments only the delay and the callback are given, and vp_Timer.In
                // runs with its own defaults for the rest.
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& translator.Assignable<vp_Timer.Callback>(L, 2)) 
                {
                    float _delay = (float)LuaAPI.lua_tonumber(L, 1);
                    vp_Timer.Callback _callback = translator.GetDelegate<vp_Timer.Callback>(L, 2);
                    
                    vp_Timer.In( _delay, _callback );
                    
                    
                    
                    return 0;
                }
                // Example: In(2, f, 3, h) with a Handle h matches here, reading 3 as repeatTimes.
                // In(2, f, 3, 0.5) instead needs slot 4 to fail the Handle check, then reaches the
                // branch below where 0.5 becomes repeatDelay.
                if(gen_param_count == 4&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& translator.Assignable<vp_Timer.Callback>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& translator.Assignable<vp_Timer.Handle>(L, 4)) 
                {
                    float _delay = (float)LuaAPI.lua_tonumber(L, 1);
                    vp_Timer.Callback _callback = translator.GetDelegate<vp_Timer.Callback>(L, 2);
                    // The repeat count goes through the integer conversion, while the delays in
                    // this method go through lua_tonumber and a float cast.
                    int _repeatTimes = LuaAPI.xlua_tointeger(L, 3);
                    vp_Timer.Handle _handle = (vp_Timer.Handle)translator.GetObject(L, 4, typeof(vp_Timer.Handle));
                    
                    vp_Timer.In( _delay, _callback, _repeatTimes, _handle );
                    
                    
                    
                    return 0;
                }
                // A three-argument call with a number in slot 3 lands here as a repeat count
                // unless the Handle form above already matched, so with a plain Lua function it
                // never reaches the ArgCallback overload that takes an argument object.
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& translator.Assignable<vp_Timer.Callback>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) 
                {
                    float _delay = (float)LuaAPI.lua_tonumber(L, 1);
                    vp_Timer.Callback _callback = translator.GetDelegate<vp_Timer.Callback>(L, 2);
                    int _repeatTimes = LuaAPI.xlua_tointeger(L, 3);
                    
                    vp_Timer.In( _delay, _callback, _repeatTimes );
                    
                    
                    
                    return 0;
                }
                // The longest Callback form: delay, callback, repeat count, repeat delay and
                // handle, five slots in that order.
                if(gen_param_count == 5&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& translator.Assignable<vp_Timer.Callback>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& translator.Assignable<vp_Timer.Handle>(L, 5)) 
                {
                    float _delay = (float)LuaAPI.lua_tonumber(L, 1);
                    vp_Timer.Callback _callback = translator.GetDelegate<vp_Timer.Callback>(L, 2);
                    int _repeatTimes = LuaAPI.xlua_tointeger(L, 3);
                    float _repeatDelay = (float)LuaAPI.lua_tonumber(L, 4);
                    vp_Timer.Handle _handle = (vp_Timer.Handle)translator.GetObject(L, 5, typeof(vp_Timer.Handle));
                    
                    vp_Timer.In( _delay, _callback, _repeatTimes, _repeatDelay, _handle );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& translator.Assignable<vp_Timer.Callback>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
                {
                    float _delay = (float)LuaAPI.lua_tonumber(L, 1);
                    vp_Timer.Callback _callback = translator.GetDelegate<vp_Timer.Callback>(L, 2);
                    int _repeatTimes = LuaAPI.xlua_tointeger(L, 3);
                    float _repeatDelay = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    vp_Timer.In( _delay, _callback, _repeatTimes, _repeatDelay );
                    
                    
                    
                    return 0;
                }
                // ArgCallback forms add an arguments object in slot 3 that is passed as-is to
                // vp_Timer.In, and shift the repeat count and the handle one slot to the right.
                if(gen_param_count == 4&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& translator.Assignable<vp_Timer.ArgCallback>(L, 2)&& translator.Assignable<System.Object>(L, 3)&& translator.Assignable<vp_Timer.Handle>(L, 4)) 
                {
                    float _delay = (float)LuaAPI.lua_tonumber(L, 1);
                    vp_Timer.ArgCallback _callback = translator.GetDelegate<vp_Timer.ArgCallback>(L, 2);
                    // Read through GetObject as System.Object, so the value is handed over in
                    // whatever form the translator produces for that Lua value.
                    System.Object _arguments = translator.GetObject(L, 3, typeof(System.Object));
                    vp_Timer.Handle _handle = (vp_Timer.Handle)translator.GetObject(L, 4, typeof(vp_Timer.Handle));
                    
                    vp_Timer.In( _delay, _callback, _arguments, _handle );
                    
                    
                    
                    return 0;
                }
                // Three arguments with a non-number in slot 3 skip the Callback branches above and
                // can reach this one, as long as slot 2 passes the ArgCallback check.
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& translator.Assignable<vp_Timer.ArgCallback>(L, 2)&& translator.Assignable<System.Object>(L, 3)) 
                {
                    float _delay = (float)LuaAPI.lua_tonumber(L, 1);
                    vp_Timer.ArgCallback _callback = translator.GetDelegate<vp_Timer.ArgCallback>(L, 2);
                    System.Object _arguments = translator.GetObject(L, 3, typeof(System.Object));
                    
                    vp_Timer.In( _delay, _callback, _arguments );
                    
                    
                    
                    return 0;
                }
                // Slot 4 here fills the overload's int parameter, named _id in this handler, in
                // the same position where the Callback forms put their repeat count.
                if(gen_param_count == 5&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& translator.Assignable<vp_Timer.ArgCallback>(L, 2)&& translator.Assignable<System.Object>(L, 3)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& translator.Assignable<vp_Timer.Handle>(L, 5)) 
                {
                    float _delay = (float)LuaAPI.lua_tonumber(L, 1);
                    vp_Timer.ArgCallback _callback = translator.GetDelegate<vp_Timer.ArgCallback>(L, 2);
                    System.Object _arguments = translator.GetObject(L, 3, typeof(System.Object));
                    int _id = LuaAPI.xlua_tointeger(L, 4);
                    vp_Timer.Handle _handle = (vp_Timer.Handle)translator.GetObject(L, 5, typeof(vp_Timer.Handle));
                    
                    vp_Timer.In( _delay, _callback, _arguments, _id, _handle );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& translator.Assignable<vp_Timer.ArgCallback>(L, 2)&& translator.Assignable<System.Object>(L, 3)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
                {
                    float _delay = (float)LuaAPI.lua_tonumber(L, 1);
                    vp_Timer.ArgCallback _callback = translator.GetDelegate<vp_Timer.ArgCallback>(L, 2);
                    System.Object _arguments = translator.GetObject(L, 3, typeof(System.Object));
                    int _id = LuaAPI.xlua_tointeger(L, 4);
                    
                    vp_Timer.In( _delay, _callback, _arguments, _id );
                    
                    
                    
                    return 0;
                }
                // Six arguments are accepted only by this branch, which needs numbers in both
                // slots 4 and 5 and a Handle in slot 6.
                if(gen_param_count == 6&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& translator.Assignable<vp_Timer.ArgCallback>(L, 2)&& translator.Assignable<System.Object>(L, 3)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER&& translator.Assignable<vp_Timer.Handle>(L, 6)) 
                {
                    float _delay = (float)LuaAPI.lua_tonumber(L, 1);
                    vp_Timer.ArgCallback _callback = translator.GetDelegate<vp_Timer.ArgCallback>(L, 2);
                    System.Object _arguments = translator.GetObject(L, 3, typeof(System.Object));
                    int _id = LuaAPI.xlua_tointeger(L, 4);
                    float _repeatDelay = (float)LuaAPI.lua_tonumber(L, 5);
                    vp_Timer.Handle _handle = (vp_Timer.Handle)translator.GetObject(L, 6, typeof(vp_Timer.Handle));
                    
                    vp_Timer.In( _delay, _callback, _arguments, _id, _repeatDelay, _handle );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 5&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& translator.Assignable<vp_Timer.ArgCallback>(L, 2)&& translator.Assignable<System.Object>(L, 3)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER) 
                {
                    float _delay = (float)LuaAPI.lua_tonumber(L, 1);
                    vp_Timer.ArgCallback _callback = translator.GetDelegate<vp_Timer.ArgCallback>(L, 2);
                    System.Object _arguments = translator.GetObject(L, 3, typeof(System.Object));
                    int _id = LuaAPI.xlua_tointeger(L, 4);
                    float _repeatDelay = (float)LuaAPI.lua_tonumber(L, 5);
                    
                    vp_Timer.In( _delay, _callback, _arguments, _id, _repeatDelay );
                    
                    
                    
                    return 0;
                }
                
			    
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Every count outside two to six, or any mix of types no branch accepts, ends here as
            // a Lua error naming vp_Timer.In.
            return LuaAPI.luaL_error(L, "invalid arguments to vp_Timer.In!");
        }
        
        /// <summary>
        /// Passes slot 1 to vp_Timer.Start as a Handle with no count or type check, so a value that
        /// is not a Handle fails in the cast and becomes a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Start_xlua_st_(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                vp_Timer.Handle _handle = (vp_Timer.Handle)translator.GetObject(L, 1, typeof(vp_Timer.Handle));
                
                    
                    vp_Timer.Start( _handle );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// With no arguments it calls the parameterless overload. With one argument it needs a
        /// string or nil, and anything else reaches the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CancelAll_xlua_st_(RealStatePtr L)
        {
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
            
                if(gen_param_count == 0) 
                {
                    
                    vp_Timer.CancelAll(  );
                    
                    
                    
                    return 0;
                }
                // nil passes this check, so CancelAll(nil) from Lua reaches the tagged overload
                // with whatever lua_tostring gives for a nil slot, not the parameterless one.
                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)) 
                {
                    string _tag = LuaAPI.lua_tostring(L, 1);
                    
                    vp_Timer.CancelAll( _tag );
                    
                    
                    
                    return 0;
                }
                
			    
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to vp_Timer.CancelAll!");
        }
        
        /// <summary>
        /// Ignores anything on the stack and calls DestroyAll. It needs no translator because
        /// nothing is read or pushed.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DestroyAll_xlua_st_(RealStatePtr L)
        {
            try {
                
                    
                    vp_Timer.DestroyAll(  );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Returns the Stats value from vp_Timer to Lua as one result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_EditorGetStats_xlua_st_(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                    
                    vp_Timer.Stats gen_ret = vp_Timer.EditorGetStats(  );
                    // The translator decides how the Stats value is represented on the Lua side.
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Takes a method id from slot 1 and returns the matching description string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_EditorGetMethodInfo_xlua_st_(RealStatePtr L)
        {
            try {
                
                    // Slot 1 is read as an integer with no type check, so any value is converted
                    // and passed to EditorGetMethodInfo.
                    int _methodId = LuaAPI.xlua_tointeger(L, 1);
                    
                    string gen_ret = vp_Timer.EditorGetMethodInfo( _methodId );
                    // The C# string is pushed as a Lua string, as the single return value.
                    LuaAPI.lua_pushstring(L, gen_ret);
                        
                    
                    
                    
                    return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Maps a position from slot 1 to a method id and returns it as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_EditorGetMethodId_xlua_st_(RealStatePtr L)
        {
            try {
                
                    // No type check here either, so whatever the integer conversion yields for
                    // slot 1 is used as the position.
                    int _nth = LuaAPI.xlua_tointeger(L, 1);
                    
                    int gen_ret = vp_Timer.EditorGetMethodId( _nth );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Instance handlers take the vp_Timer from slot 1, so Lua calls such as
        /// timer:DOComplete(true) count self as the first argument.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOComplete(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Read before the try block with a direct cast of the stored object, so the target is
            // fixed before any overload check.
            vp_Timer gen_to_be_invoked = (vp_Timer)translator.FastGetCSObj(L, 1);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
		    try {
            
                // A count of 2 means one real argument after self, and it must be a Lua boolean; a
                // count of 1 calls the overload with no argument.
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                {
                    bool _withCallbacks = LuaAPI.lua_toboolean(L, 2);
                    
                        int gen_ret = gen_to_be_invoked.DOComplete( _withCallbacks );
                        // Each DO method on vp_Timer returns an int, which is pushed back so Lua
                        // gets it as the call's single result.
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 1) 
                {
                    
                        int gen_ret = gen_to_be_invoked.DOComplete(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to vp_Timer.DOComplete!");
        }
        
        /// <summary>
        /// Same pattern as DOComplete: an optional boolean after self picks between the two DOKill
        /// overloads.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOKill(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            vp_Timer gen_to_be_invoked = (vp_Timer)translator.FastGetCSObj(L, 1);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
		    try {
            
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                {
                    bool _complete = LuaAPI.lua_toboolean(L, 2);
                    
                        int gen_ret = gen_to_be_invoked.DOKill( _complete );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 1) 
                {
                    
                        int gen_ret = gen_to_be_invoked.DOKill(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to vp_Timer.DOKill!");
        }
        
        /// <summary>
        /// No argument check: extra Lua arguments after self are ignored and the no-argument DOFlip
        /// runs.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOFlip(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            vp_Timer gen_to_be_invoked = (vp_Timer)translator.FastGetCSObj(L, 1);
            
		    try {
                
                    
                        int gen_ret = gen_to_be_invoked.DOFlip(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Accepts a target position and an optional play flag after self.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOGoto(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            vp_Timer gen_to_be_invoked = (vp_Timer)translator.FastGetCSObj(L, 1);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
		    try {
            
                // The three-slot form is tested first, so DOGoto(t, true) passes the flag, while
                // DOGoto(t) with count 2 uses the one-argument overload.
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    // The Lua number is narrowed to float before reaching DOGoto.
                    float _to = (float)LuaAPI.lua_tonumber(L, 2);
                    bool _andPlay = LuaAPI.lua_toboolean(L, 3);
                    
                        int gen_ret = gen_to_be_invoked.DOGoto( _to, _andPlay );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    float _to = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        int gen_ret = gen_to_be_invoked.DOGoto( _to );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to vp_Timer.DOGoto!");
        }
        
        /// <summary>
        /// Like DOFlip, this and the next three handlers take no arguments and ignore any extra
        /// ones pushed after self.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOPause(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            vp_Timer gen_to_be_invoked = (vp_Timer)translator.FastGetCSObj(L, 1);
            
		    try {
                
                    
                        int gen_ret = gen_to_be_invoked.DOPause(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOPlay(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            vp_Timer gen_to_be_invoked = (vp_Timer)translator.FastGetCSObj(L, 1);
            
		    try {
                
                    
                        int gen_ret = gen_to_be_invoked.DOPlay(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOPlayBackwards(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            vp_Timer gen_to_be_invoked = (vp_Timer)translator.FastGetCSObj(L, 1);
            
		    try {
                
                    
                        int gen_ret = gen_to_be_invoked.DOPlayBackwards(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOPlayForward(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            vp_Timer gen_to_be_invoked = (vp_Timer)translator.FastGetCSObj(L, 1);
            
		    try {
                
                    
                        int gen_ret = gen_to_be_invoked.DOPlayForward(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// An optional boolean after self chooses between the two DORestart overloads, and any
        /// other shape raises the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DORestart(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            vp_Timer gen_to_be_invoked = (vp_Timer)translator.FastGetCSObj(L, 1);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
		    try {
            
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                {
                    bool _includeDelay = LuaAPI.lua_toboolean(L, 2);
                    
                        int gen_ret = gen_to_be_invoked.DORestart( _includeDelay );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 1) 
                {
                    
                        int gen_ret = gen_to_be_invoked.DORestart(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to vp_Timer.DORestart!");
        }
        
        /// <summary>
        /// Same shape as DORestart: count 2 with a boolean, or count 1 with none.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DORewind(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            vp_Timer gen_to_be_invoked = (vp_Timer)translator.FastGetCSObj(L, 1);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
		    try {
            
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                {
                    bool _includeDelay = LuaAPI.lua_toboolean(L, 2);
                    
                        int gen_ret = gen_to_be_invoked.DORewind( _includeDelay );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 1) 
                {
                    
                        int gen_ret = gen_to_be_invoked.DORewind(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to vp_Timer.DORewind!");
        }
        
        /// <summary>
        /// Takes no arguments beyond self and returns DOSmoothRewind's integer result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOSmoothRewind(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            vp_Timer gen_to_be_invoked = (vp_Timer)translator.FastGetCSObj(L, 1);
            
		    try {
                
                    
                        int gen_ret = gen_to_be_invoked.DOSmoothRewind(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Takes no arguments beyond self and returns DOTogglePause's integer result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOTogglePause(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            vp_Timer gen_to_be_invoked = (vp_Timer)translator.FastGetCSObj(L, 1);
            
		    try {
                
                    
                        int gen_ret = gen_to_be_invoked.DOTogglePause(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Getter for WasAddedCorrectly. Unlike the method handlers it reads self inside the try
        /// block, so a failing read becomes a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_WasAddedCorrectly(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                vp_Timer gen_to_be_invoked = (vp_Timer)translator.FastGetCSObj(L, 1);
                // The C# bool becomes a Lua boolean, the single value this getter returns.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.WasAddedCorrectly);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Static getter: nothing is read from the stack, and the current static value is pushed as
        /// an integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_MaxEventsPerFrame(RealStatePtr L)
        {
		    try {
                LuaAPI.xlua_pushinteger(L, vp_Timer.MaxEventsPerFrame);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Static setter registered for MaxEventsPerFrame on the class table.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_MaxEventsPerFrame(RealStatePtr L)
        {
		    try {
                
                    // The new value is read from slot 1 as an integer with no type check, and
                    // stored straight into the static field of vp_Timer.
                    vp_Timer.MaxEventsPerFrame = LuaAPI.xlua_tointeger(L, 1);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // A setter gives nothing back to Lua, so zero values are reported.
            return 0;
        }
		
    }
}
