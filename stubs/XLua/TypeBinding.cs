// Stand-in for xLua's reflection binding (used for types without a generated wrap, and behind every generated
// wrap for the members it does not list): public methods (overloads chosen by argument count and Lua types, out/ref
// values returned after the result), fields, properties, events (obj:Event('+', f)), indexing of arrays, lists and
// dictionaries, static members, nested types, constructors (calling the class table), enum __CastFrom, operators
// as metamethods, and extension methods of the static classes the generated registry names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    /// <summary>
    /// Builds and caches, per C# type, a reflection table of public instance and static methods,
    /// fields, properties and events, plus extension methods from registered static classes, and
    /// answers Lua index, assignment, construction and call requests against it. AddExtensionSource
    /// clears the shared cache when it registers a new source, so bindings built after that include
    /// the new extension methods. A getter pushes a function or value followed by true when the
    /// caller may cache the result. MethodGroup.Call scores each Overload with Match and keeps the
    /// highest score, with ties going to fewer parameters. It then builds arguments, invokes by
    /// reflection, and pushes the return value followed by each by-ref argument.
    /// </summary>
    internal sealed class TypeBinding
    {
        static readonly Dictionary<Type, TypeBinding> s_Bindings = new Dictionary<Type, TypeBinding>();
        static readonly List<Type> s_ExtensionSources = new List<Type>();
        static readonly Dictionary<string, string> s_OperatorNames = new Dictionary<string, string>
        {
            { "op_Addition", "__add" }, { "op_Subtraction", "__sub" }, { "op_Multiply", "__mul" },
            { "op_Division", "__div" }, { "op_Modulus", "__mod" }, { "op_UnaryNegation", "__unm" },
            { "op_LessThan", "__lt" }, { "op_LessThanOrEqual", "__le" },
        };

        readonly Type m_Type;
        readonly Dictionary<string, MethodGroup> m_Methods = new Dictionary<string, MethodGroup>();
        readonly Dictionary<string, MemberInfo> m_Members = new Dictionary<string, MemberInfo>();
        readonly Dictionary<string, MethodGroup> m_StaticMethods = new Dictionary<string, MethodGroup>();
        readonly Dictionary<string, MemberInfo> m_StaticMembers = new Dictionary<string, MemberInfo>();
        readonly MethodGroup m_Constructors;

        public readonly Dictionary<string, MethodGroup> Operators = new Dictionary<string, MethodGroup>();
        public readonly MethodGroup InvokeGroup;

        public static TypeBinding Get(Type type)
        {
            TypeBinding binding;
            if (!s_Bindings.TryGetValue(type, out binding))
            {
                binding = new TypeBinding(type);
                s_Bindings[type] = binding;
            }
            return binding;
        }

        public static void AddExtensionSource(Type type)
        {
            if (type.IsAbstract && type.IsSealed && type.IsDefined(typeof(ExtensionAttribute), false)
                && !s_ExtensionSources.Contains(type))
            {
                s_ExtensionSources.Add(type);
                s_Bindings.Clear();
            }
        }

        TypeBinding(Type type)
        {
            m_Type = type;
            var methods = new Dictionary<string, List<Overload>>();
            var statics = new Dictionary<string, List<Overload>>();
            List<Type> sources = new List<Type> { type };
            if (!type.IsVisible || type.IsInterface)
            {
                foreach (Type i in type.GetInterfaces())
                {
                    if (i.IsVisible)
                    {
                        sources.Add(i);
                    }
                }
            }
            foreach (Type src in sources)
            {
                foreach (MethodInfo m in src.GetMethods(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (!m.ContainsGenericParameters)
                    {
                        AddOverload(methods, m.Name, new Overload(m, false));
                    }
                }
                foreach (FieldInfo f in src.GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    AddMember(m_Members, f);
                }
                foreach (PropertyInfo p in src.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (p.GetIndexParameters().Length == 0)
                    {
                        AddMember(m_Members, p);
                    }
                }
                foreach (EventInfo e in src.GetEvents(BindingFlags.Public | BindingFlags.Instance))
                {
                    AddMember(m_Members, e);
                }
            }
            foreach (Type src in s_ExtensionSources)
            {
                foreach (MethodInfo m in src.GetMethods(BindingFlags.Public | BindingFlags.Static))
                {
                    MethodInfo applied = m.IsDefined(typeof(ExtensionAttribute), false) ? ApplyExtension(m, type) : null;
                    if (applied != null)
                    {
                        AddOverload(methods, m.Name, new Overload(applied, true));
                    }
                }
            }
            const BindingFlags staticFlags = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;
            foreach (MethodInfo m in type.GetMethods(staticFlags))
            {
                if (!m.ContainsGenericParameters)
                {
                    AddOverload(statics, m.Name, new Overload(m, false));
                }
            }
            foreach (FieldInfo f in type.GetFields(staticFlags))
            {
                AddMember(m_StaticMembers, f);
            }
            foreach (PropertyInfo p in type.GetProperties(staticFlags))
            {
                if (p.GetIndexParameters().Length == 0)
                {
                    AddMember(m_StaticMembers, p);
                }
            }
            foreach (EventInfo e in type.GetEvents(staticFlags))
            {
                AddMember(m_StaticMembers, e);
            }
            foreach (KeyValuePair<string, List<Overload>> kv in methods)
            {
                m_Methods[kv.Key] = new MethodGroup(type.Name + "." + kv.Key, kv.Value, MethodGroup.Kind.Instance);
            }
            foreach (KeyValuePair<string, List<Overload>> kv in statics)
            {
                MethodGroup group = new MethodGroup(type.Name + "." + kv.Key, kv.Value, MethodGroup.Kind.Static);
                m_StaticMethods[kv.Key] = group;
                string meta;
                if (s_OperatorNames.TryGetValue(kv.Key, out meta))
                {
                    Operators[meta] = group;
                }
            }
            var ctors = new List<Overload>();
            foreach (ConstructorInfo c in type.GetConstructors())
            {
                ctors.Add(new Overload(c, false));
            }
            if (ctors.Count > 0)
            {
                m_Constructors = new MethodGroup(type.Name, ctors, MethodGroup.Kind.Constructor);
            }
            if (typeof(Delegate).IsAssignableFrom(type))
            {
                m_Methods.TryGetValue("Invoke", out InvokeGroup);
            }
        }

        static void AddOverload(Dictionary<string, List<Overload>> groups, string name, Overload o)
        {
            List<Overload> list;
            if (!groups.TryGetValue(name, out list))
            {
                list = new List<Overload>();
                groups[name] = list;
            }
            list.Add(o);
        }

        // A member hidden with 'new' appears once per declaring type: keep the most derived one.
        static void AddMember(Dictionary<string, MemberInfo> members, MemberInfo m)
        {
            MemberInfo old;
            if (members.TryGetValue(m.Name, out old) && old.DeclaringType.IsSubclassOf(m.DeclaringType))
            {
                return;
            }
            members[m.Name] = m;
        }

        static MethodInfo ApplyExtension(MethodInfo m, Type type)
        {
            ParameterInfo[] ps = m.GetParameters();
            if (ps.Length == 0)
            {
                return null;
            }
            Type first = ps[0].ParameterType;
            if (!m.ContainsGenericParameters)
            {
                return first.IsAssignableFrom(type) ? m : null;
            }
            if (m.IsGenericMethodDefinition && m.GetGenericArguments().Length == 1 && first.IsGenericParameter)
            {
                foreach (Type constraint in first.GetGenericParameterConstraints())
                {
                    if (!constraint.ContainsGenericParameters && !constraint.IsAssignableFrom(type))
                    {
                        return null;
                    }
                }
                try
                {
                    return m.MakeGenericMethod(type);
                }
                catch (ArgumentException)
                {
                }
            }
            return null;
        }

        // (obj, key) -> value, or (function, true) when the result may be cached by the Lua indexer.
        public int InstanceGet(IntPtr L, ObjectTranslator translator)
        {
            object obj = translator.FastGetCSObj(L, 1);
            if (obj == null)
            {
                return 0;
            }
            if (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)
            {
                string key = LuaAPI.lua_tostring(L, 2);
                MethodGroup group;
                if (m_Methods.TryGetValue(key, out group))
                {
                    translator.PushCSFunction(L, l => group.Call(l, translator));
                    LuaAPI.lua_pushboolean(L, true);
                    return 2;
                }
                MemberInfo member;
                if (m_Members.TryGetValue(key, out member))
                {
                    return PushMember(L, translator, member, obj, 2);
                }
            }
            return IndexGet(L, translator, obj);
        }

        int PushMember(IntPtr L, ObjectTranslator translator, MemberInfo member, object obj, int eventOpIdx)
        {
            if (member is FieldInfo)
            {
                FieldInfo f = (FieldInfo)member;
                translator.Push(L, f.GetValue(obj));
                if (f.IsLiteral)
                {
                    LuaAPI.lua_pushboolean(L, true);
                    return 2;
                }
                return 1;
            }
            if (member is PropertyInfo)
            {
                PropertyInfo p = (PropertyInfo)member;
                if (p.GetGetMethod() == null)
                {
                    return 0;
                }
                translator.Push(L, p.GetValue(obj));
                return 1;
            }
            EventInfo e = (EventInfo)member;
            translator.PushCSFunction(L, l => EventOp(l, translator, e, eventOpIdx));
            LuaAPI.lua_pushboolean(L, true);
            return 2;
        }

        int IndexGet(IntPtr L, ObjectTranslator translator, object obj)
        {
            if (obj is IDictionary)
            {
                Type[] kv = ObjectTranslator.GenericArgs(obj.GetType(), typeof(IDictionary<,>));
                object key = translator.GetObject(L, 2, kv != null ? kv[0] : typeof(object));
                IDictionary dict = (IDictionary)obj;
                if (key != null && dict.Contains(key))
                {
                    translator.Push(L, dict[key]);
                    return 1;
                }
                return 0;
            }
            if (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && obj is IList)
            {
                IList list = (IList)obj;
                int i = (int)LuaAPI.lua_toint64(L, 2);
                if (i >= 0 && i < list.Count)
                {
                    translator.Push(L, list[i]);
                    return 1;
                }
            }
            return 0;
        }

        // (obj, key, value)
        public int InstanceSet(IntPtr L, ObjectTranslator translator)
        {
            object obj = translator.FastGetCSObj(L, 1);
            if (obj == null)
            {
                return LuaAPI.luaL_error(L, "set on a released C# object");
            }
            if (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)
            {
                string key = LuaAPI.lua_tostring(L, 2);
                MemberInfo member;
                if (m_Members.TryGetValue(key, out member) && SetMember(L, translator, member, obj, 3))
                {
                    return 0;
                }
            }
            if (obj is IDictionary)
            {
                Type[] kv = ObjectTranslator.GenericArgs(obj.GetType(), typeof(IDictionary<,>));
                ((IDictionary)obj)[translator.GetObject(L, 2, kv != null ? kv[0] : typeof(object))] =
                    translator.GetObject(L, 3, kv != null ? kv[1] : typeof(object));
                return 0;
            }
            if (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && obj is IList)
            {
                Type elem = obj is Array ? obj.GetType().GetElementType() : ElementType(obj.GetType());
                ((IList)obj)[(int)LuaAPI.lua_toint64(L, 2)] = translator.GetObject(L, 3, elem);
                return 0;
            }
            return LuaAPI.luaL_error(L, "cannot set " + LuaAPI.lua_tostring(L, 2) + " on " + m_Type.FullName);
        }

        static Type ElementType(Type listType)
        {
            Type[] e = ObjectTranslator.GenericArgs(listType, typeof(IList<>));
            return e != null ? e[0] : typeof(object);
        }

        static bool SetMember(IntPtr L, ObjectTranslator translator, MemberInfo member, object obj, int valueIdx)
        {
            if (member is FieldInfo)
            {
                FieldInfo f = (FieldInfo)member;
                if (f.IsLiteral || f.IsInitOnly)
                {
                    return false;
                }
                f.SetValue(obj, translator.GetObject(L, valueIdx, f.FieldType));
                return true;
            }
            if (member is PropertyInfo)
            {
                PropertyInfo p = (PropertyInfo)member;
                if (p.GetSetMethod() == null)
                {
                    return false;
                }
                p.SetValue(obj, translator.GetObject(L, valueIdx, p.PropertyType));
                return true;
            }
            return false;
        }

        // (key) -> value, or (value, true) for methods, constants, events and nested types.
        public int StaticGet(IntPtr L, ObjectTranslator translator)
        {
            if (LuaAPI.lua_type(L, 1) != LuaTypes.LUA_TSTRING)
            {
                return 0;
            }
            string key = LuaAPI.lua_tostring(L, 1);
            MethodGroup group;
            if (m_StaticMethods.TryGetValue(key, out group))
            {
                translator.PushCSFunction(L, l => group.Call(l, translator));
                LuaAPI.lua_pushboolean(L, true);
                return 2;
            }
            MemberInfo member;
            if (m_StaticMembers.TryGetValue(key, out member))
            {
                return PushMember(L, translator, member, null, 1);
            }
            Type nested = m_Type.GetNestedType(key, BindingFlags.Public);
            if (nested != null)
            {
                translator.PushClassTable(L, nested);
                LuaAPI.lua_pushboolean(L, true);
                return 2;
            }
            if (m_Type.IsEnum && key == "__CastFrom")
            {
                translator.PushCSFunction(L, l => EnumCastFrom(l, translator));
                LuaAPI.lua_pushboolean(L, true);
                return 2;
            }
            return 0;
        }

        // (key, value)
        public int StaticSet(IntPtr L, ObjectTranslator translator)
        {
            string key = LuaAPI.lua_tostring(L, 1);
            MemberInfo member;
            if (key != null && m_StaticMembers.TryGetValue(key, out member) && SetMember(L, translator, member, null, 2))
            {
                return 0;
            }
            return LuaAPI.luaL_error(L, "cannot set " + key + " on " + m_Type.FullName);
        }

        // (class table, args...)
        public int Construct(IntPtr L, ObjectTranslator translator)
        {
            if (LuaAPI.lua_gettop(L) == 1 && m_Type.IsValueType)
            {
                translator.Push(L, Activator.CreateInstance(m_Type));
                return 1;
            }
            if (m_Constructors == null)
            {
                return LuaAPI.luaL_error(L, m_Type.FullName + " does not have a constructor!");
            }
            return m_Constructors.Call(L, translator);
        }

        int EnumCastFrom(IntPtr L, ObjectTranslator translator)
        {
            LuaTypes t = LuaAPI.lua_type(L, 1);
            if (t != LuaTypes.LUA_TNUMBER && t != LuaTypes.LUA_TSTRING && !(translator.FastGetCSObj(L, 1) is Enum))
            {
                return LuaAPI.luaL_error(L, "invalid lua type for " + m_Type.FullName
                    + "! Expect number or string, got " + t);
            }
            translator.Push(L, translator.GetObject(L, 1, m_Type));
            return 1;
        }

        // [obj,] op, handler: op is '+' (add) or '-' (remove).
        static int EventOp(IntPtr L, ObjectTranslator translator, EventInfo e, int opIdx)
        {
            object target = opIdx == 2 ? translator.FastGetCSObj(L, 1) : null;
            string op = LuaAPI.lua_tostring(L, opIdx);
            Delegate handler = (Delegate)translator.GetObject(L, opIdx + 1, e.EventHandlerType);
            if (op == "+")
            {
                e.AddEventHandler(target, handler);
            }
            else if (op == "-")
            {
                e.RemoveEventHandler(target, handler);
            }
            else
            {
                return LuaAPI.luaL_error(L, "event " + e.Name + ": expected '+' or '-'");
            }
            return 0;
        }
    }

    internal sealed class Overload
    {
        public readonly MethodBase Method;
        public readonly ParameterInfo[] Params;
        public readonly bool IsExtension;
        readonly bool m_HasParamArray;

        public Overload(MethodBase method, bool isExtension)
        {
            Method = method;
            Params = method.GetParameters();
            IsExtension = isExtension;
            m_HasParamArray = Params.Length > 0 && Params[Params.Length - 1].IsDefined(typeof(ParamArrayAttribute), false);
        }

        static bool IsOutOnly(ParameterInfo p)
        {
            return p.IsOut && !p.IsIn && p.ParameterType.IsByRef;
        }

        // Score of the Lua arguments start..top against the parameters, or -1 when they do not fit.
        public int Match(IntPtr L, ObjectTranslator translator, int start, int top)
        {
            int li = start;
            int score = 1;
            for (int i = 0; i < Params.Length; i++)
            {
                ParameterInfo p = Params[i];
                if (IsOutOnly(p))
                {
                    continue;
                }
                Type pt = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
                if (m_HasParamArray && i == Params.Length - 1)
                {
                    if (li == top && LuaAPI.lua_type(L, li) != LuaTypes.LUA_TNIL && translator.Assignable(L, li, pt))
                    {
                        return score + 10 * Exactness(L, translator, li, pt);
                    }
                    Type elem = pt.GetElementType();
                    for (; li <= top; li++)
                    {
                        if (!translator.Assignable(L, li, elem))
                        {
                            return -1;
                        }
                        score += 10 * Exactness(L, translator, li, elem);
                    }
                    return score - 5;
                }
                if (li > top)
                {
                    if (!p.IsOptional)
                    {
                        return -1;
                    }
                    score -= 1;
                    continue;
                }
                if (!translator.Assignable(L, li, pt))
                {
                    return -1;
                }
                score += 10 * Exactness(L, translator, li, pt);
                li++;
            }
            return li > top ? score : -1;
        }

        static int Exactness(IntPtr L, ObjectTranslator translator, int idx, Type t)
        {
            if (t == typeof(object))
            {
                return 0;
            }
            switch (LuaAPI.lua_type(L, idx))
            {
                case LuaTypes.LUA_TNUMBER:
                    TypeCode code = Type.GetTypeCode(t);
                    bool integral = code >= TypeCode.SByte && code <= TypeCode.UInt64 && !t.IsEnum;
                    bool isInt = LuaAPI.lua_isinteger(L, idx) != 0;
                    if (integral)
                    {
                        return isInt ? 3 : 0;
                    }
                    return code == TypeCode.Single || code == TypeCode.Double ? 2 : 1;
                case LuaTypes.LUA_TSTRING:
                    return t == typeof(string) ? 3 : 1;
                case LuaTypes.LUA_TBOOLEAN:
                    return 3;
                case LuaTypes.LUA_TUSERDATA:
                    object o = translator.FastGetCSObj(L, idx);
                    return o != null && o.GetType() == t ? 3 : 2;
                case LuaTypes.LUA_TTABLE:
                    return t == typeof(LuaTable) ? 3 : 1;
                case LuaTypes.LUA_TFUNCTION:
                    return t == typeof(LuaFunction) ? 3 : 2;
                default:
                    return 1;
            }
        }

        public object[] BuildArgs(IntPtr L, ObjectTranslator translator, int start, int top)
        {
            object[] args = new object[Params.Length];
            int li = start;
            for (int i = 0; i < Params.Length; i++)
            {
                ParameterInfo p = Params[i];
                Type pt = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
                if (IsOutOnly(p))
                {
                    args[i] = pt.IsValueType ? Activator.CreateInstance(pt) : null;
                    continue;
                }
                if (m_HasParamArray && i == Params.Length - 1)
                {
                    if (li == top && LuaAPI.lua_type(L, li) != LuaTypes.LUA_TNIL && translator.Assignable(L, li, pt))
                    {
                        args[i] = translator.GetObject(L, li, pt);
                        break;
                    }
                    Type elem = pt.GetElementType();
                    Array rest = Array.CreateInstance(elem, Math.Max(0, top - li + 1));
                    for (int k = 0; li <= top; li++, k++)
                    {
                        rest.SetValue(translator.GetObject(L, li, elem), k);
                    }
                    args[i] = rest;
                    break;
                }
                if (li > top)
                {
                    object d = p.HasDefaultValue ? p.DefaultValue : null;
                    if (d == null && pt.IsValueType && Nullable.GetUnderlyingType(pt) == null)
                    {
                        d = Activator.CreateInstance(pt);
                    }
                    else if (d != null && pt.IsEnum && !(d is Enum))
                    {
                        d = Enum.ToObject(pt, d);
                    }
                    args[i] = d;
                    continue;
                }
                args[i] = translator.GetObject(L, li++, pt);
            }
            return args;
        }
    }

    internal sealed class MethodGroup
    {
        public enum Kind
        {
            Instance,
            Static,
            Constructor,
        }

        readonly string m_Name;
        readonly Overload[] m_Overloads;
        readonly Kind m_Kind;

        public MethodGroup(string name, List<Overload> overloads, Kind kind)
        {
            m_Name = name;
            m_Overloads = overloads.ToArray();
            m_Kind = kind;
        }

        // Instance: self at 1, arguments from 2 (an extension method takes self as its first argument).
        // Static: arguments from 1. Constructor: class table at 1, arguments from 2.
        public int Call(IntPtr L, ObjectTranslator translator)
        {
            int top = LuaAPI.lua_gettop(L);
            object self = m_Kind == Kind.Instance ? translator.FastGetCSObj(L, 1) : null;
            Overload best = null;
            int bestScore = -1;
            int bestStart = 1;
            foreach (Overload o in m_Overloads)
            {
                int start = 1;
                if (m_Kind == Kind.Constructor)
                {
                    start = 2;
                }
                else if (m_Kind == Kind.Instance && !o.IsExtension)
                {
                    if (self == null || !o.Method.DeclaringType.IsInstanceOfType(self))
                    {
                        continue;
                    }
                    start = 2;
                }
                int score = o.Match(L, translator, start, top);
                if (score > bestScore || (score == bestScore && score >= 0 && o.Params.Length < best.Params.Length))
                {
                    best = o;
                    bestScore = score;
                    bestStart = start;
                }
            }
            if (best == null)
            {
                if (m_Kind == Kind.Instance && self == null)
                {
                    return LuaAPI.luaL_error(L, "invalid self for " + m_Name + " (call it with ':')");
                }
                return LuaAPI.luaL_error(L, "invalid arguments to " + m_Name);
            }
            object[] args = best.BuildArgs(L, translator, bestStart, top);
            object result;
            bool hasResult;
            if (best.Method is ConstructorInfo)
            {
                result = ((ConstructorInfo)best.Method).Invoke(args);
                hasResult = true;
            }
            else
            {
                result = best.Method.Invoke(best.Method.IsStatic ? null : self, args);
                hasResult = ((MethodInfo)best.Method).ReturnType != typeof(void);
            }
            LuaAPI.lua_checkstack(L, args.Length + 2);
            int n = 0;
            if (hasResult)
            {
                translator.Push(L, result);
                n++;
            }
            for (int i = 0; i < args.Length; i++)
            {
                if (best.Params[i].ParameterType.IsByRef)
                {
                    translator.Push(L, args[i]);
                    n++;
                }
            }
            return n;
        }
    }
}
