// Stand-in for the behaviac runtime's tree loader and nodes. Tree files are plain XML under
// Resources/behaviac/<name>.xml (name = MapConf.ai_type):
//
//   <behavior>                      root: exactly one child node
//     <loop>                        runs its child again each time it ends, one run per tick at most;
//                                   count="N" ends with success after N runs, no count = for ever
//       <selector>                  children in order until one does not fail
//         <sequence>                children in order while they succeed
//           <condition method="CheckAttachBall" op="Equal" value="true"/>
//           <condition instance="matchInstance" method="GetMatchActType" op="Equal" value="Game"/>
//           <condition property="destPos" op="NotEqual" value="0,0,0"/>
//           <assign property="destPos" method="GetMoveRandomPos"/>
//           <action method="Shoot"/>
//           <action method="LogMessage" args="shot"/>
//           <wait seconds="0.5"/>
//           <wait method="IdleWaitTime"/>
//
// method/property: a member registered by BehaviorLoaderImplement, found by the CRC32 of its name
// in the metas of the agent's type and its base types. instance: "Self" (default, the agent running
// the tree) or a name registered by Agent.RegisterInstanceName and bound by Agent.BindInstance.
// args: constant arguments separated by '|'. op: Equal, NotEqual, Greater, GreaterEqual, Less,
// LessEqual; value: a constant of the member's type (true/false, number, enum member name, x,y,z).
// action: the method's EBTStatus (BT_RUNNING keeps the node running and it is called again next
// tick); any other result counts as success. assign: sets the property from a method or a value.
// wait: seconds of game time, or a method's result in milliseconds.
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace behaviac
{
    internal sealed class BehaviorTree
    {
        private readonly BTNode m_Root;

        public BehaviorTree(string name, XElement root, Agent owner)
        {
            Name = name;
            List<XElement> children = new List<XElement>(root.Elements());
            if (children.Count != 1)
            {
                throw new FormatException("the root must hold exactly one node");
            }
            m_Root = BTNode.Build(children[0], owner);
        }

        public string Name { get; private set; }

        public EBTStatus Exec(Agent self)
        {
            return m_Root.Exec(self);
        }

        public void Reset()
        {
            m_Root.Reset();
        }
    }

    internal abstract class BTNode
    {
        private bool m_Running;

        public EBTStatus Exec(Agent self)
        {
            if (!m_Running)
            {
                OnEnter(self);
                m_Running = true;
            }
            EBTStatus status = Update(self);
            if (status != EBTStatus.BT_RUNNING)
            {
                m_Running = false;
            }
            return status;
        }

        public virtual void Reset()
        {
            m_Running = false;
        }

        protected virtual void OnEnter(Agent self)
        {
        }

        protected abstract EBTStatus Update(Agent self);

        public static BTNode Build(XElement e, Agent owner)
        {
            switch (e.Name.LocalName)
            {
                case "sequence": return new Composite(e, owner, EBTStatus.BT_SUCCESS);
                case "selector": return new Composite(e, owner, EBTStatus.BT_FAILURE);
                case "loop": return new Loop(e, owner);
                case "condition": return new Condition(e, owner);
                case "action": return new ActionNode(e, owner);
                case "assign": return new Assign(e, owner);
                case "wait": return new Wait(e, owner);
                default: throw new FormatException("unknown node <" + e.Name.LocalName + ">");
            }
        }

        protected static string Attr(XElement e, string name)
        {
            XAttribute a = e.Attribute(name);
            return a == null ? null : a.Value;
        }

        protected static string Required(XElement e, string name)
        {
            string value = Attr(e, name);
            if (value == null)
            {
                throw new FormatException("<" + e.Name.LocalName + "> needs " + name);
            }
            return value;
        }
    }

    // Sequence goes on while children return m_GoOn (success); selector while they fail.
    internal sealed class Composite : BTNode
    {
        private readonly List<BTNode> m_Children = new List<BTNode>();
        private readonly EBTStatus m_GoOn;
        private int m_Index;

        public Composite(XElement e, Agent owner, EBTStatus goOn)
        {
            foreach (XElement child in e.Elements())
            {
                m_Children.Add(Build(child, owner));
            }
            m_GoOn = goOn;
        }

        protected override void OnEnter(Agent self)
        {
            m_Index = 0;
        }

        protected override EBTStatus Update(Agent self)
        {
            while (m_Index < m_Children.Count)
            {
                EBTStatus status = m_Children[m_Index].Exec(self);
                if (status != m_GoOn)
                {
                    return status;
                }
                m_Index++;
            }
            return m_GoOn;
        }

        public override void Reset()
        {
            base.Reset();
            foreach (BTNode child in m_Children)
            {
                child.Reset();
            }
        }
    }

    internal sealed class Loop : BTNode
    {
        private readonly BTNode m_Child;
        private readonly int m_Count;
        private int m_Done;

        public Loop(XElement e, Agent owner)
        {
            List<XElement> children = new List<XElement>(e.Elements());
            if (children.Count != 1)
            {
                throw new FormatException("<loop> must hold exactly one node");
            }
            m_Child = Build(children[0], owner);
            string count = Attr(e, "count");
            m_Count = count == null ? -1 : int.Parse(count);
        }

        protected override void OnEnter(Agent self)
        {
            m_Done = 0;
        }

        protected override EBTStatus Update(Agent self)
        {
            if (m_Child.Exec(self) != EBTStatus.BT_RUNNING)
            {
                m_Done++;
                if (m_Count >= 0 && m_Done >= m_Count)
                {
                    return EBTStatus.BT_SUCCESS;
                }
            }
            return EBTStatus.BT_RUNNING;
        }

        public override void Reset()
        {
            base.Reset();
            m_Child.Reset();
        }
    }

    // A registered method or property of the agent itself or of a named instance.
    internal sealed class Operand
    {
        private readonly string m_Instance;
        private readonly IMethod m_Method;
        private readonly IProperty m_Property;

        public Operand(Agent owner, string instance, string method, string property, string args)
        {
            m_Instance = instance ?? "Self";
            Type type = Agent.GetInstanceType(owner, m_Instance);
            if (method != null)
            {
                IMethod proto = AgentMeta.FindMethod(type, method);
                if (proto == null)
                {
                    throw new ArgumentException("no registered method " + method + " on " + type.FullName);
                }
                m_Method = proto.Clone();
                m_Method.Load(m_Instance, args == null ? new string[0] : args.Split('|'));
                ValueType = m_Method.ReturnType;
            }
            else if (property != null)
            {
                m_Property = AgentMeta.FindProperty(type, property);
                if (m_Property == null)
                {
                    throw new ArgumentException("no registered property " + property + " on " + type.FullName);
                }
                ValueType = m_Property.ValueType;
            }
            else
            {
                throw new FormatException("a method or a property is needed");
            }
        }

        public Type ValueType { get; private set; }

        public object Get(Agent self)
        {
            Agent target = Target(self);
            return m_Method != null ? m_Method.GetValueObject(target) : m_Property.GetValueObject(target);
        }

        public void Set(Agent self, object value)
        {
            m_Property.SetValueObject(Target(self), value);
        }

        private Agent Target(Agent self)
        {
            Agent target = Agent.GetInstance(self, m_Instance);
            if (target == null)
            {
                throw new InvalidOperationException("no agent bound to instance " + m_Instance);
            }
            return target;
        }
    }

    internal sealed class Condition : BTNode
    {
        private readonly Operand m_Left;
        private readonly ECompareOp m_Op;
        private readonly object m_Right;

        public Condition(XElement e, Agent owner)
        {
            m_Left = new Operand(owner, Attr(e, "instance"), Attr(e, "method"), Attr(e, "property"), Attr(e, "args"));
            m_Op = (ECompareOp)Enum.Parse(typeof(ECompareOp), Required(e, "op"));
            m_Right = StringUtils.ParseValue(m_Left.ValueType, Required(e, "value"));
        }

        protected override EBTStatus Update(Agent self)
        {
            bool ok = ComparerRegister.Compare(m_Left.ValueType, m_Left.Get(self), m_Right, m_Op);
            return ok ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
        }
    }

    internal sealed class ActionNode : BTNode
    {
        private readonly Operand m_Method;

        public ActionNode(XElement e, Agent owner)
        {
            m_Method = new Operand(owner, Attr(e, "instance"), Required(e, "method"), null, Attr(e, "args"));
        }

        protected override EBTStatus Update(Agent self)
        {
            object result = m_Method.Get(self);
            return result is EBTStatus ? (EBTStatus)result : EBTStatus.BT_SUCCESS;
        }
    }

    internal sealed class Assign : BTNode
    {
        private readonly Operand m_Target;
        private readonly Operand m_Source;
        private readonly object m_Value;

        public Assign(XElement e, Agent owner)
        {
            string instance = Attr(e, "instance");
            m_Target = new Operand(owner, instance, null, Required(e, "property"), null);
            string method = Attr(e, "method");
            if (method != null)
            {
                m_Source = new Operand(owner, instance, method, null, Attr(e, "args"));
            }
            else
            {
                m_Value = StringUtils.ParseValue(m_Target.ValueType, Required(e, "value"));
            }
        }

        protected override EBTStatus Update(Agent self)
        {
            m_Target.Set(self, m_Source != null ? m_Source.Get(self) : m_Value);
            return EBTStatus.BT_SUCCESS;
        }
    }

    internal sealed class Wait : BTNode
    {
        private readonly float m_Seconds;
        private readonly Operand m_Millis;
        private float m_End;

        public Wait(XElement e, Agent owner)
        {
            string method = Attr(e, "method");
            if (method != null)
            {
                m_Millis = new Operand(owner, Attr(e, "instance"), method, null, Attr(e, "args"));
            }
            else
            {
                m_Seconds = (float)StringUtils.ParseValue(typeof(float), Required(e, "seconds"));
            }
        }

        protected override void OnEnter(Agent self)
        {
            float seconds = m_Millis != null ? Convert.ToSingle(m_Millis.Get(self)) / 1000f : m_Seconds;
            m_End = UnityEngine.Time.time + seconds;
        }

        protected override EBTStatus Update(Agent self)
        {
            return UnityEngine.Time.time >= m_End ? EBTStatus.BT_SUCCESS : EBTStatus.BT_RUNNING;
        }
    }
}
