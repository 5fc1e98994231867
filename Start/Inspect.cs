using System;
using System.Reflection;

namespace Start
{
    /// <summary>
    /// Reads a static value by its path, e.g. "Assets.Plugins.Scripts.DriverGlobal.gameFirstData".
    /// </summary>
    public static class Inspect
    {
        public static string Get(string path)
        {
            string[] parts = path.Split('.');
            for (int n = parts.Length - 1; n > 0; n--)
            {
                string typeName = string.Join(".", parts, 0, n);
                foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type type = asm.GetType(typeName);
                    if (type == null)
                        continue;
                    object value = null;
                    for (int i = n; i < parts.Length; i++)
                    {
                        Type t = value == null ? type : value.GetType();
                        BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | (value == null ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance);
                        FieldInfo f = t.GetField(parts[i], flags);
                        PropertyInfo p = f == null ? t.GetProperty(parts[i], flags) : null;
                        if (f == null && p == null)
                            return "no member " + parts[i];
                        value = f != null ? f.GetValue(value) : p.GetValue(value);
                        if (value == null)
                            return "null";
                    }
                    MethodInfo toJson = value.GetType().GetMethod("ToJson", Type.EmptyTypes);
                    return toJson != null ? (string)toJson.Invoke(value, null) : value.ToString();
                }
            }
            return "no type in " + path;
        }
    }
}
