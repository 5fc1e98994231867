/*
 * Lets C# code call a Lua function held by reference as an ordinary delegate. GetDelegateByType
 * picks an __Gen_Delegate_ImpN method whose signature matches the requested delegate type and
 * binds it to this bridge. Each ImpN repeats the same protected call on the Lua state: it pushes
 * the error handler, then the referenced function and its arguments, then calls with lua_pcall. A
 * Lua error is turned into a C# exception, and in every case the stack is put back to its height
 * before the call. The only state is the Lua function reference and environment passed to the base
 * constructor.
 */
using System;
using XLua;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Shared by all bridges, created once in the static constructor.
        /// </summary>
        public static object DelegateBridgeLock = null;
        /// <summary>
        /// Becomes true once the static constructor has run for this type.
        /// </summary>
        internal static bool Gen_Flag = false;

        /// <summary>
        /// reference identifies the Lua function in the registry of luaenv. The base class stores
        /// them as luaReference and luaEnv, which every ImpN reads.
        /// </summary>
        public DelegateBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }
        static DelegateBridge()
        {
            DelegateBridgeLock = new object();
            Gen_Flag = true;
        }

        /// <summary>
        /// Call pattern shared by all ImpN. load_error_func pushes the error handler and returns
        /// its index, and the function is pushed above it. If the stack held 3 values, the handler
        /// sits at 4 and the function at 5. pcall removes the function and arguments and leaves 0
        /// results. On failure, ThrowExceptionFromError gets 3 so it can rebuild the stack before
        /// throwing. On success, settop(3) drops the handler again.
        /// </summary>
        public void __Gen_Delegate_Imp0()
        {
            IntPtr __L = luaEnv.rawL;
            int __StackBase = LuaAPI.load_error_func(__L, errorFuncRef);
            LuaAPI.lua_getref(__L, luaReference);
            int __gen_error = LuaAPI.lua_pcall(__L, 0, 0, __StackBase);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(__StackBase - 1);
            LuaAPI.lua_settop(__L, __StackBase - 1);
        }

        public void __Gen_Delegate_Imp1(System.Boolean obj)
        {
            IntPtr __L = luaEnv.rawL;
            int __StackBase = LuaAPI.load_error_func(__L, errorFuncRef);
            LuaAPI.lua_getref(__L, luaReference);
            LuaAPI.lua_pushboolean(__L, obj);
            int __gen_error = LuaAPI.lua_pcall(__L, 1, 0, __StackBase);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(__StackBase - 1);
            LuaAPI.lua_settop(__L, __StackBase - 1);
        }

        public void __Gen_Delegate_Imp2(System.String obj)
        {
            IntPtr __L = luaEnv.rawL;
            int __StackBase = LuaAPI.load_error_func(__L, errorFuncRef);
            LuaAPI.lua_getref(__L, luaReference);
            LuaAPI.lua_pushstring(__L, obj);
            int __gen_error = LuaAPI.lua_pcall(__L, 1, 0, __StackBase);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(__StackBase - 1);
            LuaAPI.lua_settop(__L, __StackBase - 1);
        }

        /// <summary>
        /// The ushort goes across as a Lua integer and the byte array as a Lua string, so Lua sees
        /// the bytes as string content.
        /// </summary>
        public void __Gen_Delegate_Imp3(System.UInt16 arg1, System.Byte[] arg2)
        {
            IntPtr __L = luaEnv.rawL;
            int __StackBase = LuaAPI.load_error_func(__L, errorFuncRef);
            LuaAPI.lua_getref(__L, luaReference);
            LuaAPI.xlua_pushinteger(__L, arg1);
            LuaAPI.lua_pushstring(__L, arg2);
            int __gen_error = LuaAPI.lua_pcall(__L, 2, 0, __StackBase);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(__StackBase - 1);
            LuaAPI.lua_settop(__L, __StackBase - 1);
        }

        /// <summary>
        /// Object arguments need the environment's translator. Arguments of plain Lua types, such
        /// as the string here, go through LuaAPI directly.
        /// </summary>
        public void __Gen_Delegate_Imp4(System.String arg1, UnityEngine.GameObject arg2)
        {
            IntPtr __L = luaEnv.rawL;
            int __StackBase = LuaAPI.load_error_func(__L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(__L, luaReference);
            LuaAPI.lua_pushstring(__L, arg1);
            translator.Push(__L, arg2);
            int __gen_error = LuaAPI.lua_pcall(__L, 2, 0, __StackBase);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(__StackBase - 1);
            LuaAPI.lua_settop(__L, __StackBase - 1);
        }

        public void __Gen_Delegate_Imp5(System.Int32 arg1, System.Boolean arg2)
        {
            IntPtr __L = luaEnv.rawL;
            int __StackBase = LuaAPI.load_error_func(__L, errorFuncRef);
            LuaAPI.lua_getref(__L, luaReference);
            LuaAPI.xlua_pushinteger(__L, arg1);
            LuaAPI.lua_pushboolean(__L, arg2);
            int __gen_error = LuaAPI.lua_pcall(__L, 2, 0, __StackBase);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(__StackBase - 1);
            LuaAPI.lua_settop(__L, __StackBase - 1);
        }

        public void __Gen_Delegate_Imp6(Assets.Scripts.Fight.Player.UiPlayerController obj)
        {
            IntPtr __L = luaEnv.rawL;
            int __StackBase = LuaAPI.load_error_func(__L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(__L, luaReference);
            translator.Push(__L, obj);
            int __gen_error = LuaAPI.lua_pcall(__L, 1, 0, __StackBase);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(__StackBase - 1);
            LuaAPI.lua_settop(__L, __StackBase - 1);
        }

        /// <summary>
        /// Asks pcall for exactly one result. It lands where the function was pushed, at
        /// __StackBase + 1.
        /// </summary>
        public UnityEngine.Color __Gen_Delegate_Imp7()
        {
            IntPtr __L = luaEnv.rawL;
            int __StackBase = LuaAPI.load_error_func(__L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(__L, luaReference);
            int __gen_error = LuaAPI.lua_pcall(__L, 0, 1, __StackBase);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(__StackBase - 1);
            UnityEngine.Color __gen_ret;
            // The result must be read before settop below, which removes that slot.
            translator.Get(__L, __StackBase + 1, out __gen_ret);
            LuaAPI.lua_settop(__L, __StackBase - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Color is pushed through its own typed push rather than the general Push.
        /// </summary>
        public void __Gen_Delegate_Imp8(UnityEngine.Color pNewValue)
        {
            IntPtr __L = luaEnv.rawL;
            int __StackBase = LuaAPI.load_error_func(__L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(__L, luaReference);
            translator.PushUnityEngineColor(__L, pNewValue);
            int __gen_error = LuaAPI.lua_pcall(__L, 1, 0, __StackBase);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(__StackBase - 1);
            LuaAPI.lua_settop(__L, __StackBase - 1);
        }

        public void __Gen_Delegate_Imp9(UnityEngine.GameObject go, System.Boolean isValue)
        {
            IntPtr __L = luaEnv.rawL;
            int __StackBase = LuaAPI.load_error_func(__L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(__L, luaReference);
            translator.Push(__L, go);
            LuaAPI.lua_pushboolean(__L, isValue);
            int __gen_error = LuaAPI.lua_pcall(__L, 2, 0, __StackBase);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(__StackBase - 1);
            LuaAPI.lua_settop(__L, __StackBase - 1);
        }

        public void __Gen_Delegate_Imp10(UnityEngine.GameObject go)
        {
            IntPtr __L = luaEnv.rawL;
            int __StackBase = LuaAPI.load_error_func(__L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(__L, luaReference);
            translator.Push(__L, go);
            int __gen_error = LuaAPI.lua_pcall(__L, 1, 0, __StackBase);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(__StackBase - 1);
            LuaAPI.lua_settop(__L, __StackBase - 1);
        }

        /// <summary>
        /// Pushes the GameObject through the general Push and the Vector2 through its typed push,
        /// giving Lua two arguments.
        /// </summary>
        public void __Gen_Delegate_Imp11(UnityEngine.GameObject go, UnityEngine.Vector2 pos)
        {
            IntPtr __L = luaEnv.rawL;
            int __StackBase = LuaAPI.load_error_func(__L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(__L, luaReference);
            translator.Push(__L, go);
            translator.PushUnityEngineVector2(__L, pos);
            int __gen_error = LuaAPI.lua_pcall(__L, 2, 0, __StackBase);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(__StackBase - 1);
            LuaAPI.lua_settop(__L, __StackBase - 1);
        }

        /// <summary>
        /// The whole array goes to Lua as one argument (pcall passes 1 value), not spread into
        /// several.
        /// </summary>
        public void __Gen_Delegate_Imp12(System.Object[] obj)
        {
            IntPtr __L = luaEnv.rawL;
            int __StackBase = LuaAPI.load_error_func(__L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(__L, luaReference);
            translator.Push(__L, obj);
            int __gen_error = LuaAPI.lua_pcall(__L, 1, 0, __StackBase);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(__StackBase - 1);
            LuaAPI.lua_settop(__L, __StackBase - 1);
        }

        public void __Gen_Delegate_Imp13(Assets.Scripts.Core.Res.ResLoadItem loadItem)
        {
            IntPtr __L = luaEnv.rawL;
            int __StackBase = LuaAPI.load_error_func(__L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(__L, luaReference);
            translator.Push(__L, loadItem);
            int __gen_error = LuaAPI.lua_pcall(__L, 1, 0, __StackBase);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(__StackBase - 1);
            LuaAPI.lua_settop(__L, __StackBase - 1);
        }

        /// <summary>
        /// Matches by exact Type equality, so only the delegate types listed below are served. The
        /// returned delegate targets this bridge, so every call runs the one Lua function this
        /// bridge refers to.
        /// </summary>
        public override Delegate GetDelegateByType(Type type)
        {
			if (type == typeof(System.Action))
			{
				// Action, UnityAction, TweenCallback, vp_Timer.Callback and OnLoadError all take
				// no arguments and return nothing. All five share __Gen_Delegate_Imp0.
				return new System.Action(__Gen_Delegate_Imp0);
			}

			if (type == typeof(UnityEngine.Events.UnityAction))
			{
				return new UnityEngine.Events.UnityAction(__Gen_Delegate_Imp0);
			}

			if (type == typeof(DG.Tweening.TweenCallback))
			{
				return new DG.Tweening.TweenCallback(__Gen_Delegate_Imp0);
			}

			if (type == typeof(vp_Timer.Callback))
			{
				return new vp_Timer.Callback(__Gen_Delegate_Imp0);
			}

			if (type == typeof(Assets.Scripts.Core.Res.OnLoadError))
			{
				return new Assets.Scripts.Core.Res.OnLoadError(__Gen_Delegate_Imp0);
			}

			// Each generic Action form maps to the ImpN with the same argument list: bool to Imp1,
			// string to Imp2, ushort and byte[] to Imp3.
			if (type == typeof(System.Action<System.Boolean>))
			{
				return new System.Action<System.Boolean>(__Gen_Delegate_Imp1);
			}

			if (type == typeof(System.Action<System.String>))
			{
				return new System.Action<System.String>(__Gen_Delegate_Imp2);
			}

			if (type == typeof(System.Action<System.UInt16, System.Byte[]>))
			{
				return new System.Action<System.UInt16, System.Byte[]>(__Gen_Delegate_Imp3);
			}

			if (type == typeof(System.Action<System.String, UnityEngine.GameObject>))
			{
				return new System.Action<System.String, UnityEngine.GameObject>(__Gen_Delegate_Imp4);
			}

			if (type == typeof(System.Action<System.Int32, System.Boolean>))
			{
				return new System.Action<System.Int32, System.Boolean>(__Gen_Delegate_Imp5);
			}

			if (type == typeof(System.Action<Assets.Scripts.Fight.Player.UiPlayerController>))
			{
				return new System.Action<Assets.Scripts.Fight.Player.UiPlayerController>(__Gen_Delegate_Imp6);
			}

			// Imp7 and Imp8 give the Color getter and setter pair, read through a Lua return value
			// and written through a Lua argument.
			if (type == typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>))
			{
				return new DG.Tweening.Core.DOGetter<UnityEngine.Color>(__Gen_Delegate_Imp7);
			}

			if (type == typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>))
			{
				return new DG.Tweening.Core.DOSetter<UnityEngine.Color>(__Gen_Delegate_Imp8);
			}

			if (type == typeof(Assets.Scripts.Core.UI.EventTriggerListener.BoolDelegate))
			{
				// The three EventTriggerListener delegates map by signature: (GameObject, bool) to
				// Imp9, (GameObject) to Imp10, (GameObject, Vector2) to Imp11.
				return new Assets.Scripts.Core.UI.EventTriggerListener.BoolDelegate(__Gen_Delegate_Imp9);
			}

			if (type == typeof(Assets.Scripts.Core.UI.EventTriggerListener.VoidDelegate))
			{
				return new Assets.Scripts.Core.UI.EventTriggerListener.VoidDelegate(__Gen_Delegate_Imp10);
			}

			if (type == typeof(Assets.Scripts.Core.UI.EventTriggerListener.DragDelegate))
			{
				return new Assets.Scripts.Core.UI.EventTriggerListener.DragDelegate(__Gen_Delegate_Imp11);
			}

			if (type == typeof(Assets.Scripts.Core.Res.OnLoadComplete))
			{
				// OnLoadComplete maps to Imp12, which takes one object array, and OnLoadFinsh
				// below maps to Imp13, which takes one ResLoadItem.
				return new Assets.Scripts.Core.Res.OnLoadComplete(__Gen_Delegate_Imp12);
			}

			if (type == typeof(Assets.Scripts.Core.Res.OnLoadFinsh))
			{
				return new Assets.Scripts.Core.Res.OnLoadFinsh(__Gen_Delegate_Imp13);
			}

            // Any delegate type not matched above ends here, so a new delegate type needs its own
            // ImpN and branch before a Lua function can be bound to it.
            throw new InvalidCastException("This delegate must add to CSharpCallLua: " + type);
        }
    }
}
