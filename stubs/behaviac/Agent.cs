// Stand-in for the behaviac runtime's Agent: a MonoBehaviour that loads behaviour trees
// (btload with a completion callback, as the project's runtime has), picks one (btsetcurrent) and
// ticks it (btexec); named instances for trees to call into; the list helpers trees may call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace behaviac
{
    public class Agent : UnityEngine.MonoBehaviour
    {
        private static readonly Dictionary<string, Type> ms_InstanceTypes = new Dictionary<string, Type>();
        private static readonly Dictionary<string, Agent> ms_Instances = new Dictionary<string, Agent>();

        private readonly Dictionary<string, BehaviorTree> m_Trees = new Dictionary<string, BehaviorTree>();
        private BehaviorTree m_CurrentTree;

        protected void Init()
        {
            Workspace.Instance.TryInit();
        }

        public static void RegisterInstanceName<T>(string name) where T : Agent
        {
            ms_InstanceTypes[name] = typeof(T);
        }

        public static void UnRegisterInstanceName<T>(string name) where T : Agent
        {
            ms_InstanceTypes.Remove(name);
            ms_Instances.Remove(name);
        }

        public static bool BindInstance(Agent agent, string name)
        {
            if (!ms_InstanceTypes.ContainsKey(name))
            {
                Debug.LogError("instance name not registered: " + name);
                return false;
            }
            ms_Instances[name] = agent;
            return true;
        }

        // "Self" is the agent running the tree; any other name is a bound instance.
        internal static Type GetInstanceType(Agent self, string name)
        {
            if (name == "Self")
            {
                return self.GetType();
            }
            Type type;
            if (!ms_InstanceTypes.TryGetValue(name, out type))
            {
                throw new ArgumentException("instance name not registered: " + name);
            }
            return type;
        }

        internal static Agent GetInstance(Agent self, string name)
        {
            if (name == "Self")
            {
                return self;
            }
            Agent agent;
            ms_Instances.TryGetValue(name, out agent);
            return agent;
        }

        // Reads Resources/behaviac/<name>.xml (kept after the first read unless force) and builds
        // this agent's copy of the tree; the callback gets the result before btload returns.
        public bool btload(string name, bool force, Action<bool> callback)
        {
            bool ok = false;
            try
            {
                m_Trees[name] = new BehaviorTree(name, Workspace.Instance.LoadTree(name, force), this);
                ok = true;
            }
            catch (Exception e)
            {
                Debug.LogError("behaviour tree " + name + " failed to load: " + e.Message);
            }
            if (callback != null)
            {
                callback(ok);
            }
            return ok;
        }

        public void btsetcurrent(string name)
        {
            BehaviorTree tree;
            if (!m_Trees.TryGetValue(name, out tree))
            {
                if (!btload(name, false, null))
                {
                    return;
                }
                tree = m_Trees[name];
            }
            if (m_CurrentTree != null)
            {
                m_CurrentTree.Reset();
            }
            m_CurrentTree = tree;
        }

        // One tick of the current tree; a tree that ends starts over on the next tick.
        public EBTStatus btexec()
        {
            if (m_CurrentTree == null)
            {
                return EBTStatus.BT_INVALID;
            }
            EBTStatus status = m_CurrentTree.Exec(this);
            if (status != EBTStatus.BT_RUNNING)
            {
                Workspace.Instance.Trace(name + " " + m_CurrentTree.Name + " " + status);
            }
            return status;
        }

        public static void LogMessage(string message)
        {
            UnityEngine.Debug.Log(message);
        }

        public static void VectorAdd(IList list, object element)
        {
            list.Add(element);
        }

        public static void VectorClear(IList list)
        {
            list.Clear();
        }

        public static bool VectorContains(IList list, object element)
        {
            return list.Contains(element);
        }

        public static int VectorLength(IList list)
        {
            return list.Count;
        }

        public static void VectorRemove(IList list, object element)
        {
            list.Remove(element);
        }
    }
}
