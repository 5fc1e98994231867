// Stand-in for UnityEngine's Animator and AnimatorOverrideController. One layer; the states and their
// clips come from the controller (an override controller keeps its base controller's states and swaps
// their clips). The current state's normalizedTime grows by
// deltaTime * speed / clip.length and keeps growing past 1. Every active, enabled Animator advances once a
// frame, after Update; Play takes effect at the animator's next update, as in the engine.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public enum AnimatorCullingMode { AlwaysAnimate = 0, CullUpdateTransforms = 1, CullCompletely = 2 }

    public struct AnimatorStateInfo
    {
        internal string m_Name;
        internal float m_NormalizedTime;
        internal float m_Length;

        public float normalizedTime { get { return m_NormalizedTime; } }
        public int shortNameHash { get { return Animator.StringToHash(m_Name ?? ""); } }
        public float length { get { return m_Length; } }

        public bool IsName(string name)
        {
            return m_Name != null && (name == m_Name || name == Animator.LayerName + "." + m_Name);
        }
    }

    public struct AnimatorClipInfo
    {
        internal AnimationClip m_Clip;

        public AnimationClip clip { get { return m_Clip; } }
    }

    public class Animator : Behaviour
    {
        internal const string LayerName = "Base Layer";

        static readonly List<Animator> s_All = new List<Animator>();
        static uint[] s_CrcTable;

        RuntimeAnimatorController m_Controller;
        string m_State;
        float m_Time;
        string m_PendingState;
        float m_PendingTime;

        static Animator()
        {
            EngineLoop.Updated += AdvanceAll;
        }

        public Animator()
        {
            s_All.Add(this);
        }

        public float speed { get; set; } = 1f;
        /// <summary>
        /// cullingMode is only stored, and AdvanceAll updates every active, enabled animator; in
        /// Unity, CullCompletely stops an animator whose renderers are not visible.
        /// </summary>
        public AnimatorCullingMode cullingMode { get; set; }

        // Assigning a controller starts its default (first) state at time 0.
        public RuntimeAnimatorController runtimeAnimatorController
        {
            get { return m_Controller; }
            set
            {
                m_Controller = value;
                IList<string> states = StateNames(value);
                m_State = states.Count > 0 ? states[0] : null;
                m_Time = 0f;
                m_PendingState = null;
            }
        }

        /// <summary>
        /// The layer argument is ignored here because this stub has one layer, while in Unity it
        /// picks the layer to play on.
        /// </summary>
        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            if (!StateNames(m_Controller).Contains(stateName))
            {
                Debug.LogWarning("Animator.GotoState: State could not be found: " + stateName);
                return;
            }
            string current = m_PendingState ?? m_State;
            if (float.IsNegativeInfinity(normalizedTime))
            {
                // Without a time, a state that is already playing goes on; another one starts at 0.
                if (current == stateName)
                {
                    return;
                }
                normalizedTime = 0f;
            }
            m_PendingState = stateName;
            m_PendingTime = normalizedTime;
        }

        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            foreach (string state in StateNames(m_Controller))
            {
                if (StringToHash(state) == stateNameHash || StringToHash(LayerName + "." + state) == stateNameHash)
                {
                    Play(state, layer, normalizedTime);
                    return;
                }
            }
            Debug.LogWarning("Animator.GotoState: State could not be found: " + stateNameHash);
        }

        public void Update(float deltaTime)
        {
            if (m_PendingState != null)
            {
                m_State = m_PendingState;
                m_Time = m_PendingTime;
                m_PendingState = null;
            }
            AnimationClip clip = CurrentClip();
            if (clip != null)
            {
                m_Time += deltaTime * speed / ClipLength(clip);
            }
        }

        /// <summary>
        /// layerIndex is ignored and the one layer is always described, whereas Unity reports the
        /// state of the layer asked for.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            AnimationClip clip = CurrentClip();
            AnimatorStateInfo info = new AnimatorStateInfo();
            info.m_Name = m_State;
            info.m_NormalizedTime = m_Time;
            info.m_Length = clip != null ? clip.length : 0f;
            return info;
        }

        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            AnimationClip clip = CurrentClip();
            if (clip == null)
            {
                return new AnimatorClipInfo[0];
            }
            AnimatorClipInfo info = new AnimatorClipInfo();
            info.m_Clip = clip;
            return new AnimatorClipInfo[] { info };
        }

        // A stable hash of a state or parameter name (CRC-32 of its UTF-8 bytes).
        public static int StringToHash(string name)
        {
            if (s_CrcTable == null)
            {
                uint[] table = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int k = 0; k < 8; k++)
                    {
                        c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                    }
                    table[n] = c;
                }
                s_CrcTable = table;
            }
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in Encoding.UTF8.GetBytes(name))
            {
                crc = s_CrcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
            return (int)(crc ^ 0xFFFFFFFFu);
        }

        AnimationClip CurrentClip()
        {
            return m_State == null ? null : ClipOfState(m_Controller, m_State);
        }

        // A clip of zero length is taken as one second long.
        static float ClipLength(AnimationClip clip)
        {
            return clip.length > 0f ? clip.length : 1f;
        }

        static IList<string> StateNames(RuntimeAnimatorController controller)
        {
            return controller != null ? controller.StateNames : new string[0];
        }

        static AnimationClip ClipOfState(RuntimeAnimatorController controller, string state)
        {
            return controller != null ? controller.GetStateClip(state) : null;
        }

        static void AdvanceAll()
        {
            s_All.RemoveAll(a => a.m_Destroyed);
            float dt = Time.deltaTime;
            foreach (Animator a in s_All.ToArray())
            {
                if (a.isActiveAndEnabled)
                {
                    a.Update(dt);
                }
            }
        }
    }

    // Overrides are kept by the name of the base controller's clip they replace; the states are the base
    // controller's.
    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        readonly Dictionary<string, AnimationClip> m_Overrides = new Dictionary<string, AnimationClip>();

        public AnimatorOverrideController()
        {
        }

        public AnimatorOverrideController(RuntimeAnimatorController controller)
        {
            runtimeAnimatorController = controller;
        }

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        // Get: the clip that plays in place of the base clip of that name (the base clip if not overridden).
        public AnimationClip this[string name]
        {
            get
            {
                AnimationClip original = BaseClip(name);
                return original != null ? Resolve(original) : null;
            }
            set
            {
                if (BaseClip(name) == null)
                {
                    Debug.LogWarning("Could not find a clip named " + name + " in the controller to override");
                    return;
                }
                m_Overrides[name] = value;
            }
        }

        public override AnimationClip[] animationClips
        {
            get
            {
                if (runtimeAnimatorController == null)
                {
                    return new AnimationClip[0];
                }
                AnimationClip[] clips = runtimeAnimatorController.animationClips;
                for (int i = 0; i < clips.Length; i++)
                {
                    clips[i] = Resolve(clips[i]);
                }
                return clips;
            }
        }

        internal override IList<string> StateNames
        {
            get { return runtimeAnimatorController != null ? runtimeAnimatorController.StateNames : new string[0]; }
        }

        internal override AnimationClip GetStateClip(string stateName)
        {
            AnimationClip original = runtimeAnimatorController != null ? runtimeAnimatorController.GetStateClip(stateName) : null;
            return original != null ? Resolve(original) : null;
        }

        AnimationClip BaseClip(string name)
        {
            if (runtimeAnimatorController != null)
            {
                foreach (AnimationClip clip in runtimeAnimatorController.animationClips)
                {
                    if (clip != null && clip.name == name)
                    {
                        return clip;
                    }
                }
            }
            return null;
        }

        AnimationClip Resolve(AnimationClip original)
        {
            AnimationClip clip;
            return original != null && m_Overrides.TryGetValue(original.name, out clip) && clip != null ? clip : original;
        }
    }
}
