// Stand-in for the lua-protobuf module behind xLua's LuaDLL.Lua.LoadPb: `pb.encode(typeName, table)` returns the
// message bytes as a Lua string and `pb.decode(typeName, bytes)` returns a table. The message classes are the
// game's protobuf-net `Protocol.<typeName>` classes, found by name at run time; protobuf-net does the wire work.
// Table keys are the ProtoMember names; nested messages are sub-tables, repeated fields arrays, enums decode to
// their names (numbers or names are accepted on encode), bytes fields are Lua strings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ProtoBuf;

namespace XLua.LuaDLL
{
    public static partial class Lua
    {
        public static int LoadPb(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The module table holds only encode and decode. The real lua-protobuf module also
            // carries functions such as pb.load, pb.clear and pb.option, so Lua code that calls
            // those finds nil here.
            lua_createtable(L, 0, 2);
            lua_pushstring(L, "encode");
            translator.PushCSFunction(L, l => PbModule.Encode(l, translator));
            lua_rawset(L, -3);
            lua_pushstring(L, "decode");
            translator.PushCSFunction(L, l => PbModule.Decode(l, translator));
            lua_rawset(L, -3);
            return 1;
        }
    }

    internal static class PbModule
    {
        sealed class Field
        {
            public string Name;
            public MemberInfo Member;
            public Type Type;
        }

        static readonly Dictionary<Type, List<Field>> s_Fields = new Dictionary<Type, List<Field>>();

        public static int Encode(IntPtr L, ObjectTranslator translator)
        {
            // Type names resolve to C# classes by reflection: first with "Protocol." put in front,
            // then as given. No schema needs to be registered first. Real lua-protobuf looks names
            // up only in schemas loaded beforehand with pb.load.
            Type type = MessageType(Lua.lua_tostring(L, 1));
            if (type == null)
            {
                return Lua.luaL_error(L, "pb.encode: unknown message type " + Lua.lua_tostring(L, 1));
            }
            object msg = Lua.lua_type(L, 2) == LuaTypes.LUA_TTABLE
                ? ToMessage(L, 2, type, translator)
                : Activator.CreateInstance(type);
            MemoryStream ms = new MemoryStream();
            Serializer.NonGeneric.Serialize(ms, msg);
            Lua.lua_pushstring(L, ms.ToArray());
            return 1;
        }

        public static int Decode(IntPtr L, ObjectTranslator translator)
        {
            Type type = MessageType(Lua.lua_tostring(L, 1));
            if (type == null)
            {
                return Lua.luaL_error(L, "pb.decode: unknown message type " + Lua.lua_tostring(L, 1));
            }
            byte[] data = Lua.lua_tobytes(L, 2) ?? new byte[0];
            object msg = Serializer.NonGeneric.Deserialize(type, new MemoryStream(data));
            PushMessage(L, msg, translator);
            return 1;
        }

        static Type MessageType(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            name = name.TrimStart('.');
            Type type = name.StartsWith("Protocol.") ? null : Utils.FindType("Protocol." + name);
            return type ?? Utils.FindType(name);
        }

        static bool IsMessage(Type t)
        {
            return t.IsClass
                && (t.IsDefined(typeof(ProtoContractAttribute), false) || typeof(IExtensible).IsAssignableFrom(t));
        }

        static Type RepeatedElement(Type t)
        {
            if (t == typeof(byte[]) || t == typeof(string))
            {
                return null;
            }
            if (t.IsArray)
            {
                return t.GetElementType();
            }
            Type[] args = ObjectTranslator.GenericArgs(t, typeof(IList<>));
            return args != null ? args[0] : null;
        }

        static List<Field> Fields(Type type)
        {
            List<Field> fields;
            if (s_Fields.TryGetValue(type, out fields))
            {
                return fields;
            }
            fields = new List<Field>();
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
            foreach (MemberInfo m in type.GetMembers(flags))
            {
                if (!(m is PropertyInfo) && !(m is FieldInfo))
                {
                    continue;
                }
                ProtoMemberAttribute attr = m.GetCustomAttribute<ProtoMemberAttribute>();
                if (attr != null)
                {
                    Type t = m is PropertyInfo ? ((PropertyInfo)m).PropertyType : ((FieldInfo)m).FieldType;
                    string name = string.IsNullOrEmpty(attr.Name) ? m.Name : attr.Name;
                    fields.Add(new Field { Name = name, Member = m, Type = t });
                }
            }
            s_Fields[type] = fields;
            return fields;
        }

