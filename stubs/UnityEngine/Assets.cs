// Stand-in for UnityEngine's asset classes as plain data holders: TextAsset, Texture, Texture2D, Sprite,
// Shader, AudioClip, AnimationClip, RuntimeAnimatorController, AssetBundleManifest. AssetFile creates
// them from files; art is a blank placeholder.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;

        internal TextAsset(byte[] bytes) { m_Bytes = bytes; }

        public byte[] bytes { get { return (byte[])m_Bytes.Clone(); } }

        public string text { get { return AssetFile.DecodeText(m_Bytes); } }

        public override string ToString() { return text; }
    }

    public class Texture : Object
    {
        internal int m_Width = 2;
        internal int m_Height = 2;

        public int width { get { return m_Width; } }
        public int height { get { return m_Height; } }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            m_Width = width;
            m_Height = height;
        }
    }

    public sealed class Sprite : Object
    {
        Texture2D m_Texture;
        Rect m_Rect;

        public Texture2D texture { get { return m_Texture; } }
        public Rect rect { get { return m_Rect; } }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            Sprite s = new Sprite();
            s.m_Texture = texture;
            s.m_Rect = rect;
            s.name = texture != null ? texture.name : "";
            return s;
        }
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

        // A shader loaded from a bundle is registered under its name; Find answers any name.
        internal static Shader Register(string shaderName)
        {
            lock (s_Shaders)
            {
                Shader s;
                if (!s_Shaders.TryGetValue(shaderName, out s) || s.m_Destroyed)
                {
                    s = new Shader { name = shaderName };
                    s_Shaders[shaderName] = s;
                }
                return s;
            }
        }

        public static Shader Find(string name)
        {
            return string.IsNullOrEmpty(name) ? null : Register(name);
        }

        // Shaders are compiled on first use by a real GPU; there is nothing to warm up here.
        public static void WarmupAllShaders() { }
    }

    public sealed class AudioClip : Object
    {
        float m_Length;

        internal AudioClip(string name, float length)
        {
            this.name = name;
            m_Length = length;
        }

        public float length { get { return m_Length; } }
    }

    public sealed class AnimationClip : Object
    {
        float m_Length;

        internal AnimationClip(string name, float length)
        {
            this.name = name;
            m_Length = length;
        }

        public float length { get { return m_Length; } }
    }

    // States of the base layer, each playing one clip. AnimatorOverrideController derives from this.
    public class RuntimeAnimatorController : Object
    {
        internal readonly List<string> m_StateNames = new List<string>();
        internal readonly List<AnimationClip> m_StateClips = new List<AnimationClip>();

        public virtual AnimationClip[] animationClips
        {
            get
            {
                List<AnimationClip> clips = new List<AnimationClip>();
                foreach (AnimationClip c in m_StateClips)
                {
                    if (!clips.Contains(c)) clips.Add(c);
                }
                return clips.ToArray();
            }
        }

        // State names of the base layer, in file order.
        internal virtual IList<string> StateNames { get { return m_StateNames; } }

        // The clip a state plays (after overrides, in the derived override controller).
        internal virtual AnimationClip GetStateClip(string stateName)
        {
            int i = m_StateNames.IndexOf(stateName);
            return i >= 0 ? m_StateClips[i] : null;
        }
    }

    public sealed class AssetBundleManifest : Object
    {
        internal readonly Dictionary<string, string[]> m_Deps = new Dictionary<string, string[]>();
        internal readonly List<string> m_Bundles = new List<string>();

        public string[] GetAllAssetBundles() { return m_Bundles.ToArray(); }

        public string[] GetAllDependencies(string assetBundleName)
        {
            List<string> all = new List<string>();
            Collect(assetBundleName, all);
            return all.ToArray();
        }

        void Collect(string bundle, List<string> all)
        {
            string[] deps;
            if (!m_Deps.TryGetValue(bundle, out deps)) return;
            foreach (string d in deps)
            {
                if (all.Contains(d) || d == bundle) continue;
                all.Add(d);
                Collect(d, all);
            }
        }
    }
}
