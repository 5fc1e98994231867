/*
 * Binds PlayerController to Lua through xLua: __Register fills the type's method, getter and
 * setter tables plus a class table, and each static callback below runs when a Lua script touches
 * the matching name. An instance callback looks up the ObjectTranslator for the calling Lua state
 * and takes the controller from stack slot 1, the self of a colon call. It then converts the
 * remaining slots to C# values, calls the member, pushes any result and returns how many values it
 * pushed. Names that accept several argument shapes are resolved at call time by argument count
 * and Lua type, and end in an "invalid arguments" error when none matches. Exceptions caught
 * inside a callback reach Lua as errors whose text starts with "c# exception:", and __Register
 * must run on a Lua state before any of these names resolve there.
 */
using System;
using XLua;
using Assets.Scripts.Fight.Player;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Player.Action;
using UnityEngine;
using Assets.Scripts.Const;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static members and no fields, so no state is kept between calls or between Lua
    /// states. Each callback recovers its translator from the state pointer it is given.
    /// </summary>
    public class AssetsScriptsFightPlayerPlayerControllerWrap
    {
        /// <summary>
        /// Runs once for each Lua state that should see PlayerController. It works on the Lua stack
        /// of L, so the Begin/End pairs must stay balanced and in this order: object tables first,
        /// then the class table.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			// Translators are kept per Lua state, and the pointer L selects which one, with its
			// object table and type cache, these registrations use.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Assets.Scripts.Fight.Player.PlayerController);
			// The counts 0, 67, 23 and 19 are metamethods, methods, getters and setters. They
			// agree with the registrations that follow: 67 METHOD_IDX lines from GetStandIndex to
			// DOTogglePause, 23 GETTER_IDX lines and 19 SETTER_IDX lines. Adding or removing a
			// member means updating the matching number here as well.
			Utils.BeginObjectRegister(type, L, translator, 0, 67, 23, 19);
			
			// The string is the name Lua scripts must use, matched exactly and case-sensitively.
			// Renaming it changes the script-facing API even when the C# method keeps its name.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetStandIndex", _m_GetStandIndex);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetData", _m_SetData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnLoadSkinComplete", _m_OnLoadSkinComplete);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeHeroId", _m_ChangeHeroId);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayAnim", _m_PlayAnim);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HasDefender", _m_HasDefender);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HasDisturb", _m_HasDisturb);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HasBall", _m_HasBall);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AttachBall", _m_AttachBall);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowDisturbArea", _m_ShowDisturbArea);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HideDisturbArea", _m_HideDisturbArea);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UnAttachBall", _m_UnAttachBall);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Destroy", _m_Destroy);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IdleAct", _m_IdleAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DribbleAct", _m_DribbleAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DunkAct", _m_DunkAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LayupAct", _m_LayupAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReboundAct", _m_ReboundAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DiveAct", _m_DiveAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "BreakAct", _m_BreakAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "BlockAct", _m_BlockAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CatchAct", _m_CatchAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InterceptAct", _m_InterceptAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnFinishSpecialAnimation", _m_OnFinishSpecialAnimation);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MoveAct", _m_MoveAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MoveDashAct", _m_MoveDashAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "BoxoutAct", _m_BoxoutAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "BackdownAct", _m_BackdownAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChipoutAct", _m_ChipoutAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PickupAct", _m_PickupAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowAct", _m_ShowAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CollideAct", _m_CollideAct);
			// UpdateAnimState, ChangePlayerAct and AddEffect each get one entry although they
			// accept several argument shapes. Their callbacks choose the C# call when invoked, not
			// here.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateAnimState", _m_UpdateAnimState);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShootAct", _m_ShootAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "StealAct", _m_StealAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PassAct", _m_PassAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GuardAct", _m_GuardAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DefenceAct", _m_DefenceAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "StolenAct", _m_StolenAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AskBallAct", _m_AskBallAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HoldAct", _m_HoldAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PostupAct", _m_PostupAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PickRollAct", _m_PickRollAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangePlayerAct", _m_ChangePlayerAct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsPlayingShootAnimation", _m_IsPlayingShootAnimation);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Interrupt", _m_Interrupt);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResetDirection", _m_ResetDirection);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeHand", _m_ChangeHand);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DownToGround", _m_DownToGround);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HideInfo", _m_HideInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowInfo", _m_ShowInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Hide", _m_Hide);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Show", _m_Show);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddEffect", _m_AddEffect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveEffect", _m_RemoveEffect);
			// The DO* entries make DOTween's static ShortcutExtensions methods callable as
			// obj:DOKill() and so on. Their callbacks pass the controller to DOTween as the tween
			// target instead of calling a PlayerController member.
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
			
			
			// PlayerInfo, PlayerId, PlayerLocation and PlayerConf have no SETTER_IDX partner
			// below, which is why there are 23 getters but only 19 setters. From Lua, those four
			// can be read but not assigned through this binding.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "PlayerInfo", _g_get_PlayerInfo);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "PlayerId", _g_get_PlayerId);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "PlayerLocation", _g_get_PlayerLocation);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "PlayerConf", _g_get_PlayerConf);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Position", _g_get_Position);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsReqPick", _g_get_IsReqPick);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ballPoint", _g_get_ballPoint);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curAnimState", _g_get_curAnimState);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curPlayerAct", _g_get_curPlayerAct);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curPlayerActType", _g_get_curPlayerActType);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "gameAnimator", _g_get_gameAnimator);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "modelObj", _g_get_modelObj);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "logicPlayer", _g_get_logicPlayer);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "playerModel", _g_get_playerModel);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "floorObj", _g_get_floorObj);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "headTransform", _g_get_headTransform);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "agent", _g_get_agent);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "nameView", _g_get_nameView);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "powerView", _g_get_powerView);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "handWithBall", _g_get_handWithBall);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "markPlayer", _g_get_markPlayer);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "lastAskballTime", _g_get_lastAskballTime);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "aiType", _g_get_aiType);
            
			// Setter callbacks find the controller in slot 1 and the assigned value in slot 2,
			// matching how Lua evaluates obj.name = value.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Position", _s_set_Position);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsReqPick", _s_set_IsReqPick);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ballPoint", _s_set_ballPoint);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "curAnimState", _s_set_curAnimState);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "curPlayerAct", _s_set_curPlayerAct);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "curPlayerActType", _s_set_curPlayerActType);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "gameAnimator", _s_set_gameAnimator);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "modelObj", _s_set_modelObj);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "logicPlayer", _s_set_logicPlayer);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "playerModel", _s_set_playerModel);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "floorObj", _s_set_floorObj);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "headTransform", _s_set_headTransform);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "agent", _s_set_agent);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "nameView", _s_set_nameView);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "powerView", _s_set_powerView);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "handWithBall", _s_set_handWithBall);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "markPlayer", _s_set_markPlayer);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "lastAskballTime", _s_set_lastAskballTime);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "aiType", _s_set_aiType);
            
			
			// The five nulls supply no custom indexer, new-indexer, base type, array indexer or
			// array new-indexer for this type, so member lookup here rests on the tables filled
			// above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

			// __CreateInstance handles calls on the class table, as in
			// CS.Assets.Scripts.Fight.Player.PlayerController(). The 2 counts the two entries
			// added before EndClassRegister, Create and UnderlyingSystemType, and the two zeros
			// mean no static getters or setters.
			Utils.BeginClassRegister(type, L, __CreateInstance, 2, 0, 0);
			// Create is the only static method exposed. Scripts call it with a dot on the class
			// table, not on an instance.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Create", _m_Create_xlua_st_);
            
			
            
			// Puts the System.Type for PlayerController on the class table, so Lua code can pass
			// it to C# APIs that take a Type.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", type);
			
			
			// Closes the class registration and must come after every CLS_IDX entry above it.
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// MonoPInvokeCallback marks the method as callable from native code, which AOT builds such
        /// as IL2CPP need for a C# function handed to the Lua C library. Every callback in this
        /// class carries it for the same reason.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			try {
				// The class table occupies slot 1 when Lua calls it, so a top of 1 means no
				// constructor arguments. PlayerController(x) gives a top of 2, skips this branch
				// and falls through to the invalid-arguments error.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					Assets.Scripts.Fight.Player.PlayerController __cl_gen_ret = new Assets.Scripts.Fight.Player.PlayerController();
					// Push registers the new object with this translator and leaves one value on
					// the stack. Returning 1 tells Lua to take that single result.
					translator.Push(L, __cl_gen_ret);
				    
					return 1;
				}
				
			} catch (System.Exception __gen_e) {
				// luaL_error raises a Lua error carrying the exception's ToString text, which
				// includes its type, message and stack trace. The int return only satisfies the
				// callback signature.
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
            
            // Reached only when no argument shape matched. An exception inside the try leaves
            // through the catch above instead.
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Fight.Player.PlayerController constructor!");
            
        }
        
		/// <summary>
		/// Exposes GetStandIndex as obj:GetStandIndex(). The int result is pushed as a Lua integer,
		/// and the returned 1 is the number of results.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetStandIndex(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // Slot 1 is the receiver that Lua's colon syntax supplies. FastGetCSObj fetches
                // the C# object behind that userdata, and the cast gives it its static type.
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    int gen_ret = gen_to_be_invoked.GetStandIndex(  );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
            
                // The push must come before this return, because returning 1 with nothing pushed
                // would hand Lua whatever sits on top of the stack, which here is the receiver
                // itself.
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// SetData receives a LogicPlayer from slot 2 and a PlayerModel from slot 3. GetObject
		/// converts each Lua value to the requested C# type.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetData(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                {
                    // No argument count or type test runs before these reads, unlike the
                    // overloaded callbacks further down, so a short or mistyped call is not turned
                    // into an invalid-arguments error here.
                    Assets.Scripts.Fight.Logic.LogicPlayer _player = (Assets.Scripts.Fight.Logic.LogicPlayer)translator.GetObject(L, 2, typeof(Assets.Scripts.Fight.Logic.LogicPlayer));
                    Assets.Scripts.Fight.Player.PlayerModel _playerModel = (Assets.Scripts.Fight.Player.PlayerModel)translator.GetObject(L, 3, typeof(Assets.Scripts.Fight.Player.PlayerModel));
                    
                    gen_to_be_invoked.SetData( _player, _playerModel );
                    
                } 
                
                // Zero results: nothing is pushed after the call.
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// Reads nothing past the receiver. Extra arguments from Lua stay on the stack and are
		/// ignored.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnLoadSkinComplete(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.OnLoadSkinComplete(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// Takes one integer hero id from slot 2 and pushes nothing back.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ChangeHeroId(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                {
                    // xlua_tointeger reads slot 2 without first checking its Lua type, so this
                    // binding never rejects a non-number id itself.
                    int heroID = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.ChangeHeroId( heroID );
                    
                } 
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// Passes an animation name from slot 2 straight through to PlayAnim.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PlayAnim(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                {
                    // lua_tostring follows Lua's rule of turning numbers into strings, so
                    // obj:PlayAnim(3) passes "3", and a nil argument arrives as null.
                    string animName = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.PlayAnim( animName );
                    
                } 
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// One-result boolean query. lua_pushboolean turns the C# bool into Lua true or false.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HasDefender(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    bool gen_ret = gen_to_be_invoked.HasDefender(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
            
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// Same one-result boolean form as HasDefender, here for HasDisturb.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HasDisturb(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    bool gen_ret = gen_to_be_invoked.HasDisturb(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
            
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// Because false arrives as Lua false and not 0, scripts can write if obj:HasBall() then
		/// ... end. A 0 would count as true in Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HasBall(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    bool gen_ret = gen_to_be_invoked.HasBall(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
            
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// Void call with no arguments beyond the receiver.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AttachBall(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.AttachBall(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                // Any exception from AttachBall becomes a Lua error here, so a Lua caller can trap
                // it with pcall.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// The binding keeps no show or hide state of its own. Every call reaches ShowDisturbArea,
		/// even one repeated back to back.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowDisturbArea(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.ShowDisturbArea(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// Counterpart of ShowDisturbArea, with the same zero-argument, zero-result form.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HideDisturbArea(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.HideDisturbArea(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// Neither this callback nor AttachBall checks HasBall first, so the order of attach and
		/// detach calls is left to the Lua script.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UnAttachBall(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.UnAttachBall(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// Forwards to PlayerController.Destroy. Nothing here clears the Lua-side reference, so a
		/// script may still hold obj after this returns.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Destroy(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.Destroy(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Static Create is called with a dot on the class table, so its first argument sits in
        /// slot 1. In the instance callbacks, slot 1 holds the receiver instead.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Create_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                {
                    Assets.Scripts.Fight.Logic.LogicPlayer lp = (Assets.Scripts.Fight.Logic.LogicPlayer)translator.GetObject(L, 1, typeof(Assets.Scripts.Fight.Logic.LogicPlayer));
                    // GetDelegate wraps the Lua function in slot 2 as an Action<PlayerController>.
                    // When C# invokes it, the controller is passed to that Lua function.
                    System.Action<Assets.Scripts.Fight.Player.PlayerController> _callback = translator.GetDelegate<System.Action<Assets.Scripts.Fight.Player.PlayerController>>(L, 2);
                    
                    Assets.Scripts.Fight.Player.PlayerController.Create( lp, _callback );
                    
                    // No result is pushed, so the Lua caller gets nothing back directly. A
                    // controller reaches Lua only through the callback.
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// IdleAct starts a run of *Act callbacks that read only the receiver and return 0. They
		/// differ only in which PlayerController method they call.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IdleAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.IdleAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// DribbleAct: no arguments, no results.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DribbleAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.DribbleAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// DunkAct: same zero-argument form. A failure inside it surfaces as a Lua error with the
		/// "c# exception:" prefix.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DunkAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.DunkAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// LayupAct: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_LayupAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.LayupAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// ReboundAct: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReboundAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.ReboundAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// DiveAct: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DiveAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.DiveAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// BreakAct: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_BreakAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.BreakAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// BlockAct: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_BlockAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.BlockAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// CatchAct: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CatchAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.CatchAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// InterceptAct: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InterceptAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.InterceptAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// Sits among the *Act entries and shares their zero-argument, zero-result form, though its
		/// name has no Act suffix.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnFinishSpecialAnimation(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.OnFinishSpecialAnimation(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// MoveAct is the first *Act callback that reads an argument: a direction in slot 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_MoveAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                {
                    // translator.Get fills the Vector2 from the Lua value in slot 2. Vector2 is a
                    // struct, so MoveAct receives its own copy, and later changes to it on either
                    // side don't reach the other.
                    UnityEngine.Vector2 direction;translator.Get(L, 2, out direction);
                    
                    gen_to_be_invoked.MoveAct( direction );
                    
                } 
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// MoveDashAct reads its direction the same way as MoveAct.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_MoveDashAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                {
                    // No count check comes before this read, so an omitted direction is not caught
                    // as invalid arguments by this binding.
                    UnityEngine.Vector2 direction;translator.Get(L, 2, out direction);
                    
                    gen_to_be_invoked.MoveDashAct( direction );
                    
                } 
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// BoxoutAct also takes a Vector2 direction from slot 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_BoxoutAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                {
                    UnityEngine.Vector2 direction;translator.Get(L, 2, out direction);
                    
                    gen_to_be_invoked.BoxoutAct( direction );
                    
                } 
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// BackdownAct: Vector2 direction in slot 2, no result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_BackdownAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                {
                    UnityEngine.Vector2 direction;translator.Get(L, 2, out direction);
                    
                    gen_to_be_invoked.BackdownAct( direction );
                    
                } 
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// ChipoutAct returns to the receiver-only form.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ChipoutAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.ChipoutAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// PickupAct: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PickupAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.PickupAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// ShowAct: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.ShowAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// CollideAct: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CollideAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.CollideAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// UpdateAnimState has two call shapes, (string, bool) and (string). The count from
		/// lua_gettop includes the receiver, so 3 means two script arguments.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateAnimState(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            // Read once before the try. Each branch compares it with the receiver plus its own
            // argument count.
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
            
            // The string slot accepts nil or a string, so obj:UpdateAnimState(nil, true) passes
            // null. The third slot must be a real boolean: obj:UpdateAnimState("Run", 1) gives
            // count 3 with a number, fails here, fails the count-2 test below and ends in the
            // invalid-arguments error.
            if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))
            {
                string animState = LuaAPI.lua_tostring(L, 2);
                bool nextWeak = LuaAPI.lua_toboolean(L, 3);
                
                gen_to_be_invoked.UpdateAnimState( animState, nextWeak );
                
                return 0;
            }
            // One-argument form: obj:UpdateAnimState("Run") has count 2 and lands here. A nil name
            // is also accepted and passed as null.
            if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
            {
                string animState = LuaAPI.lua_tostring(L, 2);
                
                gen_to_be_invoked.UpdateAnimState( animState );
                
                return 0;
            }
            
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when neither shape matched. An exception thrown by UpdateAnimState
            // leaves through the catch instead.
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Fight.Player.PlayerController.UpdateAnimState!");
            
        }
        
		/// <summary>
		/// ShootAct: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShootAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.ShootAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// StealAct: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_StealAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.StealAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// PassAct: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PassAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.PassAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// GuardAct: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GuardAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.GuardAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// DefenceAct: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DefenceAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.DefenceAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// StolenAct: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_StolenAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.StolenAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// AskBallAct: receiver only. The lastAskballTime member is read and written through its
		/// own getter and setter, not here.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AskBallAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.AskBallAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// HoldAct: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HoldAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.HoldAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// PostupAct: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PostupAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.PostupAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// PickRollAct: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PickRollAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.PickRollAct(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// ChangePlayerAct accepts (PlayerActionType, bool) or (PlayerActionType). As elsewhere,
		/// the count includes the receiver.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ChangePlayerAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
            
            // The third slot must hold a boolean. obj:ChangePlayerAct(t, nil) gives count 3 with
            // nil there, so it matches neither branch and raises the invalid-arguments error,
            // while obj:ChangePlayerAct(t) takes the second branch.
            if(gen_param_count == 3&& translator.Assignable<Assets.Scripts.Fight.Player.Action.PlayerActionType>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))
            {
                // Assignable only checked that slot 2 can become the enum. Get performs the actual
                // conversion into actType.
                Assets.Scripts.Fight.Player.Action.PlayerActionType actType;translator.Get(L, 2, out actType);
                bool forceAllow = LuaAPI.lua_toboolean(L, 3);
                
                gen_to_be_invoked.ChangePlayerAct( actType, forceAllow );
                
                return 0;
            }
            // Single-argument form: count 2 with an enum-compatible value in slot 2.
            if(gen_param_count == 2&& translator.Assignable<Assets.Scripts.Fight.Player.Action.PlayerActionType>(L, 2))
            {
                Assets.Scripts.Fight.Player.Action.PlayerActionType act;translator.Get(L, 2, out act);
                
                gen_to_be_invoked.ChangePlayerAct( act );
                
                return 0;
            }
            
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Fight.Player.PlayerController.ChangePlayerAct!");
            
        }
        
		/// <summary>
		/// Boolean query, pushed as Lua true or false with one result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsPlayingShootAnimation(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    bool gen_ret = gen_to_be_invoked.IsPlayingShootAnimation(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
            
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// Interrupt: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Interrupt(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.Interrupt(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// ResetDirection: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ResetDirection(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.ResetDirection(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// ChangeHand: receiver only. The handWithBall member can also be set directly through its
		/// setter below.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ChangeHand(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.ChangeHand(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// DownToGround: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DownToGround(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.DownToGround(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// HideInfo: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HideInfo(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.HideInfo(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// ShowInfo: counterpart of HideInfo, same form.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowInfo(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.ShowInfo(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// Hide: receiver only, nothing pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Hide(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.Hide(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// Show: counterpart of Hide, same form.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Show(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    gen_to_be_invoked.Show(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// AddEffect has four call shapes, chosen by argument count from 6 down to 3, with the
		/// receiver included in the count. Each branch also checks the type of every slot it reads.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddEffect(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
            
            // Full form: path, Vector3 position, isLoop, hasChild and an Action callback.
            // obj:AddEffect(p, v, true, false, fn) gives count 6 and lands here.
            if(gen_param_count == 6&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<UnityEngine.Vector3>(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5)&& translator.Assignable<System.Action>(L, 6))
            {
                string path = LuaAPI.lua_tostring(L, 2);
                UnityEngine.Vector3 position;translator.Get(L, 3, out position);
                bool isLoop = LuaAPI.lua_toboolean(L, 4);
                bool hasChild = LuaAPI.lua_toboolean(L, 5);
                // GetDelegate wraps the Lua function in slot 6 so the C# side can call back into
                // Lua with no arguments.
                System.Action callback = translator.GetDelegate<System.Action>(L, 6);
                
                gen_to_be_invoked.AddEffect( path, position, isLoop, hasChild, callback );
                
                return 0;
            }
            // Five-slot form: the same first four arguments without a callback.
            if(gen_param_count == 5&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<UnityEngine.Vector3>(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5))
            {
                string path = LuaAPI.lua_tostring(L, 2);
                UnityEngine.Vector3 position;translator.Get(L, 3, out position);
                bool isLoop = LuaAPI.lua_toboolean(L, 4);
                bool hasChild = LuaAPI.lua_toboolean(L, 5);
                
                gen_to_be_invoked.AddEffect( path, position, isLoop, hasChild );
                
                return 0;
            }
            // obj:AddEffect(p, v, false) gives count 4 and reaches this branch. Leaving out isLoop
            // as well lands in the next one.
            if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<UnityEngine.Vector3>(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4))
            {
                string path = LuaAPI.lua_tostring(L, 2);
                UnityEngine.Vector3 position;translator.Get(L, 3, out position);
                bool isLoop = LuaAPI.lua_toboolean(L, 4);
                
                gen_to_be_invoked.AddEffect( path, position, isLoop );
                
                return 0;
            }
            // Shortest accepted form. obj:AddEffect(p) with no position has count 2, matches
            // nothing and ends in the invalid-arguments error.
            if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<UnityEngine.Vector3>(L, 3))
            {
                string path = LuaAPI.lua_tostring(L, 2);
                UnityEngine.Vector3 position;translator.Get(L, 3, out position);
                
                gen_to_be_invoked.AddEffect( path, position );
                
                return 0;
            }
            
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Fight.Player.PlayerController.AddEffect!");
            
        }
        
		/// <summary>
		/// RemoveEffect has one signature, so the path in slot 2 is read without the nil-or-string
		/// test that AddEffect applies.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveEffect(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                {
                    // A number is turned into its string form and nil arrives as null, the same
                    // conversion PlayAnim uses.
                    string path = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.RemoveEffect( path );
                    
                } 
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// DOComplete calls DOTween's ShortcutExtensions with this controller as target and pushes
		/// back the int it returns, the number of tweens it affected.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOComplete(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
            
            // obj:DOComplete(true) gives count 2 with a boolean and passes withCallbacks.
            // obj:DOComplete(1) fails both tests and errors.
            if(gen_param_count == 2&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2))
            {
                bool withCallbacks = LuaAPI.lua_toboolean(L, 2);
                
                    int gen_ret = DG.Tweening.ShortcutExtensions.DOComplete( gen_to_be_invoked, withCallbacks );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
            
                return 1;
            }
            // Receiver only: calls the form without withCallbacks.
            if(gen_param_count == 1)
            {
                
                    int gen_ret = DG.Tweening.ShortcutExtensions.DOComplete( gen_to_be_invoked );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
            
                return 1;
            }
            
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Fight.Player.PlayerController.DOComplete!");
            
        }
        
		/// <summary>
		/// DOKill follows the same pattern as DOComplete, with an optional complete flag.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOKill(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
            
            // obj:DOKill(true) passes complete = true. A non-boolean second argument matches
            // neither branch.
            if(gen_param_count == 2&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2))
            {
                bool complete = LuaAPI.lua_toboolean(L, 2);
                
                    int gen_ret = DG.Tweening.ShortcutExtensions.DOKill( gen_to_be_invoked, complete );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
            
                return 1;
            }
            if(gen_param_count == 1)
            {
                
                    int gen_ret = DG.Tweening.ShortcutExtensions.DOKill( gen_to_be_invoked );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
            
                return 1;
            }
            
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Fight.Player.PlayerController.DOKill!");
            
        }
        
		/// <summary>
		/// DOFlip has a single form and pushes DOTween's int result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOFlip(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    int gen_ret = DG.Tweening.ShortcutExtensions.DOFlip( gen_to_be_invoked );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
            
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// DOGoto takes a number and, optionally, a boolean andPlay.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOGoto(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
            
            // Slot 2 must be a Lua number here. A numeric string such as "1.5" fails this type
            // test even though Lua could convert it.
            if(gen_param_count == 3&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))
            {
                // The double is narrowed to float before DOTween sees it, so 0.1 becomes about
                // 0.100000001490116.
                float to = (float)LuaAPI.lua_tonumber(L, 2);
                bool andPlay = LuaAPI.lua_toboolean(L, 3);
                
                    int gen_ret = DG.Tweening.ShortcutExtensions.DOGoto( gen_to_be_invoked, to, andPlay );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
            
                return 1;
            }
            // obj:DOGoto(2) gives count 2 and uses the form without andPlay.
            if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))
            {
                float to = (float)LuaAPI.lua_tonumber(L, 2);
                
                    int gen_ret = DG.Tweening.ShortcutExtensions.DOGoto( gen_to_be_invoked, to );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
            
                return 1;
            }
            
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Fight.Player.PlayerController.DOGoto!");
            
        }
        
		/// <summary>
		/// DOPause: single form, int result pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOPause(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    int gen_ret = DG.Tweening.ShortcutExtensions.DOPause( gen_to_be_invoked );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
            
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// DOPlay: single form, int result pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOPlay(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    int gen_ret = DG.Tweening.ShortcutExtensions.DOPlay( gen_to_be_invoked );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
            
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// DOPlayBackwards: single form, int result pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOPlayBackwards(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    int gen_ret = DG.Tweening.ShortcutExtensions.DOPlayBackwards( gen_to_be_invoked );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
            
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// DOPlayForward: single form, int result pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOPlayForward(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    int gen_ret = DG.Tweening.ShortcutExtensions.DOPlayForward( gen_to_be_invoked );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
            
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// DORestart takes an optional boolean includeDelay, the same pattern as DOComplete.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DORestart(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
            
            // obj:DORestart(false) passes includeDelay = false. A receiver-only call uses the
            // other form.
            if(gen_param_count == 2&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2))
            {
                bool includeDelay = LuaAPI.lua_toboolean(L, 2);
                
                    int gen_ret = DG.Tweening.ShortcutExtensions.DORestart( gen_to_be_invoked, includeDelay );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
            
                return 1;
            }
            if(gen_param_count == 1)
            {
                
                    int gen_ret = DG.Tweening.ShortcutExtensions.DORestart( gen_to_be_invoked );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
            
                return 1;
            }
            
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Fight.Player.PlayerController.DORestart!");
            
        }
        
		/// <summary>
		/// DORewind has the same optional includeDelay shape as DORestart.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DORewind(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
            
            if(gen_param_count == 2&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2))
            {
                bool includeDelay = LuaAPI.lua_toboolean(L, 2);
                
                    int gen_ret = DG.Tweening.ShortcutExtensions.DORewind( gen_to_be_invoked, includeDelay );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
            
                return 1;
            }
            if(gen_param_count == 1)
            {
                
                    int gen_ret = DG.Tweening.ShortcutExtensions.DORewind( gen_to_be_invoked );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
            
                return 1;
            }
            
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Assets.Scripts.Fight.Player.PlayerController.DORewind!");
            
        }
        
		/// <summary>
		/// DOSmoothRewind: single form, int result pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOSmoothRewind(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    int gen_ret = DG.Tweening.ShortcutExtensions.DOSmoothRewind( gen_to_be_invoked );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
            
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		/// <summary>
		/// DOTogglePause: single form, int result pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DOTogglePause(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
            
            try {
                
                    int gen_ret = DG.Tweening.ShortcutExtensions.DOTogglePause( gen_to_be_invoked );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
            
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Getter callbacks run when Lua reads obj.PlayerInfo and so on. Each pushes exactly one
        /// value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_PlayerInfo(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                // In getters, the receiver is fetched inside the try, so a failing lookup or cast
                // also becomes a Lua error.
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // translator.Push wraps reference values for Lua and pushes nil for a null
                // reference.
                translator.Push(L, gen_to_be_invoked.PlayerInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Getters return 1 after the try, because a caught exception has already left through
            // luaL_error.
            return 1;
        }
        
        /// <summary>
        /// PlayerId is read-only from Lua, since no setter is registered for it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_PlayerId(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // Pushed as a 64-bit integer, so the full value survives. A double would lose
                // exactness above 2^53 (9007199254740992).
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.PlayerId);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_PlayerLocation(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // PlayerLocation is pushed as a Lua integer and is read-only.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.PlayerLocation);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_PlayerConf(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // PlayerConf is pushed as a wrapped object and is read-only.
                translator.Push(L, gen_to_be_invoked.PlayerConf);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Position(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // Vector3 is a struct, so Lua receives a copy. Changing its x in Lua doesn't move
                // anything until the vector is assigned back through the Position setter.
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.Position);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsReqPick(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // IsReqPick is pushed as Lua true or false.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsReqPick);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ballPoint(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // ballPoint is a GameObject reference. Lua gets nil when it is unset.
                translator.Push(L, gen_to_be_invoked.ballPoint);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_curAnimState(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // curAnimState is pushed as a Lua string.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.curAnimState);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_curPlayerAct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // curPlayerAct is pushed as a wrapped PlayerAction object.
                translator.Push(L, gen_to_be_invoked.curPlayerAct);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_curPlayerActType(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // curPlayerActType is pushed through the translator as a PlayerActionType value.
                // Its setter below assigns it without going through ChangePlayerAct.
                translator.Push(L, gen_to_be_invoked.curPlayerActType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_gameAnimator(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // gameAnimator is pushed as a wrapped Animator.
                translator.Push(L, gen_to_be_invoked.gameAnimator);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_modelObj(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // modelObj is pushed as a wrapped GameObject.
                translator.Push(L, gen_to_be_invoked.modelObj);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_logicPlayer(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // logicPlayer returns the LogicPlayer reference. SetData also receives a
                // LogicPlayer.
                translator.Push(L, gen_to_be_invoked.logicPlayer);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_playerModel(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // playerModel returns the PlayerModel reference. SetData also receives a
                // PlayerModel.
                translator.Push(L, gen_to_be_invoked.playerModel);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_floorObj(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // floorObj is pushed as a wrapped GameObject.
                translator.Push(L, gen_to_be_invoked.floorObj);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_headTransform(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // headTransform is pushed as a wrapped Transform.
                translator.Push(L, gen_to_be_invoked.headTransform);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_agent(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // agent is pushed as a wrapped PlayerAIAgent.
                translator.Push(L, gen_to_be_invoked.agent);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_nameView(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // nameView is pushed as a wrapped PlayerNameView.
                translator.Push(L, gen_to_be_invoked.nameView);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_powerView(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // powerView is pushed as a wrapped PlayerPowerView.
                translator.Push(L, gen_to_be_invoked.powerView);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_handWithBall(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // handWithBall is pushed through the translator as a HandWithBall value.
                translator.Push(L, gen_to_be_invoked.handWithBall);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_markPlayer(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // markPlayer is another PlayerController, pushed through the same translator, so
                // Lua can call this binding's members on it.
                translator.Push(L, gen_to_be_invoked.markPlayer);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_lastAskballTime(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // The float is widened to a Lua number, which is exact. Only the setter's
                // conversion back to float can change the value.
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.lastAskballTime);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_aiType(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // aiType is pushed as a Lua string.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.aiType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Setter callbacks run when Lua assigns obj.name = value. They push nothing and return 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Position(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // Reads a whole Vector3 from slot 2 and assigns it at once. To change one axis
                // from Lua, read Position, edit the copy and assign it back.
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.Position = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsReqPick(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // lua_toboolean treats only nil and false as false, so obj.IsReqPick = 0 stores
                // true.
                gen_to_be_invoked.IsReqPick = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ballPoint(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
				// GetObject converts slot 2 to a GameObject before the assignment.
				gen_to_be_invoked.ballPoint = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_curAnimState(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // Numbers become strings here, so obj.curAnimState = 5 stores "5".
                gen_to_be_invoked.curAnimState = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_curPlayerAct(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
				// Assigns a PlayerAction object converted from slot 2.
				gen_to_be_invoked.curPlayerAct = (Assets.Scripts.Fight.Player.Action.PlayerAction)translator.GetObject(L, 2, typeof(Assets.Scripts.Fight.Player.Action.PlayerAction));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_curPlayerActType(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // Get converts slot 2 into the enum. The assignment bypasses ChangePlayerAct and
                // its forceAllow flag.
                Assets.Scripts.Fight.Player.Action.PlayerActionType gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.curPlayerActType = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_gameAnimator(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
				// Assigns an Animator converted from slot 2.
				gen_to_be_invoked.gameAnimator = (UnityEngine.Animator)translator.GetObject(L, 2, typeof(UnityEngine.Animator));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_modelObj(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
				// Assigns a GameObject converted from slot 2.
				gen_to_be_invoked.modelObj = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_logicPlayer(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
				// Replaces the LogicPlayer reference that SetData can also set.
				gen_to_be_invoked.logicPlayer = (Assets.Scripts.Fight.Logic.LogicPlayer)translator.GetObject(L, 2, typeof(Assets.Scripts.Fight.Logic.LogicPlayer));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_playerModel(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
				// Replaces the PlayerModel reference that SetData can also set.
				gen_to_be_invoked.playerModel = (Assets.Scripts.Fight.Player.PlayerModel)translator.GetObject(L, 2, typeof(Assets.Scripts.Fight.Player.PlayerModel));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_floorObj(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
				// Assigns a GameObject converted from slot 2.
				gen_to_be_invoked.floorObj = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_headTransform(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
				// Assigns a Transform converted from slot 2.
				gen_to_be_invoked.headTransform = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_agent(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
				// Assigns a PlayerAIAgent converted from slot 2.
				gen_to_be_invoked.agent = (behaviac.PlayerAIAgent)translator.GetObject(L, 2, typeof(behaviac.PlayerAIAgent));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_nameView(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
				// Assigns a PlayerNameView converted from slot 2.
				gen_to_be_invoked.nameView = (Assets.Scripts.Fight.UI.PlayerNameView)translator.GetObject(L, 2, typeof(Assets.Scripts.Fight.UI.PlayerNameView));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_powerView(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
				// Assigns a PlayerPowerView converted from slot 2.
				gen_to_be_invoked.powerView = (Assets.Scripts.Fight.UI.PlayerPowerView)translator.GetObject(L, 2, typeof(Assets.Scripts.Fight.UI.PlayerPowerView));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_handWithBall(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // Get converts slot 2 into a HandWithBall value before it is stored.
                Assets.Scripts.Const.HandWithBall gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.handWithBall = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_markPlayer(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
				// Expects another PlayerController, typically one obtained from this same binding.
				gen_to_be_invoked.markPlayer = (Assets.Scripts.Fight.Player.PlayerController)translator.GetObject(L, 2, typeof(Assets.Scripts.Fight.Player.PlayerController));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_lastAskballTime(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // The Lua number is narrowed from double to float, so writing 0.1 and reading it
                // back gives about 0.100000001490116.
                gen_to_be_invoked.lastAskballTime = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_aiType(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                Assets.Scripts.Fight.Player.PlayerController gen_to_be_invoked = (Assets.Scripts.Fight.Player.PlayerController)translator.FastGetCSObj(L, 1);
                // Numbers become strings here, as with curAnimState.
                gen_to_be_invoked.aiType = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
    }
}