        static object ToMessage(IntPtr L, int idx, Type type, ObjectTranslator translator)
        {
            idx = Lua.lua_absindex(L, idx);
            Lua.lua_checkstack(L, 4);
            object msg = Activator.CreateInstance(type);
            foreach (Field f in Fields(type))
            {
                Lua.lua_pushstring(L, f.Name);
                if (Lua.lua_rawget(L, idx) == (int)LuaTypes.LUA_TNIL && f.Name != f.Member.Name)
                {
                    Lua.lua_pop(L, 1);
                    Lua.lua_pushstring(L, f.Member.Name);
                    Lua.lua_rawget(L, idx);
                }
                if (Lua.lua_type(L, -1) != LuaTypes.LUA_TNIL)
                {
                    SetField(L, msg, f, translator);
                }
                Lua.lua_pop(L, 1);
            }
            return msg;
        }

        static void SetField(IntPtr L, object msg, Field f, ObjectTranslator translator)
        {
            PropertyInfo p = f.Member as PropertyInfo;
            Type elem = RepeatedElement(f.Type);
            if (elem != null)
            {
                int n = (int)Lua.lua_rawlen(L, -1);
                IList list = f.Type.IsArray ? Array.CreateInstance(elem, n) : GetValue(msg, f) as IList;
                bool created = f.Type.IsArray || list == null;
                if (list == null)
                {
                    list = (IList)Activator.CreateInstance(f.Type);
                }
                for (int i = 0; i < n; i++)
                {
                    Lua.lua_rawgeti(L, -1, i + 1);
                    object v = ToValue(L, elem, translator);
                    if (f.Type.IsArray)
                    {
                        list[i] = v;
                    }
                    else
                    {
                        list.Add(v);
                    }
                    Lua.lua_pop(L, 1);
                }
                if (created)
                {
                    SetValue(msg, f, list);
                }
                return;
            }
            SetValue(msg, f, ToValue(L, f.Type, translator));
        }

        static object ToValue(IntPtr L, Type t, ObjectTranslator translator)
        {
            if (IsMessage(t) && Lua.lua_type(L, -1) == LuaTypes.LUA_TTABLE)
            {
                return ToMessage(L, -1, t, translator);
            }
            return translator.GetObject(L, -1, t);
        }

        static object GetValue(object msg, Field f)
        {
            return f.Member is PropertyInfo ? ((PropertyInfo)f.Member).GetValue(msg) : ((FieldInfo)f.Member).GetValue(msg);
        }

        static void SetValue(object msg, Field f, object value)
        {
            if (f.Member is PropertyInfo)
            {
                ((PropertyInfo)f.Member).SetValue(msg, value);
            }
            else
            {
                ((FieldInfo)f.Member).SetValue(msg, value);
            }
        }

        static void PushMessage(IntPtr L, object msg, ObjectTranslator translator)
        {
            Lua.lua_checkstack(L, 4);
            List<Field> fields = Fields(msg.GetType());
            Lua.lua_createtable(L, 0, fields.Count);
            foreach (Field f in fields)
            {
                object v = GetValue(msg, f);
                if (v == null)
                {
                    continue;
                }
                Lua.lua_pushstring(L, f.Name);
                if (RepeatedElement(f.Type) != null)
                {
                    IList list = (IList)v;
                    Lua.lua_createtable(L, list.Count, 0);
                    for (int i = 0; i < list.Count; i++)
                    {
                        PushValue(L, list[i], translator);
                        Lua.lua_rawseti(L, -2, i + 1);
                    }
                }
                else
                {
                    PushValue(L, v, translator);
                }
                Lua.lua_rawset(L, -3);
            }
        }

        static void PushValue(IntPtr L, object v, ObjectTranslator translator)
        {
            if (v == null)
            {
                Lua.lua_pushnil(L);
            }
            else if (v is Enum)
            {
                string name = Enum.GetName(v.GetType(), v);
                if (name != null)
                {
                    Lua.lua_pushstring(L, name);
                }
                else
                {
                    Lua.lua_pushinteger(L, Convert.ToInt64(v));
                }
            }
            else if (IsMessage(v.GetType()))
            {
                PushMessage(L, v, translator);
            }
            else
            {
                translator.Push(L, v);
            }
        }
    }
}
