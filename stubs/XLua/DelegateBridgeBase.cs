// Stand-in for xLua's DelegateBridgeBase: the base of the project's XLua.DelegateBridge (one Lua function held by
// registry reference). For delegate types the project's bridge does not cover, a delegate is built here with
// System.Linq.Expressions that calls the Lua function with translated arguments and converts the result.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public abstract class DelegateBridgeBase : LuaBase
    {
        static readonly MethodInfo s_InvokeLua =
            typeof(DelegateBridgeBase).GetMethod("InvokeLua", BindingFlags.NonPublic | BindingFlags.Instance);

        protected int errorFuncRef;
        Dictionary<Type, Delegate> m_Delegates = new Dictionary<Type, Delegate>();

        protected DelegateBridgeBase(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
            errorFuncRef = luaenv.errorFuncRef;
        }

        public virtual Delegate GetDelegateByType(Type type)
        {
            return null;
        }

        internal Delegate GetDelegate(Type type)
        {
            Delegate d;
            if (m_Delegates.TryGetValue(type, out d))
            {
                return d;
            }
            try
            {
                d = GetDelegateByType(type);
            }
            catch (InvalidCastException)
            {
                // xLua's generated bridge throws InvalidCastException for delegate types it was
                // not generated for; this stub treats that the same as a null result and builds
                // the delegate at run time below.
                d = null;
            }
            if (d == null)
            {
                d = BuildDelegate(type);
            }
            m_Delegates[type] = d;
            return d;
        }

        Delegate BuildDelegate(Type type)
        {
            MethodInfo invoke = type.GetMethod("Invoke");
            ParameterInfo[] ps = invoke.GetParameters();
            ParameterExpression[] prms = new ParameterExpression[ps.Length];
            Expression[] boxed = new Expression[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                prms[i] = Expression.Parameter(ps[i].ParameterType, ps[i].Name);
                boxed[i] = Expression.Convert(prms[i], typeof(object));
            }
            Expression call = Expression.Call(Expression.Constant(this), s_InvokeLua,
                Expression.NewArrayInit(typeof(object), boxed), Expression.Constant(invoke.ReturnType, typeof(Type)));
            Expression body = invoke.ReturnType == typeof(void) ? call : Expression.Convert(call, invoke.ReturnType);
            return Expression.Lambda(type, body, prms).Compile();
        }

        object InvokeLua(object[] args, Type returnType)
        {
            IntPtr L = luaEnv.rawL;
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_checkstack(L, args.Length + 2);
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            foreach (object arg in args)
            {
                translator.Push(L, arg);
            }
            bool hasResult = returnType != typeof(void);
            if (LuaAPI.lua_pcall(L, args.Length, hasResult ? 1 : 0, errFunc) != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            try
            {
                return hasResult ? translator.GetObject(L, errFunc + 1, returnType) : null;
            }
            finally
            {
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
    }

    // Used when the project's XLua.DelegateBridge cannot be found.
    internal sealed class GenericDelegateBridge : DelegateBridgeBase
    {
        public GenericDelegateBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }
    }
}
