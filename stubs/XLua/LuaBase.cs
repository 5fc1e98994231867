// Stand-in for xLua's LuaBase, LuaTable and LuaFunction: C# handles on Lua values held by a registry reference.
// A handle the GC collects without Dispose queues its reference; LuaEnv.Tick releases it on the Lua thread.
using System;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public abstract class LuaBase : IDisposable
    {
        protected bool disposed;
        protected int luaReference;
        protected LuaEnv luaEnv;

        protected LuaBase(int reference, LuaEnv luaenv)
        {
            luaReference = reference;
            luaEnv = luaenv;
        }

        ~LuaBase()
        {
            if (!disposed && luaEnv != null)
            {
                luaEnv.EnqueueRelease(luaReference);
            }
        }

        /// <summary>
        /// An explicit Dispose in this stub only queues the reference, so the value stays in the
        /// Lua registry until the next LuaEnv.Tick; xLua's Dispose releases the reference at once
        /// and queues it only from the finalizer.
        /// </summary>
        public virtual void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                luaEnv.EnqueueRelease(luaReference);
                GC.SuppressFinalize(this);
            }
        }

        internal void Push(IntPtr L)
        {
            LuaAPI.lua_getref(L, luaReference);
        }
    }

    public class LuaTable : LuaBase
    {
        public LuaTable(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        public T Get<T>(string key)
        {
            T value;
            Get(key, out value);
            return value;
        }

        public void Get<TKey, TValue>(TKey key, out TValue value)
        {
            IntPtr L = luaEnv.rawL;
            ObjectTranslator translator = luaEnv.translator;
            int oldTop = LuaAPI.lua_gettop(L);
            int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            translator.PushHelper(L, "get");
            Push(L);
            translator.Push(L, key);
            if (LuaAPI.lua_pcall(L, 2, 1, errFunc) != 0)
            {
                luaEnv.ThrowExceptionFromError(oldTop);
            }
            try
            {
                value = (TValue)translator.GetObject(L, -1, typeof(TValue));
            }
            finally
            {
                LuaAPI.lua_settop(L, oldTop);
            }
        }

        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            IntPtr L = luaEnv.rawL;
            ObjectTranslator translator = luaEnv.translator;
            int oldTop = LuaAPI.lua_gettop(L);
            int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            translator.PushHelper(L, "set");
            Push(L);
            translator.Push(L, key);
            translator.Push(L, value);
            if (LuaAPI.lua_pcall(L, 3, 0, errFunc) != 0)
            {
                luaEnv.ThrowExceptionFromError(oldTop);
            }
            LuaAPI.lua_settop(L, oldTop);
        }

        public override string ToString()
        {
            return "table :" + luaReference;
        }
    }

    public class LuaFunction : LuaBase
    {
        public LuaFunction(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        public object[] Call(params object[] args)
        {
            IntPtr L = luaEnv.rawL;
            ObjectTranslator translator = luaEnv.translator;
            int oldTop = LuaAPI.lua_gettop(L);
            LuaAPI.lua_checkstack(L, args.Length + 2);
            int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            Push(L);
            foreach (object arg in args)
            {
                translator.Push(L, arg);
            }
            if (LuaAPI.lua_pcall(L, args.Length, LuaAPI.LUA_MULTRET, errFunc) != 0)
            {
                luaEnv.ThrowExceptionFromError(oldTop);
            }
            LuaAPI.lua_remove(L, errFunc);
            return translator.PopValues(L, oldTop);
        }
    }
}
