// Stand-in for xLua's LuaEnv: one Lua 5.4 state with the standard libraries, the `CS` table (any C# type as
// CS.Namespace.Type, resolved lazily across loaded assemblies), `typeof`, `require` of modules stored as TextAssets
// `<name>.lua` in Resources (files `<name>.lua.txt`), AddBuildin modules, print to Debug.Log, and the initers of
// the generated registry (XLua.CSObjectWrap.XLua_Gen_Initer_Register__, found by reflection) run for each new env.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class LuaEnv : IDisposable
    {
        const string ErrorHandlerSource = "local msg = ... return debug.traceback(msg, 2)";

        // Runs with (error marker, raw resolve, raw searcher, raw log) and returns the helper table the runtime uses.
        const string BootSource = @"
local marker, resolve, searcher, log = ...
local error, select, rawset, setmetatable, type = error, select, rawset, setmetatable, type
local function check(...)
    if (...) == marker then
        error((select(2, ...)), 2)
    end
    return ...
end
local h = {}
function h.wrap(f)
    return function(...) return check(f(...)) end
end
function h.indexer(methods, getters, rget)
    local cache = {}
    return function(obj, key)
        local v = methods[key]
        if v ~= nil then return v end
        v = getters[key]
        if v ~= nil then return v(obj) end
        v = cache[key]
        if v ~= nil then return v end
        local keep
        v, keep = rget(obj, key)
        if keep then cache[key] = v end
        return v
    end
end
function h.newindexer(setters, rset)
    return function(obj, key, val)
        local s = setters[key]
        if s ~= nil then s(obj, val) else rset(obj, key, val) end
    end
end
function h.clsindexer(getters, rget)
    return function(t, key)
        local g = getters[key]
        if g ~= nil then return g() end
        local v, keep = rget(key)
        if keep then rawset(t, key, v) end
        return v
    end
end
function h.clsnewindexer(setters, rset)
    return function(t, key, val)
        local s = setters[key]
        if s ~= nil then s(val) else rset(key, val) end
    end
end
function h.get(t, k) return t[k] end
function h.set(t, k, v) t[k] = v end
function h.preload(name, f) package.preload[name] = f end
resolve = h.wrap(resolve)
local function namespace(prefix)
    return setmetatable({}, { __index = function(t, k)
        if type(k) ~= 'string' then return nil end
        local full = prefix and (prefix .. '.' .. k) or k
        local v = resolve(full)
        if v == nil then v = namespace(full) end
        rawset(t, k, v)
        return v
    end })
end
CS = namespace(nil)
function typeof(cls) return cls.UnderlyingSystemType end
table.insert(package.searchers, 2, h.wrap(searcher))
log = h.wrap(log)
function print(...)
    local n, parts = select('#', ...), {}
    for i = 1, n do parts[i] = tostring((select(i, ...))) end
    log(table.concat(parts, '\t'))
end
return h
";

        static readonly List<Action<LuaEnv, ObjectTranslator>> s_Initers = new List<Action<LuaEnv, ObjectTranslator>>();
        static bool s_RegistryRun;

        public IntPtr rawL;
        public ObjectTranslator translator;
        public int errorFuncRef;

        readonly LuaTable m_Global;
        readonly ConcurrentQueue<int> m_ReleaseQueue = new ConcurrentQueue<int>();
        bool m_Disposed;

        public LuaEnv()
        {
            RunGeneratedRegistry();
            IntPtr L = LuaAPI.luaL_newstate();
            rawL = L;
            LuaAPI.luaL_openlibs(L);
            translator = new ObjectTranslator(this, L);
            ObjectTranslatorPool.Instance.Add(L, translator);

            LoadOrThrow(L, ErrorHandlerSource, "errorfunc");
            errorFuncRef = LuaAPI.luaL_ref(L, LuaAPI.LUA_REGISTRYINDEX);

            LoadOrThrow(L, BootSource, "xlua_boot");
            LuaAPI.lua_pushlightuserdata(L, LuaAPI.ErrorMarker);
            ObjectTranslator.PushRawCSFunction(L, Resolve);
            ObjectTranslator.PushRawCSFunction(L, SearchResources);
            ObjectTranslator.PushRawCSFunction(L, Print);
            if (LuaAPI.lua_pcall(L, 4, 1, 0) != 0)
            {
                ThrowExceptionFromError(0);
            }
            translator.SetHelpers(L, LuaAPI.luaL_ref(L, LuaAPI.LUA_REGISTRYINDEX));

            LuaAPI.lua_rawgeti(L, LuaAPI.LUA_REGISTRYINDEX, LuaAPI.LUA_RIDX_GLOBALS);
            m_Global = new LuaTable(LuaAPI.luaL_ref(L, LuaAPI.LUA_REGISTRYINDEX), this);

            foreach (Action<LuaEnv, ObjectTranslator> initer in s_Initers.ToArray())
            {
                initer(this, translator);
            }
        }

        // The generated registry adds its initer from its static constructor; nothing else references it.
        static void RunGeneratedRegistry()
        {
            if (s_RegistryRun)
            {
                return;
            }
            Type reg = Utils.FindType("XLua.CSObjectWrap.XLua_Gen_Initer_Register__");
            if (reg != null)
            {
                s_RegistryRun = true;
                RuntimeHelpers.RunClassConstructor(reg.TypeHandle);
            }
        }

        public static void AddIniter(Action<LuaEnv, ObjectTranslator> initer)
        {
            s_Initers.Add(initer);
        }

        public LuaTable Global
        {
            get { return m_Global; }
        }

        static void LoadOrThrow(IntPtr L, string source, string name)
        {
            byte[] code = Encoding.UTF8.GetBytes(source);
            if (LuaAPI.luaL_loadbufferx(L, code, (UIntPtr)code.Length, name, null) != 0)
            {
                string msg = LuaAPI.lua_tostring(L, -1);
                LuaAPI.lua_pop(L, 1);
                throw new LuaException(msg);
            }
        }

        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            return DoString(Encoding.UTF8.GetBytes(chunk), chunkName, env);
        }

        public object[] DoString(byte[] chunk, string chunkName = "chunk", LuaTable env = null)
        {
            IntPtr L = rawL;
            int oldTop = LuaAPI.lua_gettop(L);
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            if (LuaAPI.luaL_loadbufferx(L, chunk, (UIntPtr)chunk.Length, chunkName, null) == 0)
            {
                if (env != null)
                {
                    env.Push(L);
                    if (LuaAPI.lua_setupvalue(L, -2, 1) == IntPtr.Zero)
                    {
                        LuaAPI.lua_pop(L, 1);
                    }
                }
                if (LuaAPI.lua_pcall(L, 0, LuaAPI.LUA_MULTRET, errFunc) == 0)
                {
                    LuaAPI.lua_remove(L, errFunc);
                    return translator.PopValues(L, oldTop);
                }
            }
            ThrowExceptionFromError(oldTop);
            return null;
        }

        public void AddBuildin(string name, lua_CSFunction initer)
        {
            IntPtr L = rawL;
            int oldTop = LuaAPI.lua_gettop(L);
            translator.PushHelper(L, "preload");
            LuaAPI.lua_pushstring(L, name);
            translator.PushCSFunction(L, initer);
            if (LuaAPI.lua_pcall(L, 2, 0, 0) != 0)
            {
                ThrowExceptionFromError(oldTop);
            }
            LuaAPI.lua_settop(L, oldTop);
        }

        public void ThrowExceptionFromError(int oldTop)
        {
            IntPtr L = rawL;
            object err = translator.FastGetCSObj(L, -1);
            string msg = LuaAPI.lua_tostring(L, -1);
            if (msg == null)
            {
                msg = err != null ? err.ToString() : "(error object is a " + LuaAPI.lua_type(L, -1) + " value)";
            }
            LuaAPI.lua_settop(L, oldTop);
            Exception e = err as Exception;
            if (e != null)
            {
                throw e;
            }
            throw new LuaException(msg);
        }

        public void Tick()
        {
            ReleaseQueued();
        }

        internal void EnqueueRelease(int reference)
        {
            if (!m_Disposed)
            {
                m_ReleaseQueue.Enqueue(reference);
            }
        }

        // References of C# handles the GC collected, released here on the Lua thread.
        internal void ReleaseQueued()
        {
            int reference;
            while (!m_Disposed && m_ReleaseQueue.TryDequeue(out reference))
            {
                translator.ReleaseRef(rawL, reference);
            }
        }

        /// <summary>
        /// Unlike xLua's Dispose, this stub does not run Tick first and does not throw
        /// InvalidOperationException while delegates bound to Lua functions are still alive; queued
        /// references are dropped and the state is closed.
        /// </summary>
        public void Dispose()
        {
            if (m_Disposed)
            {
                return;
            }
            m_Disposed = true;
            LuaAPI.lua_close(rawL);
            ObjectTranslatorPool.Instance.Remove(rawL);
            rawL = IntPtr.Zero;
        }

        // CS lookup: full type name -> class table, or nothing (then Lua makes a namespace table).
        int Resolve(IntPtr L)
        {
            string name = LuaAPI.lua_tostring(L, 1);
            Type type = name != null ? Utils.FindType(name) : null;
            if (type == null)
            {
                return 0;
            }
            translator.PushClassTable(L, type);
            return 1;
        }

        // Lua's print goes to the Unity log, as in xLua.
        static int Print(IntPtr L)
        {
            UnityEngine.Debug.Log("LUA: " + LuaAPI.lua_tostring(L, 1));
            return 0;
        }

        // package.searchers entry: module 'a.b' is the TextAsset Resources/a/b.lua (file a/b.lua.txt).
        int SearchResources(IntPtr L)
        {
            string name = LuaAPI.lua_tostring(L, 1);
            string path = name.Replace('.', '/') + ".lua";
            byte[] code = ReadResource(path);
            if (code == null)
            {
                LuaAPI.lua_pushstring(L, "no file '" + path + "' in Resources");
                return 1;
            }
            int skip = code.Length >= 3 && code[0] == 0xEF && code[1] == 0xBB && code[2] == 0xBF ? 3 : 0;
            if (skip > 0)
            {
                code = code.AsSpan(skip).ToArray();
            }
            if (LuaAPI.luaL_loadbufferx(L, code, (UIntPtr)code.Length, "@" + path, null) != 0)
            {
                return LuaAPI.luaL_error(L, "error loading module '" + name + "' from Resources:\n\t"
                    + LuaAPI.lua_tostring(L, -1));
            }
            LuaAPI.lua_pushstring(L, path);
            return 2;
        }

        static byte[] ReadResource(string path)
        {
            UnityEngine.TextAsset asset = UnityEngine.Resources.Load<UnityEngine.TextAsset>(path);
            return asset != null ? asset.bytes : null;
        }
    }
}
