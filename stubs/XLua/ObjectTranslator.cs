// Stand-in for xLua's ObjectTranslator and ObjectTranslatorPool: moves values between C# and one Lua state.
// C# objects live in a per-state pool and reach Lua as 8-byte userdata (magic, pool index) carrying the metatable
// of their type; a type's metatable and class table are built the first time Lua touches the type, by its
// generated wrap (DelayWrapLoader) or else by the reflection binding.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class ObjectTranslator
    {
        const int Magic = 0x41554C58;
        const int Registry = LuaAPI.LUA_REGISTRYINDEX;

        static Type s_BridgeType;
        static bool s_BridgeLooked;

        readonly LuaEnv m_Env;
        readonly Dictionary<Type, Action<IntPtr>> m_Loaders = new Dictionary<Type, Action<IntPtr>>();
        readonly HashSet<Type> m_Loaded = new HashSet<Type>();
        readonly Dictionary<Type, int> m_MetaRefs = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> m_ClassRefs = new Dictionary<Type, int>();
        readonly List<object> m_Objects = new List<object>();
        readonly Stack<int> m_FreeSlots = new Stack<int>();
        readonly Dictionary<object, int> m_ObjectSlots = new Dictionary<object, int>(new SlotKeyComparer());
        readonly Dictionary<int, WeakReference<DelegateBridgeBase>> m_Bridges =
            new Dictionary<int, WeakReference<DelegateBridgeBase>>();
        int m_CacheRef;
        int m_FuncRefsRef;
        int m_HelpersRef;

        internal ObjectTranslator(LuaEnv env, IntPtr L)
        {
            m_Env = env;
            // Userdata cache: pool index -> userdata, weak values, so the same object gives the same userdata.
            LuaAPI.lua_createtable(L, 0, 0);
            LuaAPI.lua_createtable(L, 0, 1);
            LuaAPI.lua_pushstring(L, "__mode");
            LuaAPI.lua_pushstring(L, "v");
            LuaAPI.lua_rawset(L, -3);
            LuaAPI.lua_setmetatable(L, -2);
            m_CacheRef = LuaAPI.luaL_ref(L, Registry);
            // Lua function -> registry reference held by its delegate bridge.
            LuaAPI.lua_createtable(L, 0, 0);
            m_FuncRefsRef = LuaAPI.luaL_ref(L, Registry);
        }

        internal LuaEnv Env
        {
            get { return m_Env; }
        }

        // Called once the Lua-side helper table exists (see LuaEnv): adds the shared metamethods to it.
        internal void SetHelpers(IntPtr L, int helpersRef)
        {
            m_HelpersRef = helpersRef;
            AddHelper(L, "gc", ObjectGc);
            AddHelper(L, "eq", ObjectEq);
            AddHelper(L, "tostring", ObjectToString);
            AddHelper(L, "len", ObjectLen);
        }

        void AddHelper(IntPtr L, string name, lua_CSFunction f)
        {
            LuaAPI.lua_rawgeti(L, Registry, m_HelpersRef);
            LuaAPI.lua_pushstring(L, name);
            PushCSFunction(L, f);
            LuaAPI.lua_rawset(L, -3);
            LuaAPI.lua_pop(L, 1);
        }

        internal void PushHelper(IntPtr L, string name)
        {
            LuaAPI.lua_rawgeti(L, Registry, m_HelpersRef);
            LuaAPI.lua_pushstring(L, name);
            LuaAPI.lua_rawget(L, -2);
            LuaAPI.lua_remove(L, -2);
        }

        // Calls a helper factory already pushed with its nargs arguments; leaves its one result.
        internal void CallHelper(IntPtr L, int nargs)
        {
            if (LuaAPI.lua_pcall(L, nargs, 1, 0) != 0)
            {
                string msg = LuaAPI.lua_tostring(L, -1);
                LuaAPI.lua_pop(L, 1);
                throw new LuaException(msg);
            }
        }

        // Pushes a C# function as a Lua function: a native closure that dispatches to f, inside a Lua wrapper that
        // turns a luaL_error result into a Lua error.
        internal void PushCSFunction(IntPtr L, lua_CSFunction f)
        {
            LuaAPI.lua_checkstack(L, 4);
            PushHelper(L, "wrap");
            PushRawCSFunction(L, f);
            CallHelper(L, 1);
        }

        internal static void PushRawCSFunction(IntPtr L, lua_CSFunction f)
        {
            LuaAPI.lua_pushinteger(L, CSFunctions.Register(f));
            LuaAPI.lua_pushcclosure(L, CSFunctions.Entry, 1);
        }

        public void DelayWrapLoader(Type type, Action<IntPtr> loader)
        {
            m_Loaders[type] = loader;
            TypeBinding.AddExtensionSource(type);
        }

        // Runs the type's wrap (or the reflection binding) the first time the type is needed.
        internal void EnsureType(IntPtr L, Type type)
        {
            if (m_Loaded.Contains(type))
            {
                return;
            }
            m_Loaded.Add(type);
            int top = LuaAPI.lua_gettop(L);
            try
            {
                Action<IntPtr> loader;
                if (m_Loaders.TryGetValue(type, out loader))
                {
                    loader(L);
                }
            }
            catch
            {
                m_Loaded.Remove(type);
                throw;
            }
            finally
            {
                LuaAPI.lua_settop(L, top);
            }
            if (!m_MetaRefs.ContainsKey(type))
            {
                Utils.BeginObjectRegister(type, L, this, 0, 0, 0, 0);
                Utils.EndObjectRegister(type, L, this, null, null, null, null, null);
            }
            if (!m_ClassRefs.ContainsKey(type))
            {
                Utils.BeginClassRegister(type, L, null, 1, 0, 0);
                Utils.RegisterObject(L, this, Utils.CLS_IDX, "UnderlyingSystemType", type);
                Utils.EndClassRegister(type, L, this);
            }
        }

        internal void SetTypeMetatable(IntPtr L, Type type, int idx)
        {
            SetRef(L, m_MetaRefs, type, idx);
        }

        internal void SetClassTable(IntPtr L, Type type, int idx)
        {
            SetRef(L, m_ClassRefs, type, idx);
        }

        static void SetRef(IntPtr L, Dictionary<Type, int> refs, Type type, int idx)
        {
            int old;
            if (refs.TryGetValue(type, out old))
            {
                LuaAPI.luaL_unref(L, Registry, old);
            }
            LuaAPI.lua_pushvalue(L, idx);
            refs[type] = LuaAPI.luaL_ref(L, Registry);
        }

        internal void PushClassTable(IntPtr L, Type type)
        {
            EnsureType(L, type);
            LuaAPI.lua_rawgeti(L, Registry, m_ClassRefs[type]);
        }

        public void Push(IntPtr L, object o)
        {
            if (o == null)
            {
                LuaAPI.lua_pushnil(L);
                return;
            }
            Type type = o.GetType();
            if (type.IsEnum)
            {
                PushObject(L, o, type);
                return;
            }
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean:
                    LuaAPI.lua_pushboolean(L, (bool)o);
                    return;
                case TypeCode.String:
                    LuaAPI.lua_pushstring(L, (string)o);
                    return;
                case TypeCode.Char:
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                    LuaAPI.lua_pushinteger(L, Convert.ToInt64(o));
                    return;
                case TypeCode.UInt64:
                    LuaAPI.lua_pushinteger(L, unchecked((long)(ulong)o));
                    return;
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    // Decimal is narrowed to a double here and reaches Lua as a plain number.
                    // xLua's own translator packs decimal into a userdata so that its full
                    // precision survives the round trip.
                    LuaAPI.lua_pushnumber(L, Convert.ToDouble(o));
                    return;
            }
            if (o is byte[])
            {
                LuaAPI.lua_pushstring(L, (byte[])o);
            }
            else if (o is IntPtr)
            {
                LuaAPI.lua_pushlightuserdata(L, (IntPtr)o);
            }
            else if (o is LuaBase)
            {
                ((LuaBase)o).Push(L);
            }
            else if (o is lua_CSFunction)
            {
                PushCSFunction(L, (lua_CSFunction)o);
            }
            else
            {
                PushObject(L, o, type);
            }
        }

        public void PushAny(IntPtr L, object o)
        {
            Push(L, o);
        }

        public void PushUnityEngineVector2(IntPtr L, UnityEngine.Vector2 v)
        {
            Push(L, v);
        }

        public void PushUnityEngineVector3(IntPtr L, UnityEngine.Vector3 v)
        {
            Push(L, v);
        }

        public void PushUnityEngineColor(IntPtr L, UnityEngine.Color v)
        {
            Push(L, v);
        }

        // Reference types and enums keep one userdata per object (while Lua holds it); other structs are copied.
        void PushObject(IntPtr L, object o, Type type)
        {
            LuaAPI.lua_checkstack(L, 4);
            bool shared = !type.IsValueType || type.IsEnum;
            int slot;
            if (shared && m_ObjectSlots.TryGetValue(o, out slot))
            {
                LuaAPI.lua_rawgeti(L, Registry, m_CacheRef);
                if (LuaAPI.lua_rawgeti(L, -1, slot) == (int)LuaTypes.LUA_TUSERDATA)
                {
                    LuaAPI.lua_remove(L, -2);
                    return;
                }
                LuaAPI.lua_pop(L, 2);
            }
            EnsureType(L, type);
            if (m_FreeSlots.Count > 0)
            {
                slot = m_FreeSlots.Pop();
                m_Objects[slot] = o;
            }
            else
            {
                slot = m_Objects.Count;
                m_Objects.Add(o);
            }
            if (shared)
            {
                m_ObjectSlots[o] = slot;
            }
            IntPtr p = LuaAPI.lua_newuserdatauv(L, (UIntPtr)8, 0);
            Marshal.WriteInt32(p, Magic);
            Marshal.WriteInt32(p, 4, slot);
            LuaAPI.lua_rawgeti(L, Registry, m_MetaRefs[type]);
            LuaAPI.lua_setmetatable(L, -2);
            LuaAPI.lua_rawgeti(L, Registry, m_CacheRef);
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_rawseti(L, -2, slot);
            LuaAPI.lua_pop(L, 1);
        }

        int SlotOf(IntPtr L, int idx)
        {
            if (LuaAPI.lua_type(L, idx) != LuaTypes.LUA_TUSERDATA || LuaAPI.lua_rawlen(L, idx) != 8)
            {
                return -1;
            }
            IntPtr p = LuaAPI.lua_touserdata(L, idx);
            return Marshal.ReadInt32(p) == Magic ? Marshal.ReadInt32(p, 4) : -1;
        }

        public object FastGetCSObj(IntPtr L, int idx)
        {
            int slot = SlotOf(L, idx);
            return slot >= 0 && slot < m_Objects.Count ? m_Objects[slot] : null;
        }

        int ObjectGc(IntPtr L)
        {
            int slot = SlotOf(L, 1);
            if (slot >= 0 && slot < m_Objects.Count && m_Objects[slot] != null)
            {
                object o = m_Objects[slot];
                int current;
                if (m_ObjectSlots.TryGetValue(o, out current) && current == slot)
                {
                    m_ObjectSlots.Remove(o);
                }
                m_Objects[slot] = null;
                m_FreeSlots.Push(slot);
            }
            return 0;
        }

        int ObjectEq(IntPtr L)
        {
            object a = FastGetCSObj(L, 1);
            object b = FastGetCSObj(L, 2);
            LuaAPI.lua_pushboolean(L, a == null ? b == null : a.Equals(b));
            return 1;
        }

        int ObjectToString(IntPtr L)
        {
            object o = FastGetCSObj(L, 1);
            LuaAPI.lua_pushstring(L, o == null ? "null" : o.ToString());
            return 1;
        }

        int ObjectLen(IntPtr L)
        {
            object o = FastGetCSObj(L, 1);
            LuaAPI.lua_pushinteger(L, o is ICollection ? ((ICollection)o).Count : 0);
            return 1;
        }

        public void Get<T>(IntPtr L, int index, out T v)
        {
            v = (T)GetObject(L, index, typeof(T));
        }

        public T GetDelegate<T>(IntPtr L, int index) where T : class
        {
            return GetDelegate(L, index, typeof(T)) as T;
        }

        public bool Assignable<T>(IntPtr L, int index)
        {
            return Assignable(L, index, typeof(T));
        }

        public bool Assignable(IntPtr L, int index, Type type)
        {
            if (type.IsByRef)
            {
                type = type.GetElementType();
            }
            Type under = Nullable.GetUnderlyingType(type);
            Type t = under ?? type;
            switch (LuaAPI.lua_type(L, index))
            {
                case LuaTypes.LUA_TNONE:
                case LuaTypes.LUA_TNIL:
                    return !type.IsValueType || under != null;
                case LuaTypes.LUA_TNUMBER:
                    return IsNumeric(t) || t.IsEnum || t == typeof(object) || t == typeof(ValueType);
                case LuaTypes.LUA_TSTRING:
                    return t == typeof(string) || t == typeof(byte[]) || t == typeof(object) || t.IsEnum;
                case LuaTypes.LUA_TBOOLEAN:
                    return t == typeof(bool) || t == typeof(object) || t == typeof(ValueType);
                case LuaTypes.LUA_TFUNCTION:
                    return IsDelegateType(t) || t == typeof(LuaFunction) || t == typeof(object);
                case LuaTypes.LUA_TTABLE:
                    return t == typeof(LuaTable) || t == typeof(object) || CanMakeFromTable(t);
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    return t == typeof(IntPtr) || t == typeof(object);
                case LuaTypes.LUA_TUSERDATA:
                    object o = FastGetCSObj(L, index);
                    return o != null && t.IsInstanceOfType(o);
                default:
                    return t == typeof(object);
            }
        }

        internal static bool IsNumeric(Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                case TypeCode.Char:
                    return !t.IsEnum;
                default:
                    return false;
            }
        }

        static bool IsDelegateType(Type t)
        {
            return typeof(Delegate).IsAssignableFrom(t) && t != typeof(Delegate) && t != typeof(MulticastDelegate);
        }

        static bool CanMakeFromTable(Type t)
        {
            if (t.IsArray)
            {
                return t.GetArrayRank() == 1;
            }
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsAbstract || t.IsInterface || IsDelegateType(t)
                || typeof(UnityEngine.Object).IsAssignableFrom(t))
            {
                return false;
            }
            return t.IsValueType || t.GetConstructor(Type.EmptyTypes) != null;
        }

        public object GetObject(IntPtr L, int index, Type type)
        {
            index = LuaAPI.lua_absindex(L, index);
            if (type.IsByRef)
            {
                type = type.GetElementType();
            }
            Type under = Nullable.GetUnderlyingType(type);
            Type t = under ?? type;
            switch (LuaAPI.lua_type(L, index))
            {
                case LuaTypes.LUA_TNONE:
                case LuaTypes.LUA_TNIL:
                    return type.IsValueType && under == null ? Activator.CreateInstance(type) : null;
                case LuaTypes.LUA_TNUMBER:
                    return ToNumber(L, index, t);
                case LuaTypes.LUA_TSTRING:
                    if (t == typeof(byte[]))
                    {
                        return LuaAPI.lua_tobytes(L, index);
                    }
                    if (t.IsEnum)
                    {
                        return Enum.Parse(t, LuaAPI.lua_tostring(L, index));
                    }
                    return LuaAPI.lua_tostring(L, index);
                case LuaTypes.LUA_TBOOLEAN:
                    return LuaAPI.lua_toboolean(L, index);
                case LuaTypes.LUA_TFUNCTION:
                    if (IsDelegateType(t))
                    {
                        return GetDelegate(L, index, t);
                    }
                    return new LuaFunction(NewRef(L, index), m_Env);
                case LuaTypes.LUA_TTABLE:
                    if (t == typeof(LuaTable) || t == typeof(object) || !CanMakeFromTable(t))
                    {
                        return new LuaTable(NewRef(L, index), m_Env);
                    }
                    return TableToObject(L, index, t);
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    return LuaAPI.lua_touserdata(L, index);
                case LuaTypes.LUA_TUSERDATA:
                    object o = FastGetCSObj(L, index);
                    if (o != null && !t.IsInstanceOfType(o) && (IsNumeric(t) || t.IsEnum)
                        && (o is Enum || IsNumeric(o.GetType())))
                    {
                        return t.IsEnum ? Enum.ToObject(t, Convert.ToInt64(o)) : Convert.ChangeType(o, t);
                    }
                    return o;
                default:
                    return null;
            }
        }

        static object ToNumber(IntPtr L, int index, Type t)
        {
            bool isInt = LuaAPI.lua_isinteger(L, index) != 0;
            long i = isInt ? LuaAPI.lua_tointegerx(L, index, IntPtr.Zero) : (long)LuaAPI.lua_tonumber(L, index);
            if (t.IsEnum)
            {
                return Enum.ToObject(t, i);
            }
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.SByte: return (sbyte)i;
                case TypeCode.Byte: return (byte)i;
                case TypeCode.Int16: return (short)i;
                case TypeCode.UInt16: return (ushort)i;
                case TypeCode.Int32: return (int)i;
                case TypeCode.UInt32: return (uint)i;
                case TypeCode.Int64: return i;
                case TypeCode.UInt64: return unchecked((ulong)i);
                case TypeCode.Char: return (char)i;
                case TypeCode.Single: return (float)LuaAPI.lua_tonumber(L, index);
                case TypeCode.Double: return LuaAPI.lua_tonumber(L, index);
                case TypeCode.Decimal: return (decimal)LuaAPI.lua_tonumber(L, index);
                case TypeCode.Boolean: return i != 0;
                case TypeCode.String: return LuaAPI.lua_tostring(L, index);
            }
            return isInt ? (object)i : LuaAPI.lua_tonumber(L, index);
        }

        // Arrays and lists from the sequence part, dictionaries from all pairs, other classes and structs by
        // setting their public fields and properties named by the table's string keys.
        object TableToObject(IntPtr L, int index, Type type)
        {
            LuaAPI.lua_checkstack(L, 4);
            if (type.IsArray)
            {
                Type elem = type.GetElementType();
                int n = (int)LuaAPI.lua_rawlen(L, index);
                Array arr = Array.CreateInstance(elem, n);
                for (int i = 0; i < n; i++)
                {
                    LuaAPI.lua_rawgeti(L, index, i + 1);
                    arr.SetValue(GetObject(L, -1, elem), i);
                    LuaAPI.lua_pop(L, 1);
                }
                return arr;
            }
            object obj = Activator.CreateInstance(type);
            if (obj is IDictionary)
            {
                Type[] kv = GenericArgs(type, typeof(IDictionary<,>)) ?? new Type[] { typeof(object), typeof(object) };
                IDictionary dict = (IDictionary)obj;
                LuaAPI.lua_pushnil(L);
                while (LuaAPI.lua_next(L, index) != 0)
                {
                    dict[GetObject(L, -2, kv[0])] = GetObject(L, -1, kv[1]);
                    LuaAPI.lua_pop(L, 1);
                }
                return obj;
            }
            if (obj is IList)
            {
                Type[] e = GenericArgs(type, typeof(IList<>));
                FillList(L, index, (IList)obj, e != null ? e[0] : typeof(object));
                return obj;
            }
            LuaAPI.lua_pushnil(L);
            while (LuaAPI.lua_next(L, index) != 0)
            {
                if (LuaAPI.lua_type(L, -2) == LuaTypes.LUA_TSTRING)
                {
                    SetMemberFromLua(L, obj, LuaAPI.lua_tostring(L, -2), -1);
                }
                LuaAPI.lua_pop(L, 1);
            }
            return obj;
        }

        internal void FillList(IntPtr L, int index, IList list, Type elem)
        {
            index = LuaAPI.lua_absindex(L, index);
            int n = (int)LuaAPI.lua_rawlen(L, index);
            for (int i = 1; i <= n; i++)
            {
                LuaAPI.lua_rawgeti(L, index, i);
                list.Add(GetObject(L, -1, elem));
                LuaAPI.lua_pop(L, 1);
            }
        }

        void SetMemberFromLua(IntPtr L, object obj, string name, int valueIdx)
        {
            Type type = obj.GetType();
            FieldInfo f = type.GetField(name, BindingFlags.Public | BindingFlags.Instance);
            if (f != null && !f.IsInitOnly)
            {
                f.SetValue(obj, GetObject(L, valueIdx, f.FieldType));
                return;
            }
            PropertyInfo p = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (p == null || p.GetIndexParameters().Length > 0)
            {
                return;
            }
            if (p.GetSetMethod() != null)
            {
                p.SetValue(obj, GetObject(L, valueIdx, p.PropertyType));
            }
            else if (p.GetValue(obj) is IList && LuaAPI.lua_type(L, valueIdx) == LuaTypes.LUA_TTABLE)
            {
                Type[] e = GenericArgs(p.PropertyType, typeof(IList<>));
                FillList(L, valueIdx, (IList)p.GetValue(obj), e != null ? e[0] : typeof(object));
            }
        }

        internal static Type[] GenericArgs(Type type, Type genericInterface)
        {
            foreach (Type i in type.GetInterfaces())
            {
                if (i.IsGenericType && i.GetGenericTypeDefinition() == genericInterface)
                {
                    return i.GetGenericArguments();
                }
            }
            return null;
        }

        int NewRef(IntPtr L, int index)
        {
            LuaAPI.lua_pushvalue(L, index);
            return LuaAPI.luaL_ref(L, Registry);
        }

        internal object[] PopValues(IntPtr L, int oldTop)
        {
            int top = LuaAPI.lua_gettop(L);
            if (top == oldTop)
            {
                return null;
            }
            object[] values = new object[top - oldTop];
            for (int i = oldTop + 1; i <= top; i++)
            {
                values[i - oldTop - 1] = GetObject(L, i, typeof(object));
            }
            LuaAPI.lua_settop(L, oldTop);
            return values;
        }

        internal Delegate GetDelegate(IntPtr L, int index, Type type)
        {
            switch (LuaAPI.lua_type(L, index))
            {
                case LuaTypes.LUA_TFUNCTION:
                    return GetBridge(L, index).GetDelegate(type);
                case LuaTypes.LUA_TUSERDATA:
                    return FastGetCSObj(L, index) as Delegate;
                default:
                    return null;
            }
        }

        // One bridge per Lua function while C# holds it; the function -> reference map lives in the registry.
        DelegateBridgeBase GetBridge(IntPtr L, int index)
        {
            m_Env.ReleaseQueued();
            index = LuaAPI.lua_absindex(L, index);
            LuaAPI.lua_rawgeti(L, Registry, m_FuncRefsRef);
            LuaAPI.lua_pushvalue(L, index);
            bool known = LuaAPI.lua_rawget(L, -2) == (int)LuaTypes.LUA_TNUMBER;
            int reference = known ? (int)LuaAPI.lua_tointegerx(L, -1, IntPtr.Zero) : 0;
            LuaAPI.lua_pop(L, 2);
            WeakReference<DelegateBridgeBase> weak;
            DelegateBridgeBase bridge;
            if (known && m_Bridges.TryGetValue(reference, out weak) && weak.TryGetTarget(out bridge))
            {
                return bridge;
            }
            reference = NewRef(L, index);
            LuaAPI.lua_rawgeti(L, Registry, m_FuncRefsRef);
            LuaAPI.lua_pushvalue(L, index);
            LuaAPI.lua_pushinteger(L, reference);
            LuaAPI.lua_rawset(L, -3);
            LuaAPI.lua_pop(L, 1);
            bridge = CreateBridge(reference);
            m_Bridges[reference] = new WeakReference<DelegateBridgeBase>(bridge);
            return bridge;
        }

        DelegateBridgeBase CreateBridge(int reference)
        {
            if (!s_BridgeLooked)
            {
                s_BridgeLooked = true;
                Type t = Utils.FindType("XLua.DelegateBridge");
                s_BridgeType = t != null && typeof(DelegateBridgeBase).IsAssignableFrom(t) ? t : null;
            }
            if (s_BridgeType != null)
            {
                return (DelegateBridgeBase)Activator.CreateInstance(s_BridgeType, reference, m_Env);
            }
            return new GenericDelegateBridge(reference, m_Env);
        }

        internal void ReleaseRef(IntPtr L, int reference)
        {
            m_Bridges.Remove(reference);
            LuaAPI.lua_rawgeti(L, Registry, reference);
            if (LuaAPI.lua_type(L, -1) == LuaTypes.LUA_TFUNCTION)
            {
                LuaAPI.lua_rawgeti(L, Registry, m_FuncRefsRef);
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_rawget(L, -2);
                if (LuaAPI.lua_isinteger(L, -1) != 0 && LuaAPI.lua_tointegerx(L, -1, IntPtr.Zero) == reference)
                {
                    LuaAPI.lua_pop(L, 1);
                    LuaAPI.lua_pushvalue(L, -2);
                    LuaAPI.lua_pushnil(L);
                    LuaAPI.lua_rawset(L, -3);
                    LuaAPI.lua_pop(L, 1);
                }
                else
                {
                    LuaAPI.lua_pop(L, 2);
                }
            }
            LuaAPI.lua_pop(L, 1);
            LuaAPI.luaL_unref(L, Registry, reference);
        }

        sealed class SlotKeyComparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b)
            {
                return a.GetType().IsEnum ? a.Equals(b) : ReferenceEquals(a, b);
            }

            public int GetHashCode(object o)
            {
                return o.GetType().IsEnum ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o);
            }
        }
    }

    public class ObjectTranslatorPool
    {
        static readonly ObjectTranslatorPool s_Instance = new ObjectTranslatorPool();

        readonly Dictionary<IntPtr, ObjectTranslator> m_Translators = new Dictionary<IntPtr, ObjectTranslator>();
        IntPtr m_LastL;
        ObjectTranslator m_Last;

        public static ObjectTranslatorPool Instance
        {
            get { return s_Instance; }
        }

        internal void Add(IntPtr L, ObjectTranslator translator)
        {
            m_Translators[L] = translator;
        }

        internal void Remove(IntPtr L)
        {
            m_Translators.Remove(L);
            m_LastL = IntPtr.Zero;
            m_Last = null;
        }

        // A coroutine's state maps to its main state's translator.
        public ObjectTranslator Find(IntPtr L)
        {
            if (L == m_LastL && m_Last != null)
            {
                return m_Last;
            }
            ObjectTranslator translator;
            if (m_Translators.TryGetValue(L, out translator))
            {
                m_LastL = L;
                m_Last = translator;
                return translator;
            }
            LuaAPI.lua_rawgeti(L, LuaAPI.LUA_REGISTRYINDEX, LuaAPI.LUA_RIDX_MAINTHREAD);
            IntPtr main = LuaAPI.lua_tothread(L, -1);
            LuaAPI.lua_pop(L, 1);
            m_Translators.TryGetValue(main, out translator);
            return translator;
        }
    }
}
