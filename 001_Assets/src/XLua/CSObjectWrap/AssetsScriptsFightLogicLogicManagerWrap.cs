/*
 * Exposes the fight LogicManager class to Lua through xLua. __Register fills the per-instance
 * tables with method, getter and setter names, then builds the class table with a constructor,
 * binding every name to one static callback in this class. Each callback takes the same path: it
 * finds the ObjectTranslator for the calling Lua state and takes the LogicManager instance from
 * stack slot 1. It then reads any argument from slot 2, calls the C# member, pushes a result if
 * there is one and returns how many values it pushed. An exception thrown during a call becomes a
 * Lua error carrying the exception text. __Register has to run against a Lua state before scripts
 * can use these names.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    /// <summary>
    /// Holds no fields. All binding work is in static callbacks that receive a raw Lua state
    /// pointer, so one wrapper serves every Lua state and every LogicManager instance.
    /// </summary>
    public class AssetsScriptsFightLogicLogicManagerWrap 
    {
        
        
        public AssetsScriptsFightLogicLogicManagerWrap()
        {
        }

        /// <summary>
        /// Registration is two paired phases that must keep their order. Instance members go
        /// between BeginObjectRegister and EndObjectRegister, then class-level members go between
        /// BeginClassRegister and EndClassRegister. The translator found for L is the same one the
        /// callbacks later use to map Lua userdata back to LogicManager objects.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(Assets.Scripts.Fight.Logic.LogicManager);
			// The counts reserve table space: 0 metamethods, 29 methods, 5 getters and 2 setters,
			// matching the RegisterFunc calls that follow, with -1 passed as the last argument.
			// When a member is added or removed below, these numbers need to change with it.
			Utils.BeginObjectRegister(type, L, translator, 0, 29, 5, 2, -1);
			
			// Each string is the exact name Lua scripts use with colon syntax, as in
			// manager:Init(), which puts the instance in slot 1. Editing a string renames the
			// Lua-side API while the C# method keeps its name.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartGame", _m_StartGame);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "EndGame", _m_EndGame);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReqHeartBeat", _m_ReqHeartBeat);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReqPlayerLoadReady", _m_ReqPlayerLoadReady);
            // From here on, several entries take one value after the instance, read from stack
            // slot 2.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReqPickup", _m_ReqPickup);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReqScore", _m_ReqScore);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReqDive", _m_ReqDive);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReqPickupSuccess", _m_ReqPickupSuccess);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReqReboundSuccess", _m_ReqReboundSuccess);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReqChipoutSuccess", _m_ReqChipoutSuccess);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReqResetRoundTime", _m_ReqResetRoundTime);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SyncBallState", _m_SyncBallState);
            // The three Process*Result entries take protocol message objects (sc_10326, sc_10330
            // and sc_10335) rather than numbers. Lua must therefore pass values the translator can
            // turn into those C# types.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ProcessPickupResult", _m_ProcessPickupResult);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReqPlayerLeave", _m_ReqPlayerLeave);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SyncPlayerState", _m_SyncPlayerState);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ProcessReboundResult", _m_ProcessReboundResult);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ProcessChipoutResult", _m_ProcessChipoutResult);
            // Two lookups return a LogicPlayer. GetPlayerInfoByLocation keys on an int location
            // and GetPlayerInfo on a 64-bit id, so a Lua caller has to pick the one matching the
            // key it holds.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPlayerInfoByLocation", _m_GetPlayerInfoByLocation);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPlayerInfo", _m_GetPlayerInfo);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "HasBall", _m_HasBall);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsNeedCalc", _m_IsNeedCalc);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsNeedSync", _m_IsNeedSync);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitPlayer", _m_InitPlayer);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddViewPlayer", _m_AddViewPlayer);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveViewPlayer", _m_RemoveViewPlayer);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitBall", _m_InitBall);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ProcessPveIronSocre", _m_ProcessPveIronSocre);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ProcessPveScore", _m_ProcessPveScore);
			
			
			// Getters make these members read like fields in Lua, as in manager.Ball, with no call
			// syntax. All five can be read, but only matchPlayerList and captionId get a setter
			// below. PlayerList, Ball and Match have no C# setter registered here.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "PlayerList", _g_get_PlayerList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Ball", _g_get_Ball);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Match", _g_get_Match);
            // The lowercase names mirror the C# member casing; Lua lookups are case-sensitive, so
            // manager.MatchPlayerList would not find this entry.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "matchPlayerList", _g_get_matchPlayerList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "captionId", _g_get_captionId);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "matchPlayerList", _s_set_matchPlayerList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "captionId", _s_set_captionId);
            
			// The five nulls pass no extra indexing hooks, so member lookups on an instance rely
			// on the tables filled above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The class table gets __CreateInstance as its constructor, with room for one class
		    // field and no static getters or setters. This matches the single RegisterObject call
		    // below.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			// Lets Lua read the System.Type object for LogicManager straight from the class table,
			// with no instance needed.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(Assets.Scripts.Fight.Logic.LogicManager));
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Runs when Lua calls the class table to build an object. A stack height of exactly 1
        /// means no constructor arguments beyond the value that comes with the call itself. On
        /// success it pushes the new object and returns 1, the number of results Lua receives.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    Assets.Scripts.Fight.Logic.LogicManager gen_ret = new Assets.Scripts.Fight.Logic.LogicManager();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // The message joins the prefix with the exception's ToString text, so the Lua
                // error carries the type, message and stack trace of whatever the constructor
                // threw.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached for every stack height other than 1. For example, passing one constructor
            // argument leaves two values on the stack and lands here.
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Fight.Logic.LogicManager constructor!");
            
        }
        
        
        
        /// <summary>
        /// Parameterless methods like this one read only the instance from slot 1, call through and
        /// return 0, because nothing is pushed back to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Init(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// FastGetCSObj resolves the userdata in slot 1 to its C# object. The cast expects a
			// colon call on a LogicManager, so a dot call such as manager.Init() leaves slot 1
			// empty.
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                gen_to_be_invoked.Init(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Same shape as Init. The wrapper itself enforces no order among Init, StartGame and
        /// EndGame; each name simply forwards when called.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_StartGame(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                gen_to_be_invoked.StartGame(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Like the other void calls it returns 0, so a Lua line such as local r =
        /// manager:EndGame() leaves r as nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_EndGame(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                gen_to_be_invoked.EndGame(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// The stack height is never checked here, so any extra Lua arguments after the instance
        /// are ignored rather than rejected.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReqHeartBeat(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                gen_to_be_invoked.ReqHeartBeat(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Another zero-argument forward: nothing Lua passes after the instance reaches the C#
        /// method.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReqPlayerLoadReady(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                gen_to_be_invoked.ReqPlayerLoadReady(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// The id is read as a 32-bit int from slot 2. That differs from the Int64 ids taken by
        /// GetPlayerInfo and RemoveViewPlayer, so the two kinds of id travel through different
        /// conversions.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReqPickup(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                // xlua_tointeger converts the Lua number in slot 2; manager:ReqPickup(7) passes 7.
                int _id = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_invoked.ReqPickup( _id );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards one int read from slot 2. For example, manager:ReqScore(3) calls ReqScore(3)
        /// and returns no values to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReqScore(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                int _point = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_invoked.ReqScore( _point );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// The serial value comes from slot 2 as an int and is handed on unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReqDive(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                int _serial = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_invoked.ReqDive( _serial );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// No arguments beyond the instance. Compare ReqReboundSuccess and ReqChipoutSuccess below,
        /// which each carry a target value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReqPickupSuccess(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                gen_to_be_invoked.ReqPickupSuccess(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads one int target from slot 2. The wrapper does not check its range; whatever integer
        /// Lua supplies reaches the C# method.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReqReboundSuccess(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                int _target = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_invoked.ReqReboundSuccess( _target );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Same argument handling as ReqReboundSuccess: one int target from slot 2 and no return
        /// values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReqChipoutSuccess(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                int _target = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_invoked.ReqChipoutSuccess( _target );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Zero-argument forward; returns 0 results to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReqResetRoundTime(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                gen_to_be_invoked.ReqResetRoundTime(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Takes nothing from Lua beyond the instance, so whatever ball state it works with comes
        /// from the LogicManager side.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SyncBallState(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                gen_to_be_invoked.SyncBallState(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// GetObject turns slot 2 into a Protocol.sc_10326, and the explicit cast follows it inside
        /// the try. If the cast throws, the exception comes back to Lua as an error instead of
        /// leaving the callback.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ProcessPickupResult(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                Protocol.sc_10326 _sc = (Protocol.sc_10326)translator.GetObject(L, 2, typeof(Protocol.sc_10326));
                gen_to_be_invoked.ProcessPickupResult( _sc );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Zero-argument forward; returns 0 results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReqPlayerLeave(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                gen_to_be_invoked.ReqPlayerLeave(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Expects a LogicPlayer in slot 2. A value Lua got back from GetPlayerInfo or
        /// GetPlayerInfoByLocation has that type and can be passed straight back here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SyncPlayerState(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                Assets.Scripts.Fight.Logic.LogicPlayer _player = (Assets.Scripts.Fight.Logic.LogicPlayer)translator.GetObject(L, 2, typeof(Assets.Scripts.Fight.Logic.LogicPlayer));
                gen_to_be_invoked.SyncPlayerState( _player );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Same pattern as ProcessPickupResult, but slot 2 must convert to Protocol.sc_10330.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ProcessReboundResult(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                Protocol.sc_10330 _sc = (Protocol.sc_10330)translator.GetObject(L, 2, typeof(Protocol.sc_10330));
                gen_to_be_invoked.ProcessReboundResult( _sc );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Same pattern again with Protocol.sc_10335 as the expected message type in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ProcessChipoutResult(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                Protocol.sc_10335 _sc = (Protocol.sc_10335)translator.GetObject(L, 2, typeof(Protocol.sc_10335));
                gen_to_be_invoked.ProcessChipoutResult( _sc );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads the location as an int, then pushes the LogicPlayer result through the translator
        /// and returns 1, so Lua receives exactly one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetPlayerInfoByLocation(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                int _location = LuaAPI.xlua_tointeger(L, 2);
                Assets.Scripts.Fight.Logic.LogicPlayer gen_ret = gen_to_be_invoked.GetPlayerInfoByLocation( _location );
                translator.Push(L, gen_ret);
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads the id with lua_toint64 so the full 64-bit value reaches GetPlayerInfo. Narrowing
        /// it to int, as the location-based lookup does, would lose ids beyond the 32-bit range.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetPlayerInfo(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                System.Int64 _id = LuaAPI.lua_toint64(L, 2);
                Assets.Scripts.Fight.Logic.LogicPlayer gen_ret = gen_to_be_invoked.GetPlayerInfo( _id );
                translator.Push(L, gen_ret);
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// The bool result is pushed as a native Lua boolean with lua_pushboolean, with no
        /// translator involved. Lua can therefore test it directly in an if statement.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HasBall(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                // The player location is an int from slot 2, the same kind of key
                // GetPlayerInfoByLocation takes.
                int _playerLocation = LuaAPI.xlua_tointeger(L, 2);
                bool gen_ret = gen_to_be_invoked.HasBall( _playerLocation );
                LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Returns one Lua boolean from a parameterless C# call.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsNeedCalc(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                bool gen_ret = gen_to_be_invoked.IsNeedCalc(  );
                LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Same shape as IsNeedCalc: no arguments and one boolean result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsNeedSync(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                bool gen_ret = gen_to_be_invoked.IsNeedSync(  );
                LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Zero-argument forward; returns 0 results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitPlayer(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                gen_to_be_invoked.InitPlayer(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Takes a Protocol.UnitInfo from slot 2. That is the element type of matchPlayerList, so
        /// entries from that list are values Lua can pass here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddViewPlayer(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                Protocol.UnitInfo unit = (Protocol.UnitInfo)translator.GetObject(L, 2, typeof(Protocol.UnitInfo));
                gen_to_be_invoked.AddViewPlayer( unit );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads the id as Int64 with lua_toint64, matching GetPlayerInfo rather than the int ids
        /// used by ReqPickup.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveViewPlayer(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                System.Int64 id = LuaAPI.lua_toint64(L, 2);
                gen_to_be_invoked.RemoveViewPlayer( id );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// The state is an int from slot 2, forwarded without any check in the wrapper.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitBall(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                int _state = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_invoked.InitBall( _state );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Zero-argument forward. The Lua name is spelled exactly as the C# method, so scripts must
        /// use ProcessPveIronSocre as written.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ProcessPveIronSocre(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                gen_to_be_invoked.ProcessPveIronSocre(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Zero-argument forward; returns 0 results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ProcessPveScore(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
            
            try {
                
                
                gen_to_be_invoked.ProcessPveScore(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Unlike the method callbacks, getters fetch the instance inside the try. The normal path
        /// falls through to return 1 after pushing one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_PlayerList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
                // Whatever PlayerList holds is pushed through the translator as a single Lua
                // value.
                translator.Push(L, gen_to_be_invoked.PlayerList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the Ball property value and returns one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Ball(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Ball);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the Match property value and returns one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Match(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Match);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The getter pushes the list object through the translator. Its setter partner below
        /// accepts the same List&lt;Protocol.UnitInfo&gt; type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_matchPlayerList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.matchPlayerList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// captionId is pushed with lua_pushint64, so its full 64-bit value survives the trip to
        /// Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_captionId(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.captionId);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Setters read the new value from slot 2, with slot 1 still the instance, and return 0.
        /// The value must be something the translator can turn into List&lt;Protocol.UnitInfo&gt;,
        /// and the cast is inside the try so a failed conversion becomes a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_matchPlayerList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.matchPlayerList = (System.Collections.Generic.List<Protocol.UnitInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<Protocol.UnitInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Uses lua_toint64, the same width the getter pushes, so a round trip keeps the value
        /// intact. For example, manager.captionId = 42 stores 42 and reading it back yields 42.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_captionId(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				Assets.Scripts.Fight.Logic.LogicManager gen_to_be_invoked = (Assets.Scripts.Fight.Logic.LogicManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.captionId = LuaAPI.lua_toint64(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
