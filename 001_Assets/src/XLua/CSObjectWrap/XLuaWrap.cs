/*
 * Exposes the static members of four C# classes to Lua through xLua: two game utility classes and
 * two DOTween extension classes. Each wrapper's __Register runs against one Lua state. It finds
 * that state's ObjectTranslator, registers an empty instance side, then fills a class table with
 * static functions and values. Every exported function follows the same path: read arguments from
 * the Lua stack by position, convert them through the translator or the raw Lua API, call the
 * static C# method, push any result and return how many values were pushed. Overloads are chosen
 * by argument count and Lua types, and C# exceptions caught in a callback become Lua errors.
 */
namespace XLua.CSObjectWrap
{
    using System;
	using XLua;
	using LuaAPI = XLua.LuaDLL.Lua;
	using RealStatePtr = System.IntPtr;
	
	/// <summary>
	/// Lua-facing wrapper for the static members of UiUtil. The class holds no state, and all its
	/// work runs through the static callbacks below.
	/// </summary>
	public class AssetsScriptsUtilsUiUtilWrap 
	{
		public AssetsScriptsUtilsUiUtilWrap() 
		{
		}
		
		/// <summary>
		/// Builds the Lua-side entries for UiUtil on state L. The object half is registered with
		/// zero counts and null handlers because no UiUtil instance member is exported. The class
		/// half then receives the static functions and the Type value. Each Begin is paired with
		/// its End in this order, object side first.
		/// </summary>
		public static void __Register(System.IntPtr L) 
		{
			// Looked up once and passed on, so every register call below works with the translator
			// tied to this same L.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// All counts are zero, so no instance method, getter or setter of UiUtil is exported
			// to Lua.
			Utils.BeginObjectRegister(typeof(Assets.Scripts.Utils.UiUtil), L, translator, 0, 0, 0, 0, -1);
			
			
			// The null handlers match the zero counts above: there is nothing to install on the
			// instance side.
			Utils.EndObjectRegister(typeof(Assets.Scripts.Utils.UiUtil), L, translator, null, null, null, null, null);
            // The count 7 matches the class-table entries added below: six RegisterFunc calls plus
            // UnderlyingSystemType. Keep it in step when a function is added or removed.
            Utils.BeginClassRegister(typeof(Assets.Scripts.Utils.UiUtil), L, __CreateInstance, 7, 0, 0);
			// Each string is the Lua-visible name. The callbacks read their first argument from
			// stack index 1 with no self slot, so Lua calls these with dot syntax, e.g.
			// UiUtil.GetChildCompBy(path, go, name); colon syntax would shift every argument by
			// one.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetChildCompBy", _m_GetChildCompBy_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetUiPos", _m_GetUiPos_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "AddModel", _m_AddModel_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "AddPlayerToUI", _m_AddPlayerToUI_xlua_st_);
			// This SetLayer reads the layer as a string at index 2. Util registers its own
			// SetLayer that reads an integer, so the two are not interchangeable from Lua.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SetLayer", _m_SetLayer_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "AddComponent", _m_AddComponent_xlua_st_);
			
			
			// Puts the System.Type of UiUtil itself into the class table, so Lua code can reach
			// the reflected type from there.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(Assets.Scripts.Utils.UiUtil));
			
			
			
			
			Utils.EndClassRegister(typeof(Assets.Scripts.Utils.UiUtil), L, translator);
		}
		
