using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Start
{
    /// <summary>
    /// Reads a static value by its path, e.g. "Assets.Plugins.Scripts.DriverGlobal.gameFirstData"
    /// or "Assets.Scripts.Core.Config.ConfigManager.Instance.confDict[Conf.PlayerConfList][101].career":
    /// members separated by dots, dictionary and list keys in brackets.
    /// </summary>
    public static class Inspect
    {
        public static string Get(string path)
        {
            // Splits on dots outside brackets. "A.B.confDict[Conf.X][101].career" gives "A", "B",
            // "confDict[Conf.X][101]" and "career".
            string[] parts = Regex.Split(path, @"\.(?![^\[]*\])");
            // The longest prefix that names a type wins, and at least one part is always left as a
            // member. A nested type needs '+' for GetType to find it, so a dotted path cannot
            // reach it.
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
                        string[] keys = parts[i].Split('[');
                        Type t = value == null ? type : value.GetType();
                        // The first member is read as static, inherited ones included. Every later
                        // member is read as an instance member of the previous value.
                        BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | (value == null ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance);
                        FieldInfo f = t.GetField(keys[0], flags);
                        // A field hides a property of the same name.
                        PropertyInfo p = f == null ? t.GetProperty(keys[0], flags) : null;
                        if (f == null && p == null)
                            return "no member " + keys[0];
                        value = f != null ? f.GetValue(value) : p.GetValue(value);
                        for (int k = 1; k < keys.Length && value != null; k++)
                            value = Index(value, keys[k].TrimEnd(']'));
                        if (value == null)
                            return "null";
                    }
                    // A parameterless ToJson is preferred, then lists, then ToString.
                    MethodInfo toJson = value.GetType().GetMethod("ToJson", Type.EmptyTypes);
                    if (toJson != null)
                        return (string)toJson.Invoke(value, null);
                    IList list = value as IList;
                    if (list != null)
                        return "[" + string.Join(",", (IEnumerable<object>)System.Linq.Enumerable.Cast<object>(list)) + "]";
                    return value.ToString();
                }
            }
            return "no type in " + path;
        }

        private static object Index(object value, string key)
        {
            IDictionary dict = value as IDictionary;
            if (dict != null)
            {
                foreach (DictionaryEntry e in dict)
                {
                    // Keys match by ToString, so an enum key is written by its name and an int key
                    // as digits.
                    if (e.Key.ToString() == key)
                        return e.Value;
                }
                return null;
            }
            IList list = value as IList;
            if (list != null)
                return list[int.Parse(key)];
            PropertyInfo indexer = value.GetType().GetProperty("Item", new[] { typeof(string) });
            return indexer != null ? indexer.GetValue(value, new object[] { key }) : null;
        }
    }
}
