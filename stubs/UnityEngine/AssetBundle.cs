// Stand-in for UnityEngine.AssetBundle: a folder whose files are its assets, or a single file holding one
// asset (formats in AssetFile). Assets are read on first request and kept, so a name gives the same object.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public sealed class AssetBundle : Object
    {
        readonly string m_Path;
        readonly List<string> m_Files = new List<string>();
        readonly Dictionary<string, Object[]> m_Loaded = new Dictionary<string, Object[]>();

        AssetBundle(string path)
        {
            m_Path = path;
            name = Path.GetFileName(path);
            if (Directory.Exists(path))
            {
                List<string> files = new List<string>(Directory.GetFiles(path, "*", SearchOption.AllDirectories));
                files.Sort(StringComparer.Ordinal);
                m_Files.AddRange(files);
            }
            else
            {
                m_Files.Add(path);
            }
        }

        internal static AssetBundle Open(string path)
        {
            if (!Directory.Exists(path) && !File.Exists(path)) return null;
            return new AssetBundle(path);
        }

        Object[] AssetsOf(string file, bool asSprite)
        {
            string key = (asSprite && AssetFile.IsTexture(file) ? "S:" : "A:") + file;
            Object[] assets;
            if (!m_Loaded.TryGetValue(key, out assets))
            {
                assets = AssetFile.Load(file, asSprite, Resolve);
                m_Loaded[key] = assets;
            }
            return assets;
        }

        // A reference from a prefab: a file of this bundle (or, for a single-file bundle, of its folder)
        // by file name, else an asset of this bundle by name.
        internal Object Resolve(string reference, Type type)
        {
            bool asSprite = type == typeof(Sprite);
            foreach (string file in m_Files)
            {
                if (string.Equals(Path.GetFileName(file), reference, StringComparison.OrdinalIgnoreCase))
                {
                    return First(AssetsOf(file, asSprite), type);
                }
            }
            if (m_Files.Count == 1 && m_Files[0] == m_Path)
            {
                string sibling = Path.Combine(Path.GetDirectoryName(m_Path), reference);
                if (File.Exists(sibling)) return First(Open(sibling).AssetsOf(sibling, asSprite), type);
            }
            return LoadAsset(reference, type);
        }

        static Object First(Object[] assets, Type type)
        {
            foreach (Object o in assets)
            {
                if (type.IsInstanceOfType(o)) return o;
            }
            return null;
        }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }

        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }

        /// <summary>
        /// This stub still loads after Unload, reading the files again into new objects. In Unity,
        /// an unloaded bundle can no longer load assets.
        /// </summary>
        public Object LoadAsset(string name, Type type)
        {
            bool asSprite = type == typeof(Sprite);
            string wanted = Path.GetFileName(name);
            foreach (string file in m_Files)
            {
                bool fileMatch = string.Equals(AssetFile.AssetName(file), wanted, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(Path.GetFileName(file), wanted, StringComparison.OrdinalIgnoreCase);
                foreach (Object o in AssetsOf(file, asSprite))
                {
                    if ((fileMatch || string.Equals(o.name, wanted, StringComparison.OrdinalIgnoreCase)) && type.IsInstanceOfType(o)) return o;
                }
            }
            return null;
        }

        public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }

        public T[] LoadAllAssets<T>() where T : Object
        {
            Object[] all = LoadAllAssets(typeof(T));
            T[] result = new T[all.Length];
            Array.Copy(all, result, all.Length);
            return result;
        }

        public Object[] LoadAllAssets(Type type)
        {
            bool asSprite = type == typeof(Sprite);
            List<Object> result = new List<Object>();
            foreach (string file in m_Files)
            {
                foreach (Object o in AssetsOf(file, asSprite))
                {
                    if (type.IsInstanceOfType(o)) result.Add(o);
                }
            }
            return result.ToArray();
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object[] assets in m_Loaded.Values)
                {
                    foreach (Object o in assets) o.m_Destroyed = true;
                }
            }
            m_Loaded.Clear();
            m_Destroyed = true;
        }
    }
}
