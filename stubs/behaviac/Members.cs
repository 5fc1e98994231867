// Stand-in for the behaviac runtime's member wrappers that the generated BehaviorLoaderImplement
// registers: constants (CInstanceConst), agent properties (CMemberProperty) and methods
// (CAgentMethod, CAgentStaticMethodVoid and the bases of the generated CMethod_* classes).
using System;

namespace behaviac
{
    /// <summary>
    /// Wraps constants, agent properties and agent methods so that each can be read on an agent
    /// through a boxed GetValueObject. A constant parses its string into T once, in the
    /// constructor, and rethrows parse and cast failures as a FormatException that names the type.
    /// A property casts a boxed value to T before calling its setter delegate. Methods act as
    /// prototypes: Clone copies the instance name, the function and any parsed argument. Load sets
    /// the instance and parses the static method's one argument, which Run needs. GetValueObject
    /// runs the method and returns the stored result, or null for void.
    /// </summary>
    public interface IInstanceMember
    {
        object GetValueObject(Agent self);
    }

    public abstract class CInstanceMember<T> : IInstanceMember
    {
        public abstract T GetValue(Agent self);

        public object GetValueObject(Agent self)
        {
            return GetValue(self);
        }
    }

    public class CInstanceConst<T> : CInstanceMember<T>
    {
        protected T _value;

        public CInstanceConst(string typeName, string valueStr)
        {
            try
            {
                _value = (T)StringUtils.ParseValue(typeof(T), valueStr);
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidCastException)
            {
                throw new FormatException("bad " + typeName + " constant: " + valueStr, e);
            }
        }

        // A plain constant needs no refresh; subclasses recompute _value from the agent here.
        public virtual void Run(Agent self)
        {
        }

        public override T GetValue(Agent self)
        {
            Run(self);
            return _value;
        }
    }

    public interface IProperty
    {
        Type ValueType { get; }
        object GetValueObject(Agent self);
        void SetValueObject(Agent self, object value);
    }

    public class CMemberProperty<T> : IProperty
    {
        public delegate void SetFunctionPointer(Agent self, T value);
        public delegate T GetFunctionPointer(Agent self);

        private readonly SetFunctionPointer m_Setter;
        private readonly GetFunctionPointer m_Getter;

        public CMemberProperty(string name, SetFunctionPointer setter, GetFunctionPointer getter)
        {
            m_Setter = setter;
            m_Getter = getter;
        }

        public Type ValueType { get { return typeof(T); } }

        public object GetValueObject(Agent self)
        {
            return m_Getter(self);
        }

        public void SetValueObject(Agent self, object value)
        {
            m_Setter(self, (T)value);
        }
    }

    // A registered method is a prototype: a tree node clones it and loads its arguments.
    public interface IMethod
    {
        Type ReturnType { get; }
        IMethod Clone();
        void Load(string instance, string[] paramStrs);
        void Run(Agent self);
        // Runs the method on self and gives its result (null for void).
        object GetValueObject(Agent self);
    }

    public abstract class CAgentMethodVoidBase : IMethod
    {
        protected string _instance = "Self";

        public CAgentMethodVoidBase()
        {
        }

        public CAgentMethodVoidBase(CAgentMethodVoidBase rhs)
        {
            _instance = rhs._instance;
        }

        public Type ReturnType { get { return typeof(void); } }

        public abstract IMethod Clone();

        public virtual void Load(string instance, string[] paramStrs)
        {
            _instance = instance;
        }

        public abstract void Run(Agent self);

        public object GetValueObject(Agent self)
        {
            Run(self);
            return null;
        }
    }

    public abstract class CAgentMethodBase<T> : IMethod
    {
        protected sealed class ReturnSlot
        {
            public T value;
        }

        protected string _instance = "Self";
        protected ReturnSlot _returnValue = new ReturnSlot();

        public CAgentMethodBase()
        {
        }

        public CAgentMethodBase(CAgentMethodBase<T> rhs)
        {
            _instance = rhs._instance;
        }

        public Type ReturnType { get { return typeof(T); } }

        public abstract IMethod Clone();

        public virtual void Load(string instance, string[] paramStrs)
        {
            _instance = instance;
        }

        public abstract void Run(Agent self);

        public object GetValueObject(Agent self)
        {
            Run(self);
            return _returnValue.value;
        }
    }

    public class CAgentMethod<T> : CAgentMethodBase<T>
    {
        public delegate T FunctionPointer(Agent self);

        private readonly FunctionPointer m_Function;

        public CAgentMethod(FunctionPointer function)
        {
            m_Function = function;
        }

        public CAgentMethod(CAgentMethod<T> rhs) : base(rhs)
        {
            m_Function = rhs.m_Function;
        }

        public override IMethod Clone()
        {
            return new CAgentMethod<T>(this);
        }

        public override void Run(Agent self)
        {
            _returnValue.value = m_Function(self);
        }
    }

    public class CAgentStaticMethodVoid<P1> : CAgentMethodVoidBase
    {
        public delegate void FunctionPointer(P1 param0);

        private readonly FunctionPointer m_Function;
        private IInstanceMember m_Param0;

        public CAgentStaticMethodVoid(FunctionPointer function)
        {
            m_Function = function;
        }

        public CAgentStaticMethodVoid(CAgentStaticMethodVoid<P1> rhs) : base(rhs)
        {
            m_Function = rhs.m_Function;
            m_Param0 = rhs.m_Param0;
        }

        public override IMethod Clone()
        {
            return new CAgentStaticMethodVoid<P1>(this);
        }

        public override void Load(string instance, string[] paramStrs)
        {
            base.Load(instance, paramStrs);
            m_Param0 = AgentMeta.ParseProperty<P1>(paramStrs[0]);
        }

        public override void Run(Agent self)
        {
            m_Function(((CInstanceMember<P1>)m_Param0).GetValue(self));
        }
    }
}
