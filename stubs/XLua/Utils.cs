// Stand-in for xLua's Utils: the register helpers the generated wraps call, with xLua's stack contract
// (BeginObjectRegister leaves [meta, methods, getters, setters], BeginClassRegister leaves
// [class, class meta, static getters, static setters]; the End calls pop them), the reflection entry for types
// without a generated wrap, and the native entry point that runs every C# function Lua calls.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public static class Utils
    {
        public const int OBJ_META_IDX = -4;
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;
        public const int CLS_IDX = -4;
        public const int CLS_META_IDX = -3;
        public const int CLS_GETTER_IDX = -2;
        public const int CLS_SETTER_IDX = -1;

        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        /// <summary>
        /// Ignores type, translator and typeId and pushes four plain tables, where xLua's own first
        /// fetches the registry metatable named by the type's full name, creating it if absent.
        /// </summary>
        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int metaCount,
            int methodCount, int getterCount, int setterCount, int typeId = -1)
        {
            LuaAPI.lua_checkstack(L, 8);
            LuaAPI.lua_createtable(L, 0, metaCount + 8);
            LuaAPI.lua_createtable(L, 0, methodCount);
            LuaAPI.lua_createtable(L, 0, getterCount);
            LuaAPI.lua_createtable(L, 0, setterCount);
        }

        /// <summary>
        /// csIndexer, csNewIndexer, baseType, arrayIndexer and arrayNewIndexer are ignored, where
        /// xLua's own builds __index and __newindex from them and the base type's chain; here a key
        /// missing from the method, getter or setter table falls through to the reflection
        /// binding's InstanceGet or InstanceSet.
        /// </summary>
        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, lua_CSFunction csIndexer,
            lua_CSFunction csNewIndexer, Type baseType, lua_CSFunction arrayIndexer, lua_CSFunction arrayNewIndexer)
        {
            int meta = LuaAPI.lua_absindex(L, OBJ_META_IDX);
            int methods = meta + 1;
            int getters = meta + 2;
            int setters = meta + 3;
            TypeBinding binding = TypeBinding.Get(type);

            translator.PushHelper(L, "indexer");
            LuaAPI.lua_pushvalue(L, methods);
            LuaAPI.lua_pushvalue(L, getters);
            translator.PushCSFunction(L, l => binding.InstanceGet(l, translator));
            translator.CallHelper(L, 3);
            SetField(L, meta, "__index");

            translator.PushHelper(L, "newindexer");
            LuaAPI.lua_pushvalue(L, setters);
            translator.PushCSFunction(L, l => binding.InstanceSet(l, translator));
            translator.CallHelper(L, 2);
            SetField(L, meta, "__newindex");

            SetHelperField(L, translator, meta, "__gc", "gc");
            SetHelperField(L, translator, meta, "__eq", "eq");
            SetHelperField(L, translator, meta, "__tostring", "tostring");
            if (typeof(System.Collections.ICollection).IsAssignableFrom(type))
            {
                SetHelperField(L, translator, meta, "__len", "len");
            }
            foreach (KeyValuePair<string, MethodGroup> op in binding.Operators)
            {
                if (!HasField(L, meta, op.Key))
                {
                    MethodGroup group = op.Value;
                    translator.PushCSFunction(L, l => group.Call(l, translator));
                    SetField(L, meta, op.Key);
                }
            }
            MethodGroup invoke = binding.InvokeGroup;
            if (invoke != null && !HasField(L, meta, "__call"))
            {
                translator.PushCSFunction(L, l => invoke.Call(l, translator));
                SetField(L, meta, "__call");
            }
            translator.SetTypeMetatable(L, type, meta);
            LuaAPI.lua_settop(L, meta - 1);
        }

        /// <summary>
        /// Ignores type and adds no UnderlyingSystemType field, unlike xLua's own, which puts that
        /// field in the class table and links the table into CS at this point; here the link waits
        /// for SetClassTable in EndClassRegister.
        /// </summary>
        public static void BeginClassRegister(Type type, IntPtr L, lua_CSFunction creator, int classFieldCount,
            int staticGetterCount, int staticSetterCount)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaAPI.lua_checkstack(L, 8);
            LuaAPI.lua_createtable(L, 0, classFieldCount);
            LuaAPI.lua_createtable(L, 0, 4);
            if (creator != null)
            {
                int meta = LuaAPI.lua_gettop(L);
                translator.PushCSFunction(L, creator);
                SetField(L, meta, "__call");
            }
            LuaAPI.lua_createtable(L, 0, staticGetterCount);
            LuaAPI.lua_createtable(L, 0, staticSetterCount);
        }

        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            int cls = LuaAPI.lua_absindex(L, CLS_IDX);
            int meta = cls + 1;
            int getters = cls + 2;
            int setters = cls + 3;
            TypeBinding binding = TypeBinding.Get(type);

            translator.PushHelper(L, "clsindexer");
            LuaAPI.lua_pushvalue(L, getters);
            translator.PushCSFunction(L, l => binding.StaticGet(l, translator));
            translator.CallHelper(L, 2);
            SetField(L, meta, "__index");

            translator.PushHelper(L, "clsnewindexer");
            LuaAPI.lua_pushvalue(L, setters);
            translator.PushCSFunction(L, l => binding.StaticSet(l, translator));
            translator.CallHelper(L, 2);
            SetField(L, meta, "__newindex");

            if (!HasField(L, meta, "__call"))
            {
                translator.PushCSFunction(L, l => binding.Construct(l, translator));
                SetField(L, meta, "__call");
            }
            LuaAPI.lua_pushvalue(L, meta);
            LuaAPI.lua_setmetatable(L, cls);
            translator.SetClassTable(L, type, cls);
            LuaAPI.lua_settop(L, cls - 1);
        }

        public static void RegisterFunc(IntPtr L, int idx, string name, lua_CSFunction func)
        {
            idx = LuaAPI.lua_absindex(L, idx);
            LuaAPI.lua_pushstring(L, name);
            ObjectTranslatorPool.Instance.Find(L).PushCSFunction(L, func);
            LuaAPI.lua_rawset(L, idx);
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object obj)
        {
            idx = LuaAPI.lua_absindex(L, idx);
            LuaAPI.lua_pushstring(L, name);
            translator.PushAny(L, obj);
            LuaAPI.lua_rawset(L, idx);
        }

        // Registers a type through the reflection binding alone: what a short wrap's __Register calls.
        public static void ReflectionWrap(ObjectTranslator translator, IntPtr L, Type type)
        {
            BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
            EndObjectRegister(type, L, translator, null, null, null, null, null);
            BeginClassRegister(type, L, null, 1, 0, 0);
            RegisterObject(L, translator, CLS_IDX, "UnderlyingSystemType", type);
            EndClassRegister(type, L, translator);
        }

        // Finds a type by full name across the loaded assemblies (the game assembly is loaded by name at run time).
        public static Type FindType(string fullName)
        {
            Type type;
            if (s_Types.TryGetValue(fullName, out type) && type != null)
            {
                return type;
            }
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = asm.GetType(fullName, false);
                if (type != null)
                {
                    break;
                }
            }
            s_Types[fullName] = type;
            return type;
        }

        static void SetField(IntPtr L, int table, string name)
        {
            LuaAPI.lua_pushstring(L, name);
            LuaAPI.lua_insert(L, -2);
            LuaAPI.lua_rawset(L, table);
        }

        static bool HasField(IntPtr L, int table, string name)
        {
            LuaAPI.lua_pushstring(L, name);
            bool has = LuaAPI.lua_rawget(L, table) != (int)LuaTypes.LUA_TNIL;
            LuaAPI.lua_pop(L, 1);
            return has;
        }

        static void SetHelperField(IntPtr L, ObjectTranslator translator, int table, string name, string helper)
        {
            if (!HasField(L, table, name))
            {
                translator.PushHelper(L, helper);
                SetField(L, table, name);
            }
        }
    }

    // Every C# function Lua can call is a native closure over one unmanaged entry point with the function's id as
    // upvalue. The entry catches every exception and turns it into a deferred Lua error, so no Lua error ever
    // unwinds through managed frames.
    internal static unsafe class CSFunctions
    {
        static readonly List<lua_CSFunction> s_Functions = new List<lua_CSFunction>();
        static readonly Dictionary<lua_CSFunction, int> s_Ids = new Dictionary<lua_CSFunction, int>();

        internal static readonly IntPtr Entry = (IntPtr)(delegate* unmanaged[Cdecl]<IntPtr, int>)&Dispatch;

        internal static int Register(lua_CSFunction f)
        {
            int id;
            if (!s_Ids.TryGetValue(f, out id))
            {
                id = s_Functions.Count;
                s_Functions.Add(f);
                s_Ids[f] = id;
            }
            return id;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvCdecl) })]
        static int Dispatch(IntPtr L)
        {
            try
            {
                int id = (int)LuaAPI.lua_tointegerx(L, LuaAPI.lua_upvalueindex(1), IntPtr.Zero);
                return s_Functions[id](L);
            }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null)
                {
                    e = e.InnerException;
                }
                try
                {
                    return LuaAPI.luaL_error(L, "c# exception:" + e);
                }
                catch
                {
                    return 0;
                }
            }
        }
    }
}
