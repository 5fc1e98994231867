// Stand-in for UnityEngine.Resources: assets under <dataPath>/Resources, addressed by path without the
// last extension ("main.lua" is the file main.lua.txt, a TextAsset named "main.lua"), in the asset file
// formats of AssetFile. A path that names a folder gives, for LoadAll, every asset below it.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object[]> s_Cache = new Dictionary<string, Object[]>();

        static string Root { get { return Path.Combine(Application.dataPath, "Resources"); } }

        static string FindFile(string path)
        {
            string full = Path.Combine(Root, path);
            string dir = Path.GetDirectoryName(full);
            string wanted = Path.GetFileName(full);
            if (!Directory.Exists(dir)) return null;
            string[] files = Directory.GetFiles(dir);
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
            {
                if (Path.GetFileNameWithoutExtension(file) == wanted) return file;
            }
            return null;
        }

        static Object[] AssetsOf(string file, bool asSprite)
        {
            string key = (asSprite ? "S:" : "A:") + file;
            lock (s_Cache)
            {
                Object[] assets;
                if (!s_Cache.TryGetValue(key, out assets))
                {
                    assets = AssetFile.Load(file, asSprite, (reference, type) => ResolveNear(file, reference, type));
                    s_Cache[key] = assets;
                }
                return assets;
            }
        }

        static Object ResolveNear(string file, string reference, Type type)
        {
            string sibling = Path.Combine(Path.GetDirectoryName(file), reference);
            if (!File.Exists(sibling)) return null;
            foreach (Object o in AssetsOf(sibling, type == typeof(Sprite)))
            {
                if (type.IsInstanceOfType(o)) return o;
            }
            return null;
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = FindFile(path);
            if (file == null) return null;
            foreach (Object o in AssetsOf(file, systemTypeInstance == typeof(Sprite)))
            {
                if (systemTypeInstance.IsInstanceOfType(o)) return o;
            }
            return null;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            Object[] all = LoadAll(path, typeof(T));
            T[] result = new T[all.Length];
            Array.Copy(all, result, all.Length);
            return result;
        }

        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            List<string> files = new List<string>();
            string dir = Path.Combine(Root, path);
            if (Directory.Exists(dir))
            {
                files.AddRange(Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
                files.Sort(StringComparer.Ordinal);
            }
            else
            {
                string file = FindFile(path);
                if (file != null) files.Add(file);
            }
            List<Object> result = new List<Object>();
            foreach (string f in files)
            {
                foreach (Object o in AssetsOf(f, systemTypeInstance == typeof(Sprite)))
                {
                    if (systemTypeInstance.IsInstanceOfType(o)) result.Add(o);
                }
            }
            return result.ToArray();
        }

        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }

        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest request = new ResourceRequest(Load(path, type));
            // Finished before it is returned, so the asset is ready at once; a Unity request can
            // still be loading and completes on a later frame.
            request.Complete();
            return request;
        }

        // Loaded assets are kept by the cache above as long as the run lasts; nothing is freed.
        public static AsyncOperation UnloadUnusedAssets()
        {
            AsyncOperation op = new AsyncOperation();
            op.Complete();
            return op;
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        readonly Object m_Asset;

        internal ResourceRequest(Object asset) { m_Asset = asset; }

        public Object asset { get { return m_Asset; } }
    }
}
