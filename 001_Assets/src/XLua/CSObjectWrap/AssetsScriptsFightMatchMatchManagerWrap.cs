/*
 * Exposes MatchManager to Lua scripts through xLua: __Register fills an object table with 38
 * methods, 30 property getters and 28 setters, and a class table with a constructor, the
 * System.Type and a static Instance getter. Each exposed member is a static callback that looks up
 * the ObjectTranslator bound to the Lua state, reads its arguments from the Lua stack, calls
 * MatchManager, pushes any result and returns how many values it pushed. Instance members take the
 * receiver from slot 1 and their arguments from slot 2 onward. Overloaded members choose a C# call
 * by counting stack slots and testing slot types. A C# exception raised inside a call becomes a
 * Lua error carrying the exception text, so scripts can trap it with pcall.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using System;
using XLua;
using System.Collections.Generic;
using DG.Tweening;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no state of its own: every member is static, and each callback gets what it needs from
    /// the translator found for the incoming Lua state pointer. __Register has to run for a Lua
    /// state before scripts in that state can reach any member listed here.
    /// </summary>
    public class AssetsScriptsFightMatchMatchManagerWrap
    {
        public static void __Register(RealStatePtr L)
        {
			// The translator is found from the state pointer, so registration and the later
			// callbacks on this state resolve through the same pool lookup.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Both the object table and the class table below are keyed by this Type, so the two
			// registration blocks describe the same C# class.
			System.Type type = typeof(Assets.Scripts.Fight.Match.MatchManager);
			// The size arguments are 0 metamethods, then the counts of the METHOD_IDX, GETTER_IDX
			// and SETTER_IDX entries that follow: 38, 30 and 28. When a member is added to or
			// removed from one of those blocks, the matching number here has to change with it.
			Utils.BeginObjectRegister(type, L, translator, 0, 38, 30, 28, -1);
			
			// The string is the key Lua scripts use to look the member up, so renaming the C#
			// method does not rename its Lua entry, and the callback is what runs under that key.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPlayerById", _m_GetPlayerById);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPlayerByLocation", _m_GetPlayerByLocation);
			// SetLogicMatch and the logicMatch setter registered further down are two separate
			// routes into the same object: the method goes through MatchManager code, and the
			// setter writes the field directly.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetLogicMatch", _m_SetLogicMatch);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeMap", _m_ChangeMap);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Start1V1", _m_Start1V1);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Start3V3", _m_Start3V3);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "BeforeHeroLeaveScene", _m_BeforeHeroLeaveScene);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitPlayerMark", _m_InitPlayerMark);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPlayerToMarked", _m_GetPlayerToMarked);
			// GetPlayerListBy, AddSceneEffect and AddEffect are registered once by name, and their
			// callbacks split the call into C# overloads by argument count.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPlayerListBy", _m_GetPlayerListBy);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPlayerTeammates", _m_GetPlayerTeammates);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddPlayer", _m_AddPlayer);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemovePlayer", _m_RemovePlayer);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddBall", _m_AddBall);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InteruptAllPlayer", _m_InteruptAllPlayer);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CanShoot", _m_CanShoot);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsInMatchGame", _m_IsInMatchGame);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckInitOver", _m_CheckInitOver);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddSceneEffect", _m_AddSceneEffect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsMapNeedSyn", _m_IsMapNeedSyn);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeMatchAct", _m_ChangeMatchAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateAiInfo", _m_UpdateAiInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddAiLocation", _m_AddAiLocation);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveAiLocation", _m_RemoveAiLocation);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddEffect", _m_AddEffect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveEffect", _m_RemoveEffect);
			// From here to the end of the method block, the DO-prefixed entries act on the
			// MatchManager instance itself and give their integer result back to Lua.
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
			
			
			// Thirty getters follow. PlayerList and Fps appear here but have no entry in the
			// setter block, so Lua can read them and has no setter to run for an assignment.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "PlayerList", _g_get_PlayerList);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Fps", _g_get_Fps);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "bluePlayerList", _g_get_bluePlayerList);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "redPlayerList", _g_get_redPlayerList);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ballBirthPos", _g_get_ballBirthPos);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curHoldTime", _g_get_curHoldTime);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "fieldObj", _g_get_fieldObj);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "hero", _g_get_hero);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "lanbanObj", _g_get_lanbanObj);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "mainBall", _g_get_mainBall);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curMapConf", _g_get_curMapConf);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "preMapId", _g_get_preMapId);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curMapId", _g_get_curMapId);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "mapType", _g_get_mapType);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "pvpMatchType", _g_get_pvpMatchType);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "pickUpDist", _g_get_pickUpDist);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "logicMatch", _g_get_logicMatch);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "matchActDict", _g_get_matchActDict);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curMatchAct", _g_get_curMatchAct);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curMatchActType", _g_get_curMatchActType);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "gamePhase", _g_get_gamePhase);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curMatchAiAgent", _g_get_curMatchAiAgent);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "roundEndType", _g_get_roundEndType);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curHoldTeamSide", _g_get_curHoldTeamSide);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "preHoldTeamSide", _g_get_preHoldTeamSide);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curShootSide", _g_get_curShootSide);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "isReady", _g_get_isReady);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "shootPlayerLocation", _g_get_shootPlayerLocation);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "aiLocations", _g_get_aiLocations);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "hostLocation", _g_get_hostLocation);
            
			// The setter block repeats the getter names except PlayerList and Fps, which gives 28
			// entries. A setter writes the field directly and does not call a MatchManager method.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "bluePlayerList", _s_set_bluePlayerList);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "redPlayerList", _s_set_redPlayerList);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ballBirthPos", _s_set_ballBirthPos);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "curHoldTime", _s_set_curHoldTime);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "fieldObj", _s_set_fieldObj);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "hero", _s_set_hero);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "lanbanObj", _s_set_lanbanObj);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "mainBall", _s_set_mainBall);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "curMapConf", _s_set_curMapConf);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "preMapId", _s_set_preMapId);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "curMapId", _s_set_curMapId);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "mapType", _s_set_mapType);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "pvpMatchType", _s_set_pvpMatchType);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "pickUpDist", _s_set_pickUpDist);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "logicMatch", _s_set_logicMatch);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "matchActDict", _s_set_matchActDict);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "curMatchAct", _s_set_curMatchAct);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "curMatchActType", _s_set_curMatchActType);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "gamePhase", _s_set_gamePhase);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "curMatchAiAgent", _s_set_curMatchAiAgent);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "roundEndType", _s_set_roundEndType);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "curHoldTeamSide", _s_set_curHoldTeamSide);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "preHoldTeamSide", _s_set_preHoldTeamSide);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "curShootSide", _s_set_curShootSide);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "isReady", _s_set_isReady);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "shootPlayerLocation", _s_set_shootPlayerLocation);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "aiLocations", _s_set_aiLocations);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "hostLocation", _s_set_hostLocation);
            
			// Closes the object tables opened by BeginObjectRegister. The five trailing hooks are
			// passed as null, so no custom indexers are installed for this type.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Opens the class table with __CreateInstance as the creator. The three counts are one
		    // class field (UnderlyingSystemType), one static getter (Instance) and no static
		    // setters, which matches the two registrations below.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 0);
            
			
			// Lets a Lua script get the System.Type for MatchManager as a plain field on the class
			// table.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(Assets.Scripts.Fight.Match.MatchManager));
			// Instance is registered only as a class getter, so Lua can read
			// MatchManager.Instance, and no static setter exists to replace it from Lua.
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", _g_get_Instance);
            
			
			// The object registration pair is closed before the class pair opens. This call closes
			// the class pair, so keep the Begin and End calls paired and in this order.
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// Runs when Lua calls the class table as a function. The class table itself occupies slot
        /// 1, so a stack top of 1 means the script passed no constructor arguments, and that is the
        /// only shape this callback accepts. Example: MatchManager() gives top 1, so a new instance
        /// is pushed and 1 is returned. MatchManager(5) gives top 2, skips the branch and ends in
        /// the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            // The constructor callback has no receiver to read, so the translator is the only
            // thing fetched before the argument check.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                
				// The count includes the class table in slot 1, so 1 here means zero constructor
				// arguments.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					Assets.Scripts.Fight.Match.MatchManager gen_ret = new Assets.Scripts.Fight.Match.MatchManager();
					// Pushing the new object hands it to Lua as the single result of the
					// constructor call.
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				// String concatenation calls the exception's ToString, so the Lua error text holds
				// the exception type, its message and the C# stack trace.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached when no argument shape matched. No instance has been created at this point.
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Fight.Match.MatchManager constructor!");
            
        }
        
        
        /// <summary>
        /// Looks a player up by a 64-bit id. The id is read with lua_toint64, so values outside the
        /// int range are not narrowed on the way in, and the PlayerController that GetPlayerById
        /// returns is pushed as the single result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetPlayerById(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Lua calls instance methods as obj:Method(...), which puts the object in slot 1. Here
            // the receiver is read before the try block begins, while getters and setters read
            // theirs inside the try.
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
			    
			    // Slot 2 is converted without a prior type check, so whatever lua_toint64 makes of
			    // the value is what the lookup receives.
			    long _id = LuaAPI.lua_toint64(L, 2);
			    
                Assets.Scripts.Fight.Player.PlayerController gen_ret = gen_to_be_invoked.GetPlayerById( _id );
                translator.Push(L, gen_ret);
			    
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // One value was pushed, so Lua sees exactly one return value from this call.
            return 1;
        }
        
        
        /// <summary>
        /// Same shape as the id lookup, except the key is an int location read with xlua_tointeger
        /// rather than a 64-bit id.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetPlayerByLocation(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
			    
			    // A location is a 32-bit int, the same type used by AddAiLocation,
			    // RemoveAiLocation and the hostLocation and shootPlayerLocation fields in this
			    // wrapper.
			    int _location = LuaAPI.xlua_tointeger(L, 2);
			    
                Assets.Scripts.Fight.Player.PlayerController gen_ret = gen_to_be_invoked.GetPlayerByLocation( _location );
                translator.Push(L, gen_ret);
			    
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Forwards a LogicMatch from slot 2 and returns 0 because the C# method returns nothing.
        /// Assigning logicMatch through the property setter below stores the field without passing
        /// through this method.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetLogicMatch(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
			    
			    // GetObject is asked for the exact LogicMatch type. Its conversion result for slot
			    // 2 is cast and handed to SetLogicMatch unchanged.
			    Assets.Scripts.Fight.Logic.LogicMatch _match = (Assets.Scripts.Fight.Logic.LogicMatch)translator.GetObject(L, 2, typeof(Assets.Scripts.Fight.Logic.LogicMatch));
			    
                gen_to_be_invoked.SetLogicMatch( _match );
			    
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        /// <summary>
        /// Takes an int map id from slot 2 and returns no values. The curMapId and preMapId setters
        /// further down write those fields directly and do not run ChangeMap.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ChangeMap(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
			    
			    int _mapId = LuaAPI.xlua_tointeger(L, 2);
			    
                gen_to_be_invoked.ChangeMap( _mapId );
			    
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        /// <summary>
        /// Takes no arguments and never checks the stack size, so extra values a script passes
        /// after the receiver are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Start1V1(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
                
                gen_to_be_invoked.Start1V1(  );
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        /// <summary>
        /// Shares Start1V1's shape: no arguments are read, nothing is pushed and 0 is returned.
        /// Choosing between the two modes happens on the Lua side by picking which name to call.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Start3V3(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
                
                gen_to_be_invoked.Start3V3(  );
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        /// <summary>
        /// Calls BeforeHeroLeaveScene with no arguments and returns no values. Only a C# exception
        /// in that call reaches the catch below.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_BeforeHeroLeaveScene(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
                
                gen_to_be_invoked.BeforeHeroLeaveScene(  );
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        /// <summary>
        /// Calls InitPlayerMark with no arguments. The stack is not inspected beyond the receiver,
        /// and the call returns no values to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitPlayerMark(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
                
                gen_to_be_invoked.InitPlayerMark(  );
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        /// <summary>
        /// Takes two arguments: the current PlayerController in slot 2 and a List&lt;int&gt; of
        /// locations in slot 3. Both are converted through GetObject with their expected types, and
        /// the PlayerController that GetPlayerToMarked returns is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetPlayerToMarked(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
			    
			    Assets.Scripts.Fight.Player.PlayerController _currPlayer = (Assets.Scripts.Fight.Player.PlayerController)translator.GetObject(L, 2, typeof(Assets.Scripts.Fight.Player.PlayerController));
			    
			    // The location list is converted here and passed straight to GetPlayerToMarked.
			    // This callback builds no copy and checks nothing about the list.
			    System.Collections.Generic.List<int> _locations = (System.Collections.Generic.List<int>)translator.GetObject(L, 3, typeof(System.Collections.Generic.List<int>));
			    
                Assets.Scripts.Fight.Player.PlayerController gen_ret = gen_to_be_invoked.GetPlayerToMarked( _currPlayer, _locations );
                translator.Push(L, gen_ret);
			    
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Overloaded by argument count. With the receiver in slot 1, a stack top of 2 means a team
        /// side alone and a top of 3 means a team side plus a career type. Example:
        /// mm:GetPlayerListBy(side) has top 2 and takes the first branch. mm:GetPlayerListBy(side,
        /// career) has top 3 and takes the second. Four values, or a slot that fails Assignable,
        /// fall through to the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetPlayerListBy(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            var gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
            
            // The count is read once, before the branches, and covers the receiver as well as the
            // arguments.
            int gen_param_count = LuaAPI.lua_gettop(L);
            
		    try {
            
            // Assignable tests slot 2 before Get converts it, so a value that cannot become a
            // TeamSide skips this branch instead of being converted wrongly.
            if(gen_param_count == 2&& translator.Assignable<Assets.Scripts.Fight.Logic.TeamSide>(L, 2)) 
            {
                Assets.Scripts.Fight.Logic.TeamSide _teamSide;translator.Get(L, 2, out _teamSide);
                
                    System.Collections.Generic.List<Assets.Scripts.Fight.Player.PlayerController> gen_ret = gen_to_be_invoked.GetPlayerListBy( _teamSide );
                    translator.Push(L, gen_ret);
                
                return 1;
            }
            // Both typed slots must pass their Assignable checks. If only one passes, neither
            // branch runs and the call ends in the error after the try.
            if(gen_param_count == 3&& translator.Assignable<Assets.Scripts.Fight.Logic.TeamSide>(L, 2)&& translator.Assignable<Assets.Scripts.Fight.Logic.CareerType>(L, 3)) 
            {
                Assets.Scripts.Fight.Logic.TeamSide _teamSide;translator.Get(L, 2, out _teamSide);
                Assets.Scripts.Fight.Logic.CareerType _playerType;translator.Get(L, 3, out _playerType);
                
                    // The two-argument overload narrows the list by career type as well as team
                    // side, and the result is pushed as one list value.
                    System.Collections.Generic.List<Assets.Scripts.Fight.Player.PlayerController> gen_ret = gen_to_be_invoked.GetPlayerListBy( _teamSide, _playerType );
                    translator.Push(L, gen_ret);
                
                return 1;
            }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            // Reached when neither argument shape matched. Nothing is pushed, and Lua receives an
            // error naming this method.
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Fight.Match.MatchManager.GetPlayerListBy!");
        }
        
        
        /// <summary>
        /// Reads the current PlayerController from slot 2 and pushes the
        /// List&lt;PlayerController&gt; that GetPlayerTeammates returns as one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetPlayerTeammates(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
			    
			    Assets.Scripts.Fight.Player.PlayerController _currPlayer = (Assets.Scripts.Fight.Player.PlayerController)translator.GetObject(L, 2, typeof(Assets.Scripts.Fight.Player.PlayerController));
			    
                System.Collections.Generic.List<Assets.Scripts.Fight.Player.PlayerController> gen_ret = gen_to_be_invoked.GetPlayerTeammates( _currPlayer );
                translator.Push(L, gen_ret);
			    
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Hands a LogicPlayer from slot 2 to AddPlayer and returns no values. The bluePlayerList
        /// and redPlayerList setters below replace whole lists and are a separate path from this
        /// method.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddPlayer(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
			    
			    Assets.Scripts.Fight.Logic.LogicPlayer logicPlayer = (Assets.Scripts.Fight.Logic.LogicPlayer)translator.GetObject(L, 2, typeof(Assets.Scripts.Fight.Logic.LogicPlayer));
			    
                gen_to_be_invoked.AddPlayer( logicPlayer );
			    
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        /// <summary>
        /// Removes by the same 64-bit id encoding GetPlayerById reads, so an id obtained in Lua can
        /// be passed to both callbacks without conversion.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemovePlayer(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
			    
			    long _id = LuaAPI.lua_toint64(L, 2);
			    
                gen_to_be_invoked.RemovePlayer( _id );
			    
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        /// <summary>
        /// Passes a LogicBall from slot 2 to AddBall. The mainBall setter below takes a
        /// BallController instead, so the two paths carry different types.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddBall(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
			    
			    Assets.Scripts.Fight.Logic.LogicBall newLogicBall = (Assets.Scripts.Fight.Logic.LogicBall)translator.GetObject(L, 2, typeof(Assets.Scripts.Fight.Logic.LogicBall));
			    
                gen_to_be_invoked.AddBall( newLogicBall );
			    
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        /// <summary>
        /// Calls InteruptAllPlayer with no arguments, and the Lua name matches the C# name exactly
        /// as registered. No values are returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InteruptAllPlayer(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
                
                gen_to_be_invoked.InteruptAllPlayer(  );
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        /// <summary>
        /// Pushes the C# bool with lua_pushboolean, so Lua receives true or false, which keeps
        /// tests such as if mm:CanShoot() then working as plain truth checks.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CanShoot(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
                
                    bool gen_ret = gen_to_be_invoked.CanShoot(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Same pattern as CanShoot: takes no arguments and returns one Lua boolean from
        /// IsInMatchGame.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsInMatchGame(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
                
                    bool gen_ret = gen_to_be_invoked.IsInMatchGame(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Calls CheckInitOver without arguments and returns nothing to Lua. The isReady getter and
        /// setter give separate access to the isReady field.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckInitOver(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
                
                gen_to_be_invoked.CheckInitOver(  );
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        /// <summary>
        /// Overloaded by count. Four slots give a name, a world position and a destroy time, and
        /// three slots give the same without the time. Slot 2 may be nil or a string, and nil
        /// becomes a null name. Slot 4 must have Lua type number, so a numeric string such as "3"
        /// fails the test and ends in the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddSceneEffect(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
		    try {
            
            // lua_type is compared directly rather than converted, so for the time argument only a
            // real Lua number counts.
            if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<UnityEngine.Vector3>(L, 3)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4)) 
            {
                string _name = LuaAPI.lua_tostring(L, 2);
                UnityEngine.Vector3 _worldPos;translator.Get(L, 3, out _worldPos);
                // The Lua number is a double and is narrowed to float. For example, 0.1 arrives as
                // the nearest float, about 0.100000001.
                float _destoryTime = (float)LuaAPI.lua_tonumber(L, 4);
                
                gen_to_be_invoked.AddSceneEffect( _name, _worldPos, _destoryTime );
                
                return 0;
            }
            // The three-slot form calls the two-argument AddSceneEffect, so the destroy time is
            // settled on the C# side and not in this callback.
            if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<UnityEngine.Vector3>(L, 3)) 
            {
                string _name = LuaAPI.lua_tostring(L, 2);
                UnityEngine.Vector3 _worldPos;translator.Get(L, 3, out _worldPos);
                
                gen_to_be_invoked.AddSceneEffect( _name, _worldPos );
                
                return 0;
            }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            // Reached when neither slot count matched or a type test failed. Nothing has been
            // passed to AddSceneEffect at this point.
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Fight.Match.MatchManager.AddSceneEffect!");
        }
        
        
        /// <summary>
        /// Pushes the bool from IsMapNeedSyn as a Lua boolean. No arguments are read.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsMapNeedSyn(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
                
                    bool gen_ret = gen_to_be_invoked.IsMapNeedSyn(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Reads a MatchActType from slot 2 with translator.Get, with no Assignable test first. The
        /// curMatchActType and curMatchAct setters further down write their fields directly without
        /// going through ChangeMatchAct.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ChangeMatchAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
			    
			    Assets.Scripts.Fight.Match.Action.MatchActType actType;translator.Get(L, 2, out actType);
                gen_to_be_invoked.ChangeMatchAct( actType );
			    
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        /// <summary>
        /// Passes a Protocol.UnitInfo from slot 2 to UpdateAiInfo through GetObject with that exact
        /// type, and returns no values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateAiInfo(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
			    
			    Protocol.UnitInfo _unitInfo = (Protocol.UnitInfo)translator.GetObject(L, 2, typeof(Protocol.UnitInfo));
			    
                gen_to_be_invoked.UpdateAiInfo( _unitInfo );
			    
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        /// <summary>
        /// Takes an int location from slot 2. The aiLocations list is also exposed as a property,
        /// so Lua has both this call and direct property access to work with.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddAiLocation(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
			    
			    int _location = LuaAPI.xlua_tointeger(L, 2);
			    
                gen_to_be_invoked.AddAiLocation( _location );
			    
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        /// <summary>
        /// Mirrors AddAiLocation: an int location from slot 2 is passed to RemoveAiLocation, and 0
        /// values are returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveAiLocation(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
			    
			    int _location = LuaAPI.xlua_tointeger(L, 2);
			    
                gen_to_be_invoked.RemoveAiLocation( _location );
			    
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        /// <summary>
        /// Overloaded by count. Five slots give a name, a parent Transform, a local position and a
        /// destroy time, and four slots drop the time. As in AddSceneEffect, the name may be nil,
        /// which becomes null, and the time must have Lua type number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddEffect(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
		    try {
            
            // Every typed slot has to pass before anything is converted, so a failed test on slot
            // 3 or 4 leaves the effect unadded and leads to the error below.
            if(gen_param_count == 5&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<UnityEngine.Transform>(L, 3)&& translator.Assignable<UnityEngine.Vector3>(L, 4)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 5)) 
            {
                string _name = LuaAPI.lua_tostring(L, 2);
                UnityEngine.Transform _parent = (UnityEngine.Transform)translator.GetObject(L, 3, typeof(UnityEngine.Transform));
                UnityEngine.Vector3 _localPos;translator.Get(L, 4, out _localPos);
                // The destroy time goes through the same double-to-float narrowing as in
                // AddSceneEffect.
                float _destoryTime = (float)LuaAPI.lua_tonumber(L, 5);
                
                gen_to_be_invoked.AddEffect( _name, _parent, _localPos, _destoryTime );
                
                return 0;
            }
            if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<UnityEngine.Transform>(L, 3)&& translator.Assignable<UnityEngine.Vector3>(L, 4)) 
            {
                string _name = LuaAPI.lua_tostring(L, 2);
                UnityEngine.Transform _parent = (UnityEngine.Transform)translator.GetObject(L, 3, typeof(UnityEngine.Transform));
                UnityEngine.Vector3 _localPos;translator.Get(L, 4, out _localPos);
                
                // The four-slot form calls the three-argument AddEffect, and the destroy time is
                // left to the C# side.
                gen_to_be_invoked.AddEffect( _name, _parent, _localPos );
                
                return 0;
            }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Fight.Match.MatchManager.AddEffect!");
        }
        
        
        /// <summary>
        /// Reads the effect name with lua_tostring and no type test. A Lua number is turned into
        /// its string form, so RemoveEffect(12) passes "12", and nil gives null.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveEffect(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
			    
			    string _name = LuaAPI.lua_tostring(L, 2);
			    
                gen_to_be_invoked.RemoveEffect( _name );
			    
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        /// <summary>
        /// One optional boolean. With top 2 and slot 2 a real boolean, the value is passed. With
        /// top 1, false is passed as a literal written in this callback. mm:DOComplete(nil) has top
        /// 2 but type nil, so it matches neither branch and ends in the error. The int result is
        /// pushed back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOComplete(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            var gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
		    try {
            
            if(gen_param_count == 2&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2)) 
            {
                bool _withCallbacks = LuaAPI.lua_toboolean(L, 2);
                
                    int gen_ret = gen_to_be_invoked.DOComplete( _withCallbacks );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
                return 1;
            }
            if(gen_param_count == 1) 
            {
                
                    // The no-argument default is fixed here as false, so the value a script gets
                    // by leaving the argument out is decided in this callback.
                    int gen_ret = gen_to_be_invoked.DOComplete( false );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
                return 1;
            }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Fight.Match.MatchManager.DOComplete!");
        }
        
        
        /// <summary>
        /// Same shape as DOComplete: a boolean in slot 2 is passed as given, and with no argument
        /// the literal false is passed. The returned int is handed to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOKill(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            var gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
		    try {
            
            if(gen_param_count == 2&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2)) 
            {
                bool _complete = LuaAPI.lua_toboolean(L, 2);
                
                    int gen_ret = gen_to_be_invoked.DOKill( _complete );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
                return 1;
            }
            if(gen_param_count == 1) 
            {
                
                    // The default for an omitted argument is the false written here. Changing the
                    // C# default would not change what Lua receives.
                    int gen_ret = gen_to_be_invoked.DOKill( false );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
                return 1;
            }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Fight.Match.MatchManager.DOKill!");
        }
        
        
        /// <summary>
        /// Takes no arguments and pushes the int that DOFlip returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOFlip(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
                
                    int gen_ret = gen_to_be_invoked.DOFlip(  );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// With top 3, slot 2 must be a number and slot 3 a boolean, and both are passed. With top
        /// 2, only the number is passed. Example: mm:DOGoto(1.5) has top 2 and calls DOGoto(1.5f).
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOGoto(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            var gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
		    try {
            
            if(gen_param_count == 3&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)) 
            {
                // The target position is narrowed from a Lua double to float before the call.
                float _to = (float)LuaAPI.lua_tonumber(L, 2);
                bool _andPlay = LuaAPI.lua_toboolean(L, 3);
                
                    int gen_ret = gen_to_be_invoked.DOGoto( _to, _andPlay );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
                return 1;
            }
            if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) 
            {
                float _to = (float)LuaAPI.lua_tonumber(L, 2);
                
                    // Unlike DOComplete and DORestart, this branch does not supply the missing
                    // boolean. It calls the one-argument form, so andPlay is left to the C#
                    // signature.
                    int gen_ret = gen_to_be_invoked.DOGoto( _to );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
                return 1;
            }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Fight.Match.MatchManager.DOGoto!");
        }
        
        
        /// <summary>
        /// Takes no arguments and returns one integer, the value DOPause produced.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOPause(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
                
                    int gen_ret = gen_to_be_invoked.DOPause(  );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Same as DOPause in shape: nothing is read past the receiver, and the int from DOPlay is
        /// pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOPlay(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
                
                    int gen_ret = gen_to_be_invoked.DOPlay(  );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Calls DOPlayBackwards with no arguments and pushes its int result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOPlayBackwards(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
                
                    int gen_ret = gen_to_be_invoked.DOPlayBackwards(  );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Calls DOPlayForward with no arguments and pushes its int result for the Lua caller.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOPlayForward(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
                
                    int gen_ret = gen_to_be_invoked.DOPlayForward(  );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// One optional boolean. A real boolean in slot 2 is passed as given, and with no argument
        /// the literal true is passed. Like DOComplete, an explicit nil gives top 2 with the wrong
        /// type and ends in the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DORestart(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            var gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
		    try {
            
            if(gen_param_count == 2&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2)) 
            {
                bool _includeDelay = LuaAPI.lua_toboolean(L, 2);
                
                    int gen_ret = gen_to_be_invoked.DORestart( _includeDelay );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
                return 1;
            }
            if(gen_param_count == 1) 
            {
                
                    // Here the default written in the callback is true, not false as in DOComplete
                    // and DOKill. Lua code that leaves out the argument gets true.
                    int gen_ret = gen_to_be_invoked.DORestart( true );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
                return 1;
            }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Fight.Match.MatchManager.DORestart!");
        }
        
        
        /// <summary>
        /// Same dispatch as DORestart, and leaving out the boolean also passes true. The int result
        /// is pushed either way.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DORewind(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            var gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
		    try {
            
            if(gen_param_count == 2&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2)) 
            {
                bool _includeDelay = LuaAPI.lua_toboolean(L, 2);
                
                    int gen_ret = gen_to_be_invoked.DORewind( _includeDelay );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
                return 1;
            }
            if(gen_param_count == 1) 
            {
                
                    // The omitted-argument default of true is fixed in this line.
                    int gen_ret = gen_to_be_invoked.DORewind( true );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
                return 1;
            }
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Fight.Match.MatchManager.DORewind!");
        }
        
        
        /// <summary>
        /// Takes no arguments and returns the int from DOSmoothRewind.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOSmoothRewind(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
                
                    int gen_ret = gen_to_be_invoked.DOSmoothRewind(  );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Takes no arguments and pushes the int that DOTogglePause returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOTogglePause(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
		    try {
                
                    int gen_ret = gen_to_be_invoked.DOTogglePause(  );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// A static getter, so no receiver is read from the stack. It pushes whatever
        /// MatchManager.Instance refers to when the script reads it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Instance(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
            
			    translator.Push(L, Assets.Scripts.Fight.Match.MatchManager.Instance);
			    
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Read-only from Lua because PlayerList has no setter entry. Unlike the method callbacks,
        /// getters and setters read the receiver inside the try, so a failure there is reported as
        /// a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_PlayerList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
			    translator.Push(L, gen_to_be_invoked.PlayerList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Fps is an int and is pushed with xlua_pushinteger, so Lua sees an integer. No setter is
        /// registered for it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Fps(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                    LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Fps);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current bluePlayerList object. After a script assigns a new list through the
        /// setter, later reads return that newly assigned list.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_bluePlayerList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
			    translator.Push(L, gen_to_be_invoked.bluePlayerList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Same as bluePlayerList but for the redPlayerList field.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_redPlayerList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
			    translator.Push(L, gen_to_be_invoked.redPlayerList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Vector3 is a struct, so reading the field yields a copy, and editing the value in Lua
        /// leaves ballBirthPos unchanged. To change it, a script must assign a whole vector back
        /// through the ballBirthPos setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ballBirthPos(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                    translator.PushUnityEngineVector3(L, gen_to_be_invoked.ballBirthPos);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// curHoldTime is a float and is widened to a Lua double on push, so the value Lua reads
        /// can show float rounding, for example 0.1 reads as about 0.100000001.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_curHoldTime(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
			    LuaAPI.lua_pushnumber(L, gen_to_be_invoked.curHoldTime);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the fieldObj GameObject reference. The matching setter accepts a GameObject from
        /// slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_fieldObj(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
			    translator.Push(L, gen_to_be_invoked.fieldObj);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the PlayerController held in hero. The setter below replaces this reference
        /// directly.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_hero(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
			    translator.Push(L, gen_to_be_invoked.hero);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the lanbanObj GameObject. Its setter converts slot 2 with GetObject for
        /// UnityEngine.GameObject.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_lanbanObj(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
			    translator.Push(L, gen_to_be_invoked.lanbanObj);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes mainBall. The setter takes a BallController, while AddBall takes a LogicBall.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mainBall(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
			    translator.Push(L, gen_to_be_invoked.mainBall);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the Conf.MapConf held in curMapConf. This getter only reads the field, and map
        /// changes go through ChangeMap or the setters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_curMapConf(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
			    translator.Push(L, gen_to_be_invoked.curMapConf);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// preMapId is an int and is pushed with xlua_pushinteger.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_preMapId(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                    LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.preMapId);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// curMapId is an int pushed as a Lua integer. Assigning it from Lua uses the setter below,
        /// not ChangeMap.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_curMapId(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                    LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.curMapId);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// mapType is pushed through a dedicated PushAssetsScriptsFightMatchMapType call rather
        /// than the general Push used for reference fields.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mapType(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                translator.PushAssetsScriptsFightMatchMapType(L, gen_to_be_invoked.mapType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// pvpMatchType uses its own dedicated push method, as mapType does. The setter reads it
        /// back with translator.Get.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_pvpMatchType(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                translator.PushAssetsScriptsConstPvpMatchType(L, gen_to_be_invoked.pvpMatchType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// pickUpDist is a float and is pushed as a Lua number, with the same widening as
        /// curHoldTime.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_pickUpDist(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
			    LuaAPI.lua_pushnumber(L, gen_to_be_invoked.pickUpDist);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the logicMatch field as stored. SetLogicMatch and the logicMatch setter both
        /// affect what this getter later returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_logicMatch(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
			    translator.Push(L, gen_to_be_invoked.logicMatch);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the matchActDict dictionary object. The setter below replaces the whole
        /// dictionary.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_matchActDict(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
			    translator.Push(L, gen_to_be_invoked.matchActDict);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the curMatchAct object. This getter reads only curMatchAct, and curMatchActType
        /// is read separately.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_curMatchAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
			    translator.Push(L, gen_to_be_invoked.curMatchAct);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// curMatchActType is pushed with its dedicated enum push method.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_curMatchActType(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                translator.PushAssetsScriptsFightMatchActionMatchActType(L, gen_to_be_invoked.curMatchActType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// gamePhase is pushed with the dedicated MatchGamePhase push method, and its setter reads
        /// the value with translator.Get.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_gamePhase(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                translator.PushAssetsScriptsFightMatchActionMatchGamePhase(L, gen_to_be_invoked.gamePhase);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the behaviac.MatchAIAgent held in curMatchAiAgent.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_curMatchAiAgent(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
			    translator.Push(L, gen_to_be_invoked.curMatchAiAgent);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// roundEndType is pushed through the general Push rather than a dedicated one. Its setter
        /// reads a RoundEndType with translator.Get.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_roundEndType(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
			    translator.Push(L, gen_to_be_invoked.roundEndType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// curHoldTeamSide goes through the general Push. The same TeamSide type is used by
        /// preHoldTeamSide, curShootSide and GetPlayerListBy.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_curHoldTeamSide(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
			    translator.Push(L, gen_to_be_invoked.curHoldTeamSide);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes preHoldTeamSide, read the same way as curHoldTeamSide but from its own field.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_preHoldTeamSide(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
			    translator.Push(L, gen_to_be_invoked.preHoldTeamSide);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes curShootSide as a TeamSide value through the general Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_curShootSide(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
			    translator.Push(L, gen_to_be_invoked.curShootSide);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// isReady is pushed as a Lua boolean, so scripts receive true or false.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_isReady(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
			    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.isReady);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// shootPlayerLocation is an int and is pushed with xlua_pushinteger.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_shootPlayerLocation(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                    LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.shootPlayerLocation);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the aiLocations List&lt;int&gt;. AddAiLocation and RemoveAiLocation are the
        /// method path, and the setter below replaces the whole list.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_aiLocations(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
			    translator.Push(L, gen_to_be_invoked.aiLocations);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// hostLocation is an int and is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_hostLocation(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                    LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.hostLocation);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Setters take the receiver in slot 1 and the new value in slot 2, push nothing and return
        /// 0. This one converts slot 2 to List&lt;PlayerController&gt; through GetObject and
        /// replaces the bluePlayerList reference outright.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_bluePlayerList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.bluePlayerList = (System.Collections.Generic.List<Assets.Scripts.Fight.Player.PlayerController>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<Assets.Scripts.Fight.Player.PlayerController>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces the redPlayerList reference with the list converted from slot 2, on the same
        /// path as bluePlayerList.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_redPlayerList(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.redPlayerList = (System.Collections.Generic.List<Assets.Scripts.Fight.Player.PlayerController>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<Assets.Scripts.Fight.Player.PlayerController>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Reads a whole Vector3 from slot 2 with translator.Get, and then assigns it in one step.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ballBirthPos(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.ballBirthPos = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// The Lua number is narrowed to float before storing. lua_tonumber is used with no type
        /// check on slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_curHoldTime(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.curHoldTime = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns fieldObj from a GameObject converted out of slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_fieldObj(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.fieldObj = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces hero with the PlayerController converted from slot 2. No MatchManager method
        /// runs as part of this.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_hero(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.hero = (Assets.Scripts.Fight.Player.PlayerController)translator.GetObject(L, 2, typeof(Assets.Scripts.Fight.Player.PlayerController));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns lanbanObj from slot 2 converted as a GameObject.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_lanbanObj(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.lanbanObj = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns mainBall from slot 2 converted as a BallController.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mainBall(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.mainBall = (Assets.Scripts.Fight.Ball.BallController)translator.GetObject(L, 2, typeof(Assets.Scripts.Fight.Ball.BallController));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns curMapConf from a Conf.MapConf in slot 2. curMapId is a separate field with its
        /// own setter, so this assignment leaves it as it was.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_curMapConf(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.curMapConf = (Conf.MapConf)translator.GetObject(L, 2, typeof(Conf.MapConf));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes preMapId from slot 2 with xlua_tointeger and no type check.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_preMapId(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.preMapId = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes curMapId directly from slot 2. ChangeMap is not called, and preMapId and
        /// curMapConf keep their current values unless set separately.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_curMapId(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.curMapId = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Reads a MapType from slot 2 with translator.Get and stores it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mapType(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                Assets.Scripts.Fight.Match.MapType gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.mapType = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Reads a PvpMatchType from slot 2 with translator.Get and stores it in pvpMatchType.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_pvpMatchType(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                Assets.Scripts.Const.PvpMatchType gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.pvpMatchType = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Narrows the Lua number in slot 2 to float and stores it as pickUpDist.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_pickUpDist(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.pickUpDist = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the LogicMatch from slot 2 directly. SetLogicMatch, the registered method, is not
        /// called here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_logicMatch(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.logicMatch = (Assets.Scripts.Fight.Logic.LogicMatch)translator.GetObject(L, 2, typeof(Assets.Scripts.Fight.Logic.LogicMatch));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces matchActDict with the Dictionary&lt;MatchActType, MatchAction&gt; converted
        /// from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_matchActDict(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.matchActDict = (System.Collections.Generic.Dictionary<Assets.Scripts.Fight.Match.Action.MatchActType, Assets.Scripts.Fight.Match.Action.MatchAction>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<Assets.Scripts.Fight.Match.Action.MatchActType, Assets.Scripts.Fight.Match.Action.MatchAction>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes only curMatchAct. curMatchActType is a separate field, and this setter leaves it
        /// alone.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_curMatchAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.curMatchAct = (Assets.Scripts.Fight.Match.Action.MatchAction)translator.GetObject(L, 2, typeof(Assets.Scripts.Fight.Match.Action.MatchAction));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes only curMatchActType, from slot 2 read with translator.Get. curMatchAct keeps its
        /// current value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_curMatchActType(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                Assets.Scripts.Fight.Match.Action.MatchActType gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.curMatchActType = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Reads a MatchGamePhase from slot 2 and stores it in gamePhase.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_gamePhase(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                Assets.Scripts.Fight.Match.Action.MatchGamePhase gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.gamePhase = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns curMatchAiAgent from a behaviac.MatchAIAgent converted out of slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_curMatchAiAgent(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.curMatchAiAgent = (behaviac.MatchAIAgent)translator.GetObject(L, 2, typeof(behaviac.MatchAIAgent));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Reads a RoundEndType from slot 2 with translator.Get and stores it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_roundEndType(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                Assets.Scripts.Const.RoundEndType gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.roundEndType = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the TeamSide read from slot 2 in curHoldTeamSide. preHoldTeamSide is a separate
        /// field with its own setter, and this setter does not touch it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_curHoldTeamSide(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                Assets.Scripts.Fight.Logic.TeamSide gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.curHoldTeamSide = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores a TeamSide from slot 2 in preHoldTeamSide.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_preHoldTeamSide(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                Assets.Scripts.Fight.Logic.TeamSide gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.preHoldTeamSide = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores a TeamSide from slot 2 in curShootSide.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_curShootSide(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                Assets.Scripts.Fight.Logic.TeamSide gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.curShootSide = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// lua_toboolean follows Lua truthiness: nil and false store false, and every other value,
        /// including 0 and an empty string, stores true.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_isReady(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.isReady = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes shootPlayerLocation from slot 2 with xlua_tointeger and no type check.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_shootPlayerLocation(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.shootPlayerLocation = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces the aiLocations list with the List&lt;int&gt; converted from slot 2. The
        /// AddAiLocation and RemoveAiLocation methods are a separate path from this assignment.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_aiLocations(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.aiLocations = (System.Collections.Generic.List<int>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<int>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes hostLocation from slot 2 with xlua_tointeger. This is the last setter registered,
        /// and it returns 0 because a setter gives Lua no values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_hostLocation(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                Assets.Scripts.Fight.Match.MatchManager gen_to_be_invoked = (Assets.Scripts.Fight.Match.MatchManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.hostLocation = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
