/*
 * Exposes the LinkButton type to Lua through xLua. __Register builds the instance metatable
 * (thirteen methods, plus the onBtnClick getter and setter) and a class table whose constructor is
 * __CreateInstance. Each callback follows the same steps: find the ObjectTranslator for the Lua
 * state, read the receiver from stack slot 1, read any arguments, call the C# member, and push
 * results. Its int return value tells Lua how many results were pushed. Overloads are chosen by
 * argument count and Lua type, and any C# exception is turned into a Lua error carrying the
 * exception text.
 */
using System;
using XLua;
using UnityEngine.UI;
using DG.Tweening;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks and the registration entry point; the instance constructor does
    /// nothing, and no state is kept between calls.
    /// </summary>
    public class LinkButtonWrap
    {
        public LinkButtonWrap()
        {
        }

    /// <summary>
    /// Must run against a live Lua state before Lua code can call LinkButton members, since every
    /// callback below is reached only through the tables built here.
    /// </summary>
    public static void __Register(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        // The trailing counts (0 metamethods, 13 methods, 1 getter, 1 setter) match the
        // RegisterFunc calls that follow, so adding or removing a registration means changing
        // these numbers too.
        Utils.BeginObjectRegister(typeof(LinkButton), L, translator, 0, 13, 1, 1);

        // Every DO* entry below forwards to DOTween's component shortcut extensions, so Lua can
        // drive tweens targeting this LinkButton as if they were instance methods.
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateLink", _m_CreateLink);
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

			
        // Getter and setter share the name onBtnClick, so Lua reads and assignments on the field
        // both reach the C# member.
        Utils.RegisterFunc(L, Utils.GETTER_IDX, "onBtnClick", _g_get_onBtnClick);
            
        Utils.RegisterFunc(L, Utils.SETTER_IDX, "onBtnClick", _s_set_onBtnClick);
        
		// The five nulls leave out custom index, newindex and other metamethod hooks, so only the
		// default lookup of the registered entries applies.
		Utils.EndObjectRegister(typeof(LinkButton), L, translator, null, null,
		    null, null, null);

		// The class table gets __CreateInstance as its constructor, one class field and no static
		// getters or setters.
		Utils.BeginClassRegister(typeof(LinkButton), L, __CreateInstance, 1, 0, 0);
		// Lets Lua code read LinkButton.UnderlyingSystemType to get the System.Type, for example
		// when passing the type back into C# calls.
		Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(LinkButton));
		
		
		Utils.EndClassRegister(typeof(LinkButton), L, translator);
    }

    /// <summary>
    /// Constructor callback: with xLua, calling LinkButton() from Lua passes the class table as the
    /// only stack value, so a call with no user arguments arrives with a stack top of 1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
	static int __CreateInstance(RealStatePtr L)
	{
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		try {
			// Only the zero-argument form exists; LinkButton(x) gives a top of 2, skips this
			// branch and reaches the "invalid arguments" error.
			if(LuaAPI.lua_gettop(L) == 1)
			{
				
					LinkButton gen_ret = new LinkButton();
					translator.Push(L, gen_ret);
				
				return 1;
			}
			
		}
		catch(Exception gen_e) {
			// The whole exception, including its message and stack trace, goes into the Lua error
			// string.
			return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		}
        // luaL_error raises the Lua error itself, so in practice this return never hands a value
        // back to Lua.
        return LuaAPI.luaL_error(L, "invalid arguments to LinkButton constructor!");
	}
	
	
    /// <summary>
    /// Lua call form obj:CreateLink(text, fn): slot 1 is the receiver, slot 2 a UnityEngine.UI.Text
    /// and slot 3 a function or delegate.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    static int _m_CreateLink(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        
        
        // FastGetCSObj turns slot 1 back into the C# object that was pushed earlier; the method
        // call syntax (obj:CreateLink) is what places the receiver in that slot.
        LinkButton gen_to_be_invoked = (LinkButton)translator.FastGetCSObj(L, 1);
            
            
        
        
        try {
            
                
                {
                    // GetObject with an explicit type lets the translator convert the Lua value in
                    // slot 2 to a Text before the cast.
                    UnityEngine.UI.Text link = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));
                    // GetDelegate wraps a Lua function into a UnityAction, so a Lua closure can
                    // serve as the callback that CreateLink receives.
                    UnityEngine.Events.UnityAction call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 3);
                    
                    gen_to_be_invoked.CreateLink( link, call );
                    
                    
                    
                    // CreateLink returns void, so no values are pushed and Lua gets zero results.
                    return 0;
                }
                
            
        } catch(Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
    /// <summary>
    /// Two overloads: obj:DOComplete() goes to the parameterless one, and obj:DOComplete(true)
    /// passes withCallbacks; DOTween's int result is pushed as the single Lua result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    static int _m_DOComplete(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        
        
        LinkButton gen_to_be_invoked = (LinkButton)translator.FastGetCSObj(L, 1);
            
            
        
        
        // Taking the stack top once gives the argument count, receiver included, that both
        // branches test.
        int gen_param_count = LuaAPI.lua_gettop(L);
        try {
            
            // The type check is strict: obj:DOComplete(1) has a top of 2 but a number in slot 2,
            // so neither branch matches and the call ends in the invalid-arguments error.
            if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN)
            {
                bool withCallbacks = LuaAPI.lua_toboolean(L, 2);
                
                // DOTween acts on the tweens that target this component as their id or target, and
                // the int it returns is passed straight to Lua.
                int __gen_ret = ShortcutExtensions.DOComplete(gen_to_be_invoked, withCallbacks);
                LuaAPI.xlua_pushinteger(L, __gen_ret);
                
                
                
                
                return 1;
            }
            // Any extra trailing argument raises the count above 1 and fails here, so unused
            // arguments are rejected rather than ignored.
            if(gen_param_count == 1)
            {
                
                int __gen_ret = ShortcutExtensions.DOComplete(gen_to_be_invoked);
                LuaAPI.xlua_pushinteger(L, __gen_ret);
                
                
                
                
                return 1;
            }
            
        } catch(Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        return LuaAPI.luaL_error(L, "invalid arguments to LinkButton.DOComplete!");
    }
    
    /// <summary>
    /// Follows the same dispatch as DOComplete: no argument calls DOKill(), and one boolean becomes
    /// the complete flag, e.g. obj:DOKill(true) completes the tweens before killing them.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    static int _m_DOKill(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        
        
        LinkButton gen_to_be_invoked = (LinkButton)translator.FastGetCSObj(L, 1);
            
            
        
        
        int gen_param_count = LuaAPI.lua_gettop(L);
        try {
            
            if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN)
            {
                bool complete = LuaAPI.lua_toboolean(L, 2);
                
                int __gen_ret = ShortcutExtensions.DOKill(gen_to_be_invoked, complete);
                LuaAPI.xlua_pushinteger(L, __gen_ret);
                
                
                
                
                return 1;
            }
            if(gen_param_count == 1)
            {
                
                int __gen_ret = ShortcutExtensions.DOKill(gen_to_be_invoked);
                LuaAPI.xlua_pushinteger(L, __gen_ret);
                
                
                
                
                return 1;
            }
            
        } catch(Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        return LuaAPI.luaL_error(L, "invalid arguments to LinkButton.DOKill!");
    }
    
    /// <summary>
    /// Has a single signature, so the argument count is never checked; obj:DOFlip(5) still calls
    /// DOFlip() and ignores the 5.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    static int _m_DOFlip(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        
        
        LinkButton gen_to_be_invoked = (LinkButton)translator.FastGetCSObj(L, 1);
            
            
        
        
        
        try {
            
                
                {
                    
                    int __gen_ret = ShortcutExtensions.DOFlip(gen_to_be_invoked);
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            
        } catch(Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
    /// <summary>
    /// Two overloads selected by shape: (number, boolean) reaches DOGoto(to, andPlay), while
    /// (number) alone reaches DOGoto(to).
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    static int _m_DOGoto(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        
        
        LinkButton gen_to_be_invoked = (LinkButton)translator.FastGetCSObj(L, 1);
            
            
        
        
        int gen_param_count = LuaAPI.lua_gettop(L);
        try {
            
            // The three-argument branch is checked first; obj:DOGoto(1.5, "x") has a top of 3 but
            // a string in slot 3, so it matches neither branch and errors.
            if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
            {
                // A Lua number is a double and is narrowed to float, so 1.5 stays exact while a
                // value like 0.1 loses precision beyond float range.
                float to = (float)LuaAPI.lua_tonumber(L, 2);
                bool andPlay = LuaAPI.lua_toboolean(L, 3);
                
                int __gen_ret = ShortcutExtensions.DOGoto(gen_to_be_invoked, to, andPlay);
                LuaAPI.xlua_pushinteger(L, __gen_ret);
                
                
                
                
                return 1;
            }
            if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
            {
                float to = (float)LuaAPI.lua_tonumber(L, 2);
                
                int __gen_ret = ShortcutExtensions.DOGoto(gen_to_be_invoked, to);
                LuaAPI.xlua_pushinteger(L, __gen_ret);
                
                
                
                
                return 1;
            }
            
        } catch(Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        // Reached when the argument count is neither 2 nor 3 or the types don't match, as with
        // obj:DOGoto() or obj:DOGoto(true).
        return LuaAPI.luaL_error(L, "invalid arguments to LinkButton.DOGoto!");
    }
    
    /// <summary>
    /// Has one signature like DOFlip, so extra arguments are ignored; the int from DOPause is
    /// returned to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    static int _m_DOPause(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        
        
        LinkButton gen_to_be_invoked = (LinkButton)translator.FastGetCSObj(L, 1);
            
            
        
        
        
        try {
            
                
                {
                    
                    int __gen_ret = ShortcutExtensions.DOPause(gen_to_be_invoked);
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            
        } catch(Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
    /// <summary>
    /// Same pattern with no overloads: any arguments after the receiver are not read, and DOPlay's
    /// int result is pushed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    static int _m_DOPlay(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        
        
        LinkButton gen_to_be_invoked = (LinkButton)translator.FastGetCSObj(L, 1);
            
            
        
        
        
        try {
            
                
                {
                    
                    int __gen_ret = ShortcutExtensions.DOPlay(gen_to_be_invoked);
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            
        } catch(Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
    /// <summary>
    /// Forwards to DOPlayBackwards with no options and pushes its int result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    static int _m_DOPlayBackwards(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        
        
        LinkButton gen_to_be_invoked = (LinkButton)translator.FastGetCSObj(L, 1);
            
            
        
        
        
        try {
            
                
                {
                    
                    int __gen_ret = ShortcutExtensions.DOPlayBackwards(gen_to_be_invoked);
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            
        } catch(Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
    /// <summary>
    /// Forwards to DOPlayForward with no options and pushes its int result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    static int _m_DOPlayForward(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        
        
        LinkButton gen_to_be_invoked = (LinkButton)translator.FastGetCSObj(L, 1);
            
            
        
        
        
        try {
            
                
                {
                    
                    int __gen_ret = ShortcutExtensions.DOPlayForward(gen_to_be_invoked);
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            
        } catch(Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
    /// <summary>
    /// obj:DORestart() uses the parameterless overload; obj:DORestart(false) passes includeDelay
    /// through, and a non-boolean second argument ends in the invalid-arguments error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    static int _m_DORestart(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        
        
        LinkButton gen_to_be_invoked = (LinkButton)translator.FastGetCSObj(L, 1);
            
            
        
        
        int gen_param_count = LuaAPI.lua_gettop(L);
        try {
            
            if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN)
            {
                bool includeDelay = LuaAPI.lua_toboolean(L, 2);
                
                int __gen_ret = ShortcutExtensions.DORestart(gen_to_be_invoked, includeDelay);
                LuaAPI.xlua_pushinteger(L, __gen_ret);
                
                
                
                
                return 1;
            }
            if(gen_param_count == 1)
            {
                
                int __gen_ret = ShortcutExtensions.DORestart(gen_to_be_invoked);
                LuaAPI.xlua_pushinteger(L, __gen_ret);
                
                
                
                
                return 1;
            }
            
        } catch(Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        return LuaAPI.luaL_error(L, "invalid arguments to LinkButton.DORestart!");
    }
    
    /// <summary>
    /// Same dispatch as DORestart: an optional boolean in slot 2 becomes includeDelay, and any
    /// other shape raises a Lua error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    static int _m_DORewind(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        
        
        LinkButton gen_to_be_invoked = (LinkButton)translator.FastGetCSObj(L, 1);
            
            
        
        
        int gen_param_count = LuaAPI.lua_gettop(L);
        try {
            
            if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN)
            {
                bool includeDelay = LuaAPI.lua_toboolean(L, 2);
                
                int __gen_ret = ShortcutExtensions.DORewind(gen_to_be_invoked, includeDelay);
                LuaAPI.xlua_pushinteger(L, __gen_ret);
                
                
                
                
                return 1;
            }
            if(gen_param_count == 1)
            {
                
                int __gen_ret = ShortcutExtensions.DORewind(gen_to_be_invoked);
                LuaAPI.xlua_pushinteger(L, __gen_ret);
                
                
                
                
                return 1;
            }
            
        } catch(Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        return LuaAPI.luaL_error(L, "invalid arguments to LinkButton.DORewind!");
    }
    
    /// <summary>
    /// Single signature with no count check; pushes DOSmoothRewind's int result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    static int _m_DOSmoothRewind(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        
        
        LinkButton gen_to_be_invoked = (LinkButton)translator.FastGetCSObj(L, 1);
            
            
        
        
        
        try {
            
                
                {
                    
                    int __gen_ret = ShortcutExtensions.DOSmoothRewind(gen_to_be_invoked);
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            
        } catch(Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
    /// <summary>
    /// Single signature with no count check; pushes DOTogglePause's int result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    static int _m_DOTogglePause(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        
        
        LinkButton gen_to_be_invoked = (LinkButton)translator.FastGetCSObj(L, 1);
            
            
        
        
        
        try {
            
                
                {
                    
                    int __gen_ret = ShortcutExtensions.DOTogglePause(gen_to_be_invoked);
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            
        } catch(Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
    /// <summary>
    /// Field getter: for obj.onBtnClick, xLua places the receiver in slot 1, and the callback
    /// pushes one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    static int _g_get_onBtnClick(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        try
        {
                LinkButton gen_to_be_invoked = (LinkButton)translator.FastGetCSObj(L, 1);
                // Whatever delegate the field currently holds is pushed as is, so Lua receives a
                // callable C# delegate object rather than its own original function.
                translator.Push(L, gen_to_be_invoked.onBtnClick);
            
        }
        catch (Exception gen_e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        // Returning 1 here is outside the try, so a successful push always reports exactly one
        // result.
        return 1;
    }
        
    /// <summary>
    /// Field setter: for obj.onBtnClick = v, slot 1 is the receiver and slot 2 the new value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
    static int _s_set_onBtnClick(RealStatePtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        try
        {
            
                LinkButton gen_to_be_invoked = (LinkButton)translator.FastGetCSObj(L, 1);
                // Plain assignment replaces the whole field; a handler set earlier is dropped, not
                // combined with the new one.
                gen_to_be_invoked.onBtnClick = translator.GetDelegate<System.Action>(L, 2);
            
        }
        catch (Exception gen_e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        // Assignments give no values back to Lua, so zero results are reported.
        return 0;
    }
        
		
		
		
		
    }
}