		/// <summary>
		/// Native Lua calls this through a function pointer. The attribute marks the static method
		/// as a callback, so ahead-of-time builds such as IL2CPP can generate a native entry for
		/// it.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				// Calling UiUtil as a constructor from Lua always ends here. luaL_error raises a
				// Lua error, and the int it yields is returned only to fit the callback signature.
				int __gen_error = LuaDLL.Lua.luaL_error(L, "Assets.Scripts.Utils.UiUtil does not have a constructor!");
			    return __gen_error;
            } catch(System.Exception __gen_e) {
				// Reached only if raising the error itself throws. The c# exception: prefix marks
				// the message as coming from a C# exception.
				return LuaDLL.Lua.luaL_error(L, "c# exception:"+__gen_e);
            }
        }
        
		
        
		/// <summary>
		/// Wraps UiUtil.GetChildCompBy(path, go, childName). There is no argument-count check, so
		/// Lua must pass the three values in this order. Extra trailing arguments are ignored
		/// because only indices 1 to 3 are read.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetChildCompBy_xlua_st_(RealStatePtr L)
        {
            // The translator is needed here because argument 2 and the result are C# objects; the
            // two strings are read directly through LuaAPI.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            // Everything from argument conversion to pushing the result sits inside the try, so
            // any exception on that path reaches the catch below.
            try {
                
                {
                    string _path = LuaAPI.lua_tostring(L, 1);
                    // GetObject returns object, and the result is cast explicitly to GameObject
                    // before use.
                    UnityEngine.GameObject _go = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    string _childName = LuaAPI.lua_tostring(L, 3);
                    
                        UnityEngine.Component __gen_ret = Assets.Scripts.Utils.UiUtil.GetChildCompBy( _path, _go, _childName );
                        // The returned Component is pushed as the single result, and returning 1
                        // tells Lua that one value on the stack is the call's result.
                        translator.Push(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception __gen_e) {
                // The error text is the prefix followed by the exception's ToString, so the C#
                // message and stack trace appear in the Lua error.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		/// <summary>
		/// Wraps UiUtil.GetUiPos(pc, offset): a PlayerController at index 1 and a Vector3 at index
		/// 2, returning a Vector3.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetUiPos_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
                
                {
                    Assets.Scripts.Fight.Player.PlayerController pc = (Assets.Scripts.Fight.Player.PlayerController)translator.GetObject(L, 1, typeof(Assets.Scripts.Fight.Player.PlayerController));
                    // The Vector3 goes through the struct-typed Get overload, writing straight
                    // into the local, rather than through GetObject and a cast as the class
                    // arguments do.
                    UnityEngine.Vector3 modelPosOffsetTrans; translator.Get(L, 2, out modelPosOffsetTrans);
                    
                        UnityEngine.Vector3 __gen_ret = Assets.Scripts.Utils.UiUtil.GetUiPos( pc, modelPosOffsetTrans );
                        // The result goes back through the Vector3-specific push, matching the
                        // typed Get used for the argument.
                        translator.PushUnityEngineVector3(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		/// <summary>
		/// Chooses between two AddModel overloads by the number of Lua arguments and their types,
		/// testing the three-argument form before the two-argument form.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddModel_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            // lua_gettop gives the count of arguments on the stack, and that count drives the
            // overload choice below.
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                
                // Argument 2 may be nil or a string, so a nil path still matches. Argument 3 must
                // be something the translator accepts as an Action. A call with a GameObject, "x"
                // and such a value gives count 3 and takes this branch.
                if(__gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<Action>(L, 3)) 
                {
                    UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    string path = LuaAPI.lua_tostring(L, 2);
                    // GetDelegate turns the Lua value at index 3 into an Action, which AddModel
                    // receives as _onLoad.
                    Action _onLoad = translator.GetDelegate<Action>(L, 3);
                    
                    Assets.Scripts.Utils.UiUtil.AddModel( obj, path, _onLoad );
                    
                    
                    
                    // Returns 0 because AddModel is void and nothing was pushed.
                    return 0;
                }
                // A call such as AddModel(go, "x") fails the first test on its count of 2 and
                // lands here, calling the two-argument form with no callback.
                if(__gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
                {
                    UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    string path = LuaAPI.lua_tostring(L, 2);
                    
                    Assets.Scripts.Utils.UiUtil.AddModel( obj, path );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            // Reached when no branch matched. Examples are four arguments, or a number at index 2,
            // since a number fails the nil-or-string test. This line is outside the try, so the
            // message carries no c# exception: prefix.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Assets.Scripts.Utils.UiUtil.AddModel!");
        }
        
		/// <summary>
		/// Chooses between the six- and five-argument forms of AddPlayerToUI. Both need a number, a
		/// GameObject and three Vector3 values in that order; only the six-argument form carries
		/// the callback.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddPlayerToUI_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            // The argument count read here is compared against 6 first and then 5.
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                
                // Index 1 must have Lua type number. A numeric string such as "2" has type string,
                // fails this test and falls through to the invalid-arguments error.
                if(__gen_param_count == 6&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& translator.Assignable<UnityEngine.Vector3>(L, 3)&& translator.Assignable<UnityEngine.Vector3>(L, 4)&& translator.Assignable<UnityEngine.Vector3>(L, 5)&& translator.Assignable<Action<Assets.Scripts.Fight.Player.UiPlayerController>>(L, 6)) 
                {
                    // xlua_tointeger converts the Lua number at index 1 into the int passed as
                    // uiLevel.
                    int uiLevel = LuaAPI.xlua_tointeger(L, 1);
                    UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    // The three Vector3 values are read by position from indices 3, 4 and 5 as
                    // trans, rot and scale. They share a type, so passing them in another order
                    // from Lua passes every type test and silently swaps them.
                    UnityEngine.Vector3 trans; translator.Get(L, 3, out trans);
                    UnityEngine.Vector3 rot; translator.Get(L, 4, out rot);
                    UnityEngine.Vector3 scale; translator.Get(L, 5, out scale);
                    // The delegate type takes a UiPlayerController, so whenever the delegate is
                    // invoked, the Lua function given at index 6 is called with that controller as
                    // its one argument.
                    Action<Assets.Scripts.Fight.Player.UiPlayerController> _onLoad = translator.GetDelegate<Action<Assets.Scripts.Fight.Player.UiPlayerController>>(L, 6);
                    
                    Assets.Scripts.Utils.UiUtil.AddPlayerToUI( uiLevel, obj, trans, rot, scale, _onLoad );
                    
                    
                    
                    return 0;
                }
                // Same checks without the delegate, so a five-value call reaches the overload that
                // takes no callback.
                if(__gen_param_count == 5&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& translator.Assignable<UnityEngine.Vector3>(L, 3)&& translator.Assignable<UnityEngine.Vector3>(L, 4)&& translator.Assignable<UnityEngine.Vector3>(L, 5)) 
                {
                    int uiLevel = LuaAPI.xlua_tointeger(L, 1);
                    UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 trans; translator.Get(L, 3, out trans);
                    UnityEngine.Vector3 rot; translator.Get(L, 4, out rot);
                    UnityEngine.Vector3 scale; translator.Get(L, 5, out scale);
                    
                    Assets.Scripts.Utils.UiUtil.AddPlayerToUI( uiLevel, obj, trans, rot, scale );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            // Any other count, such as 4 or 7, or a failed type test ends here with a Lua error
            // naming the method.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Assets.Scripts.Utils.UiUtil.AddPlayerToUI!");
        }
        
		/// <summary>
		/// Wraps UiUtil.SetLayer(go, layer). The layer arrives as a string read with lua_tostring,
		/// unlike Util.SetLayer further down.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetLayer_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
                
                {
                    UnityEngine.GameObject _go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    string _layer = LuaAPI.lua_tostring(L, 2);
                    
                    Assets.Scripts.Utils.UiUtil.SetLayer( _go, _layer );
                    
                    
                    
                    // SetLayer is void, so no values are returned to Lua.
                    return 0;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		/// <summary>
		/// Wraps UiUtil.AddComponent(go, componentName): the component is named by a string at
		/// index 2, and the returned Component goes back to Lua.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddComponent_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
                
                {
                    UnityEngine.GameObject _go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    string _componentName = LuaAPI.lua_tostring(L, 2);
                    
                        UnityEngine.Component __gen_ret = Assets.Scripts.Utils.UiUtil.AddComponent( _go, _componentName );
                        // The returned Component is pushed as the one result through the generic
                        // Push.
                        translator.Push(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception __gen_e) {
                // Failures inside AddComponent reach Lua as an error with the same prefix as every
                // other wrapper.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
        
        
        
        
        
        
        
        
        
		
		
		
		
    }
}
namespace XLua.CSObjectWrap
{
    using System;
	using XLua;
	using LuaAPI = XLua.LuaDLL.Lua;
	using RealStatePtr = System.IntPtr;
	
	/// <summary>
	/// Lua-facing wrapper for the static members of Util. It follows the same layout as the UiUtil
	/// wrapper above, with more functions and two extra values on the class table.
	/// </summary>
	public class AssetsScriptsUtilsUtilWrap 
	{
		public AssetsScriptsUtilsUtilWrap() 
		{
		}
		
		/// <summary>
		/// Registers Util on state L: an empty instance side, then fifteen static functions and
		/// three values on the class table.
		/// </summary>
		public static void __Register(System.IntPtr L) 
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(Assets.Scripts.Utils.Util), L, translator, 0, 0, 0, 0, -1);
			
			
			Utils.EndObjectRegister(typeof(Assets.Scripts.Utils.Util), L, translator, null, null, null, null, null);
            // 18 is the fifteen functions registered next plus ModelShaderName, UiModelShaderName
            // and UnderlyingSystemType.
            Utils.BeginClassRegister(typeof(Assets.Scripts.Utils.Util), L, __CreateInstance, 18, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "RefreshShaderInEditor", _m_RefreshShaderInEditor_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "RefreshShader", _m_RefreshShader_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ChangeShader", _m_ChangeShader_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "PlayAllParticle", _m_PlayAllParticle_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "PlayAllAnimator", _m_PlayAllAnimator_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsPlayAnimation", _m_IsPlayAnimation_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsPlayAnimationLike", _m_IsPlayAnimationLike_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsInDefenceArea", _m_IsInDefenceArea_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetDefencePos", _m_GetDefencePos_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetThreePointPos", _m_GetThreePointPos_xlua_st_);
			// Uses the same Lua name as UiUtil's SetLayer but sits on a separate class table, and
			// this one converts the layer with xlua_tointeger.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SetLayer", _m_SetLayer_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "DescribeProto", _m_DescribeProto_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCommonValue", _m_GetCommonValue_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "JoinQQGroupNative", _m_JoinQQGroupNative_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ApmLog", _m_ApmLog_xlua_st_);
			
			
			// The shader name is read once, when __Register runs, and stored in the class table.
			// From then on, Lua sees that stored value rather than re-reading the C# member.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ModelShaderName", Assets.Scripts.Utils.Util.ModelShaderName);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UiModelShaderName", Assets.Scripts.Utils.Util.UiModelShaderName);
			// As in the UiUtil wrapper, this exposes the System.Type of Util to Lua.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(Assets.Scripts.Utils.Util));
			
			
			
			
			Utils.EndClassRegister(typeof(Assets.Scripts.Utils.Util), L, translator);
		}
		
		/// <summary>
		/// Same refusal as for UiUtil: Util cannot be constructed from Lua.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				int __gen_error = LuaDLL.Lua.luaL_error(L, "Assets.Scripts.Utils.Util does not have a constructor!");
			    return __gen_error;
            } catch(System.Exception __gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:"+__gen_e);
            }
        }
        
		
        
		/// <summary>
		/// This wrapper reads a GameObject from index 1 and calls the matching Util method; so do
		/// the PlayAllParticle and PlayAllAnimator wrappers. None of the three checks the argument
		/// count.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RefreshShaderInEditor_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
                
                {
                    UnityEngine.GameObject gameObject = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    
                    Assets.Scripts.Utils.Util.RefreshShaderInEditor( gameObject );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		/// <summary>
		/// RefreshShader and ChangeShader below read the same two arguments, a GameObject and a
		/// shader name string, and differ only in which Util method they call.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RefreshShader_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
                
                {
                    UnityEngine.GameObject gameObject = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    string shaderName = LuaAPI.lua_tostring(L, 2);
                    
                    Assets.Scripts.Utils.Util.RefreshShader( gameObject, shaderName );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ChangeShader_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
                
                {
                    UnityEngine.GameObject gameObject = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    string shaderName = LuaAPI.lua_tostring(L, 2);
                    
                    Assets.Scripts.Utils.Util.ChangeShader( gameObject, shaderName );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		/// <summary>
		/// Single GameObject argument, void result, so it returns 0.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_PlayAllParticle_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
                
                {
                    UnityEngine.GameObject gameObject = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    
                    Assets.Scripts.Utils.Util.PlayAllParticle( gameObject );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_PlayAllAnimator_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
                
                {
                    UnityEngine.GameObject gameObject = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    
                    Assets.Scripts.Utils.Util.PlayAllAnimator( gameObject );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		/// <summary>
		/// IsPlayAnimation and IsPlayAnimationLike share one shape: an Animator at index 1 and an
		/// animation name at index 2. The bool comes back through lua_pushboolean, so Lua receives
		/// true or false.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsPlayAnimation_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
                
                {
                    UnityEngine.Animator animator = (UnityEngine.Animator)translator.GetObject(L, 1, typeof(UnityEngine.Animator));
                    string aniName = LuaAPI.lua_tostring(L, 2);
                    
                        bool __gen_ret = Assets.Scripts.Utils.Util.IsPlayAnimation( animator, aniName );
                        LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsPlayAnimationLike_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
                
                {
                    UnityEngine.Animator animator = (UnityEngine.Animator)translator.GetObject(L, 1, typeof(UnityEngine.Animator));
                    string aniName = LuaAPI.lua_tostring(L, 2);
                    
                        bool __gen_ret = Assets.Scripts.Utils.Util.IsPlayAnimationLike( animator, aniName );
                        LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		/// <summary>
		/// Reads two PlayerController objects from indices 1 and 2 and passes them to
		/// IsInDefenceArea in that same order. The verdict is returned as a Lua boolean.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsInDefenceArea_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
                
                {
                    Assets.Scripts.Fight.Player.PlayerController player = (Assets.Scripts.Fight.Player.PlayerController)translator.GetObject(L, 1, typeof(Assets.Scripts.Fight.Player.PlayerController));
                    Assets.Scripts.Fight.Player.PlayerController player2 = (Assets.Scripts.Fight.Player.PlayerController)translator.GetObject(L, 2, typeof(Assets.Scripts.Fight.Player.PlayerController));
                    
                        bool __gen_ret = Assets.Scripts.Utils.Util.IsInDefenceArea( player, player2 );
                        LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		/// <summary>
		/// GetDefencePos and GetThreePointPos each take one PlayerController and return a Vector3
		/// through the Vector3-specific push.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetDefencePos_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
                
                {
                    Assets.Scripts.Fight.Player.PlayerController player = (Assets.Scripts.Fight.Player.PlayerController)translator.GetObject(L, 1, typeof(Assets.Scripts.Fight.Player.PlayerController));
                    
                        UnityEngine.Vector3 __gen_ret = Assets.Scripts.Utils.Util.GetDefencePos( player );
                        translator.PushUnityEngineVector3(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetThreePointPos_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
                
                {
                    Assets.Scripts.Fight.Player.PlayerController player = (Assets.Scripts.Fight.Player.PlayerController)translator.GetObject(L, 1, typeof(Assets.Scripts.Fight.Player.PlayerController));
                    
                        UnityEngine.Vector3 __gen_ret = Assets.Scripts.Utils.Util.GetThreePointPos( player );
                        translator.PushUnityEngineVector3(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		/// <summary>
		/// Util.SetLayer takes the layer as an integer read by xlua_tointeger, unlike
		/// UiUtil.SetLayer, which takes a string.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetLayer_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
                
                {
                    UnityEngine.GameObject go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    int layer = LuaAPI.xlua_tointeger(L, 2);
                    
                    Assets.Scripts.Utils.Util.SetLayer( go, layer );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		/// <summary>
		/// Picks one of four DescribeProto forms by argument count, trying 4, then 3, 2 and 1. The
		/// optional values must come in the order argsMax, skipFirst, userMax.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DescribeProto_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            // The count is tested from the longest form down, so each call matches the one branch
            // with its exact argument count.
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                
                // Index 1 accepts any value the translator can give as object. Index 2 must be a
                // Lua number, and indices 3 and 4 must be booleans. DescribeProto(p, 10, true,
                // false) takes this branch; DescribeProto(p, 10, 1, 0) matches none, because 1 and
                // 0 are numbers.
                if(__gen_param_count == 4&& translator.Assignable<object>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                {
                    object proto = translator.GetObject(L, 1, typeof(object));
                    int argsMax = LuaAPI.xlua_tointeger(L, 2);
                    bool skipFirst = LuaAPI.lua_toboolean(L, 3);
                    bool userMax = LuaAPI.lua_toboolean(L, 4);
                    
                        string __gen_ret = Assets.Scripts.Utils.Util.DescribeProto( proto, argsMax, skipFirst, userMax );
                        LuaAPI.lua_pushstring(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                // Three arguments: skipFirst is given, and DescribeProto's three-parameter form is
                // called without userMax.
                if(__gen_param_count == 3&& translator.Assignable<object>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    object proto = translator.GetObject(L, 1, typeof(object));
                    int argsMax = LuaAPI.xlua_tointeger(L, 2);
                    bool skipFirst = LuaAPI.lua_toboolean(L, 3);
                    
                        string __gen_ret = Assets.Scripts.Utils.Util.DescribeProto( proto, argsMax, skipFirst );
                        LuaAPI.lua_pushstring(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                // DescribeProto(p, 5) lands here. DescribeProto(p, "5") does not, since a string
                // fails the number test.
                if(__gen_param_count == 2&& translator.Assignable<object>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    object proto = translator.GetObject(L, 1, typeof(object));
                    int argsMax = LuaAPI.xlua_tointeger(L, 2);
                    
                        string __gen_ret = Assets.Scripts.Utils.Util.DescribeProto( proto, argsMax );
                        LuaAPI.lua_pushstring(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                // Only the proto itself is passed, and the one-parameter form is called.
                if(__gen_param_count == 1&& translator.Assignable<object>(L, 1)) 
                {
                    object proto = translator.GetObject(L, 1, typeof(object));
                    
                        string __gen_ret = Assets.Scripts.Utils.Util.DescribeProto( proto );
                        LuaAPI.lua_pushstring(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            // Reached on zero arguments, more than four, or any failed type test, for example nil
            // at index 2.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Assets.Scripts.Utils.Util.DescribeProto!");
        }
        
		/// <summary>
		/// Works only with strings, so it never looks up the translator. The key is read with
		/// lua_tostring, and the string result is pushed back with lua_pushstring.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetCommonValue_xlua_st_(RealStatePtr L)
        {
            try {
                
                {
                    string key = LuaAPI.lua_tostring(L, 1);
                    
                        string __gen_ret = Assets.Scripts.Utils.Util.GetCommonValue( key );
                        LuaAPI.lua_pushstring(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		/// <summary>
		/// Takes no arguments, so anything Lua passes is ignored. The method's bool comes back as
		/// the single result.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_JoinQQGroupNative_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    bool __gen_ret = Assets.Scripts.Utils.Util.JoinQQGroupNative(  );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                
                
                
                return 1;
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		/// <summary>
		/// Reads an integer code and a message string and forwards them to Util.ApmLog. No
		/// translator is needed for these primitive types, and nothing is returned to Lua.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ApmLog_xlua_st_(RealStatePtr L)
        {
            try {
                
                {
                    int code = LuaAPI.xlua_tointeger(L, 1);
                    string msg = LuaAPI.lua_tostring(L, 2);
                    
                    Assets.Scripts.Utils.Util.ApmLog( code, msg );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
        
        
        
        
        
		
		
		
		
    }
}
namespace XLua.CSObjectWrap
{
    using System;
	using XLua;
	using LuaAPI = XLua.LuaDLL.Lua;
	using RealStatePtr = System.IntPtr;
	
	/// <summary>
	/// Registers DOTween's ShortcutExtensions with Lua as a class table holding only its
	/// UnderlyingSystemType; no functions are exported from it here.
	/// </summary>
	public class DGTweeningShortcutExtensionsWrap 
	{
		public DGTweeningShortcutExtensionsWrap() 
		{
		}
		
		public static void __Register(System.IntPtr L) 
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(DG.Tweening.ShortcutExtensions), L, translator, 0, 0, 0, 0, -1);
			
			
			Utils.EndObjectRegister(typeof(DG.Tweening.ShortcutExtensions), L, translator, null, null, null, null, null);
            // The count 1 is the single UnderlyingSystemType entry, since no RegisterFunc calls
            // follow.
            Utils.BeginClassRegister(typeof(DG.Tweening.ShortcutExtensions), L, __CreateInstance, 1, 0, 0);
			
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(DG.Tweening.ShortcutExtensions));
			
			
			
			
			Utils.EndClassRegister(typeof(DG.Tweening.ShortcutExtensions), L, translator);
		}
		
		/// <summary>
		/// Same refusal as above: ShortcutExtensions cannot be built from Lua.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				int __gen_error = LuaDLL.Lua.luaL_error(L, "DG.Tweening.ShortcutExtensions does not have a constructor!");
			    return __gen_error;
            } catch(System.Exception __gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:"+__gen_e);
            }
        }
        
		
        
        
        
        
        
        
        
        
        
        
        
        
		
		
		
		
    }
}
namespace XLua.CSObjectWrap
{
    using System;
	using XLua;
	using LuaAPI = XLua.LuaDLL.Lua;
	using RealStatePtr = System.IntPtr;
	
	/// <summary>
	/// Same shape as the ShortcutExtensions wrapper, for TweenSettingsExtensions: the class table
	/// carries only the Type value.
	/// </summary>
	public class DGTweeningTweenSettingsExtensionsWrap 
	{
		public DGTweeningTweenSettingsExtensionsWrap() 
		{
		}
		
		public static void __Register(System.IntPtr L) 
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(DG.Tweening.TweenSettingsExtensions), L, translator, 0, 0, 0, 0, -1);
			
			
			Utils.EndObjectRegister(typeof(DG.Tweening.TweenSettingsExtensions), L, translator, null, null, null, null, null);
            // Again one class-table entry, the Type registered below.
            Utils.BeginClassRegister(typeof(DG.Tweening.TweenSettingsExtensions), L, __CreateInstance, 1, 0, 0);
			
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(DG.Tweening.TweenSettingsExtensions));
			
			
			
			
			Utils.EndClassRegister(typeof(DG.Tweening.TweenSettingsExtensions), L, translator);
		}
		
		/// <summary>
		/// Construction from Lua always raises a Lua error here.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				int __gen_error = LuaDLL.Lua.luaL_error(L, "DG.Tweening.TweenSettingsExtensions does not have a constructor!");
			    return __gen_error;
            } catch(System.Exception __gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:"+__gen_e);
            }
        }
        
		
        
        
        
        
        
        
        
        
        
        
        
        
		
		
		
		
    }
}
