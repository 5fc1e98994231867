// Stand-in for the behaviac runtime's workspace, config, status enum, loader base and log helper:
// TryInit registers the metadata through the project's BehaviorLoaderImplement (found by reflection),
// and the workspace reads XML behaviour trees from Resources/behaviac/<name>.xml.
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace behaviac
{
    public enum EBTStatus
    {
        BT_INVALID,
        BT_SUCCESS,
        BT_FAILURE,
        BT_RUNNING
    }

    public static class Config
    {
        // When set, every finished tree run is traced to the log by Workspace.DebugUpdate.
        public static bool IsLogging;
        // Link to the behaviour designer; there is none here, the flag is only kept.
        public static bool IsSocketing;
    }

    public static class Debug
    {
        public static void LogError(string msg)
        {
            UnityEngine.Debug.LogError(msg);
        }
    }

    public abstract class BehaviorLoader
    {
        public abstract bool Load();
        public abstract bool UnLoad();
    }

    public class Workspace
    {
        public enum EFileFormat
        {
            EFF_xml
        }

        private static Workspace ms_Instance;
        private bool m_Inited;
        private readonly Dictionary<string, XElement> m_Trees = new Dictionary<string, XElement>();
        private readonly List<string> m_Trace = new List<string>();

        public static Workspace Instance
        {
            get
            {
                if (ms_Instance == null)
                {
                    ms_Instance = new Workspace();
                }
                return ms_Instance;
            }
        }

        public EFileFormat FileFormat { get; set; }

        public bool TryInit()
        {
            if (!m_Inited)
            {
                m_Inited = AgentMeta.Register();
            }
            return m_Inited;
        }

        public void DebugUpdate()
        {
            if (m_Trace.Count == 0)
            {
                return;
            }
            for (int i = 0; i < m_Trace.Count; i++)
            {
                UnityEngine.Debug.Log(m_Trace[i]);
            }
            m_Trace.Clear();
        }

        internal void Trace(string line)
        {
            if (Config.IsLogging)
            {
                m_Trace.Add(line);
            }
        }

        // Root element of the tree file, parsed once and kept; force parses the Resources asset again.
        internal XElement LoadTree(string name, bool force)
        {
            XElement root;
            if (!force && m_Trees.TryGetValue(name, out root))
            {
                return root;
            }
            UnityEngine.TextAsset asset = UnityEngine.Resources.Load<UnityEngine.TextAsset>("behaviac/" + name);
            if (asset == null)
            {
                throw new System.IO.FileNotFoundException("behaviour tree not found in Resources/behaviac: " + name);
            }
            root = XElement.Parse(asset.text);
            m_Trees[name] = root;
            return root;
        }
    }
}
