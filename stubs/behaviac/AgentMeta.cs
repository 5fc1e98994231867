// Stand-in for the behaviac runtime's metadata tables (AgentMeta), its CRC32 ids, value parsing
// (StringUtils, ParseProperty) and comparers (ICompareValue, ComparerRegister).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace behaviac
{
    public class AgentMeta
    {
        public static Dictionary<uint, AgentMeta> _AgentMetas_ = new Dictionary<uint, AgentMeta>();
        private static readonly Dictionary<Type, string> ms_TypeNames = new Dictionary<Type, string>();

        private readonly Dictionary<uint, IMethod> m_Methods = new Dictionary<uint, IMethod>();
        private readonly Dictionary<uint, IProperty> m_Properties = new Dictionary<uint, IProperty>();

        public AgentMeta(uint signature)
        {
            Signature = signature;
        }

        public static uint TotalSignature { get; set; }

        public uint Signature { get; private set; }

        public void RegisterMethod(uint methodId, IMethod method)
        {
            m_Methods[methodId] = method;
        }

        public void RegisterMemberProperty(uint propId, IProperty property)
        {
            m_Properties[propId] = property;
        }

        public static void Register<T>(string typeName)
        {
            ms_TypeNames[typeof(T)] = typeName;
        }

        public static void UnRegister<T>(string typeName)
        {
            ms_TypeNames.Remove(typeof(T));
        }

        // Creates the project's generated loader (Assembly-CSharp) and runs it.
        public static bool Register()
        {
            Type loaderType = null;
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                loaderType = asm.GetType("behaviac.BehaviorLoaderImplement");
                if (loaderType != null)
                {
                    break;
                }
            }
            if (loaderType == null)
            {
                Debug.LogError("behaviac.BehaviorLoaderImplement not found");
                return false;
            }
            BehaviorLoader loader = (BehaviorLoader)Activator.CreateInstance(loaderType);
            return loader.Load();
        }

        /// <summary>
        /// Every value becomes a constant in this stub; behaviac's ParseProperty also parses
        /// references to agent properties.
        /// </summary>
        public static IInstanceMember ParseProperty<T>(string value)
        {
            return new CInstanceConst<T>(typeof(T).FullName, value);
        }

        // The meta of a registered type: its id is the CRC32 of the name it was registered under.
        public static AgentMeta GetMeta(Type type)
        {
            string name;
            AgentMeta meta;
            if (ms_TypeNames.TryGetValue(type, out name) && _AgentMetas_.TryGetValue(CRC32.CalcCRC(name), out meta))
            {
                return meta;
            }
            return null;
        }

        // Looks the member up by name in the metas of the agent type and then of its base types.
        internal static IMethod FindMethod(Type agentType, string name)
        {
            uint id = CRC32.CalcCRC(name);
            for (Type t = agentType; t != null; t = t.BaseType)
            {
                AgentMeta meta = GetMeta(t);
                IMethod method;
                if (meta != null && meta.m_Methods.TryGetValue(id, out method))
                {
                    return method;
                }
            }
            return null;
        }

        internal static IProperty FindProperty(Type agentType, string name)
        {
            uint id = CRC32.CalcCRC(name);
            for (Type t = agentType; t != null; t = t.BaseType)
            {
                AgentMeta meta = GetMeta(t);
                IProperty prop;
                if (meta != null && meta.m_Properties.TryGetValue(id, out prop))
                {
                    return prop;
                }
            }
            return null;
        }
    }

    // The ids of types and members: CRC-32 (polynomial 0xEDB88320, start 0xFFFFFFFF) over the low
    // byte of each char, then one more step over the low byte of the length, no final xor.
    internal static class CRC32
    {
        private static uint[] ms_Table;

        public static uint CalcCRC(string str)
        {
            if (ms_Table == null)
            {
                uint[] table = new uint[256];
                for (uint i = 0; i < 256; i++)
                {
                    uint c = i;
                    for (int k = 0; k < 8; k++)
                    {
                        c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                    }
                    table[i] = c;
                }
                ms_Table = table;
            }
            uint crc = 0xFFFFFFFFu;
            for (int i = 0; i < str.Length; i++)
            {
                crc = ms_Table[(crc ^ (byte)str[i]) & 0xFF] ^ (crc >> 8);
            }
            return ms_Table[(crc ^ (byte)str.Length) & 0xFF] ^ (crc >> 8);
        }
    }

    public static class StringUtils
    {
        // "{a;b;c}" or "a,b,c" into its trimmed parts.
        public static List<string> SplitTokensForStruct(string str)
        {
            string body = str.Trim().TrimStart('{', '(').TrimEnd('}', ')');
            List<string> parts = new List<string>();
            foreach (string part in body.Split(';', ','))
            {
                if (part.Trim().Length > 0)
                {
                    parts.Add(part.Trim());
                }
            }
            return parts;
        }

        // A constant of the tree format: bool, number, enum member name, string, Vector3 "x,y,z".
        internal static object ParseValue(Type type, string str)
        {
            if (type == typeof(string))
            {
                return str;
            }
            if (type.IsEnum)
            {
                string member = str.Trim();
                return Enum.Parse(type, member.Substring(member.LastIndexOf('.') + 1));
            }
            if (type == typeof(UnityEngine.Vector3))
            {
                List<string> parts = SplitTokensForStruct(str);
                if (parts.Count != 3)
                {
                    throw new FormatException("Vector3 constant must be x,y,z: " + str);
                }
                return new UnityEngine.Vector3(ParseFloat(parts[0]), ParseFloat(parts[1]), ParseFloat(parts[2]));
            }
            if (type == typeof(bool))
            {
                return bool.Parse(str.Trim());
            }
            return Convert.ChangeType(str.Trim(), type, CultureInfo.InvariantCulture);
        }

        private static float ParseFloat(string str)
        {
            return float.Parse(str, CultureInfo.InvariantCulture);
        }
    }

    internal enum ECompareOp
    {
        Equal,
        NotEqual,
        Greater,
        GreaterEqual,
        Less,
        LessEqual
    }

    internal interface ICompareObject
    {
        bool Compare(object lhs, object rhs, ECompareOp op);
    }

    // Base of the generated comparers; a comparer without an ordering compares only for equality.
    public abstract class ICompareValue<T> : ICompareObject
    {
        public abstract bool Equal(T lhs, T rhs);

        public abstract bool NotEqual(T lhs, T rhs);

        public virtual bool Greater(T lhs, T rhs)
        {
            throw new NotSupportedException(typeof(T).FullName + " has no ordering");
        }

        public virtual bool GreaterEqual(T lhs, T rhs)
        {
            throw new NotSupportedException(typeof(T).FullName + " has no ordering");
        }

        public virtual bool Less(T lhs, T rhs)
        {
            throw new NotSupportedException(typeof(T).FullName + " has no ordering");
        }

        public virtual bool LessEqual(T lhs, T rhs)
        {
            throw new NotSupportedException(typeof(T).FullName + " has no ordering");
        }

        bool ICompareObject.Compare(object lhs, object rhs, ECompareOp op)
        {
            T l = (T)lhs;
            T r = (T)rhs;
            switch (op)
            {
                case ECompareOp.Equal: return Equal(l, r);
                case ECompareOp.NotEqual: return NotEqual(l, r);
                case ECompareOp.Greater: return Greater(l, r);
                case ECompareOp.GreaterEqual: return GreaterEqual(l, r);
                case ECompareOp.Less: return Less(l, r);
                default: return LessEqual(l, r);
            }
        }
    }

    public static class ComparerRegister
    {
        private static readonly Dictionary<Type, ICompareObject> ms_Comparers = new Dictionary<Type, ICompareObject>();

        public static void RegisterType<T, TCompareType>() where TCompareType : ICompareValue<T>, new()
        {
            ms_Comparers[typeof(T)] = new TCompareType();
        }

        // Registered comparer for the type, else equality and IComparable ordering.
        internal static bool Compare(Type type, object lhs, object rhs, ECompareOp op)
        {
            ICompareObject comparer;
            if (ms_Comparers.TryGetValue(type, out comparer))
            {
                return comparer.Compare(lhs, rhs, op);
            }
            if (op == ECompareOp.Equal)
            {
                return Equals(lhs, rhs);
            }
            if (op == ECompareOp.NotEqual)
            {
                return !Equals(lhs, rhs);
            }
            int c = ((IComparable)lhs).CompareTo(rhs);
            switch (op)
            {
                case ECompareOp.Greater: return c > 0;
                case ECompareOp.GreaterEqual: return c >= 0;
                case ECompareOp.Less: return c < 0;
                default: return c <= 0;
            }
        }
    }
}
