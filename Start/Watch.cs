using System.Collections.Generic;
using Assets.Plugins.Scripts;
using Assets.Scripts.Core.Config;
using UnityEngine;

namespace Start
{
    /// <summary>
    /// Keeps the log for waitfor and prints what the player would notice between frames.
    /// </summary>
    public static class Watch
    {
        private static readonly List<string> s_Log = new List<string>();
        private static int s_Cursor;
        private static bool s_ConfigShown;
        private static bool s_TablesShown;

        static Watch()
        {
            // The handler is added once, the first time Watch is touched. Messages logged before
            // that are never recorded.
            Application.logMessageReceived += (msg, stack, type) =>
            {
                lock (s_Log)
                    s_Log.Add(msg);
            };
        }

        /// <summary>True once a log line after the last match contains text; the search goes on from there.</summary>
        public static bool LoggedNext(string text)
        {
            lock (s_Log)
            {
                for (int i = s_Cursor; i < s_Log.Count; i++)
                {
                    if (s_Log[i].Contains(text))
                    {
                        // The cursor moves past the match, so one log line cannot satisfy two
                        // waits. Lines passed over on the way are never searched again.
                        s_Cursor = i + 1;
                        return true;
                    }
                }
            }
            return false;
        }

        public static void AfterFrame()
        {
            // The game_first data is printed only once, on the first frame it exists.
            if (!s_ConfigShown && DriverGlobal.gameFirstData != null)
            {
                s_ConfigShown = true;
                System.Console.WriteLine("[Start] game_first: " + DriverGlobal.gameFirstData.ToJson());
            }
            Dictionary<string, Dictionary<int, object>> tables = Singleton<ConfigManager>.Instance.confDict;
            // Tables are printed once, on the first frame any table exists. Tables loaded later
            // are not printed.
            if (!s_TablesShown && tables.Count > 0)
            {
                s_TablesShown = true;
                foreach (KeyValuePair<string, Dictionary<int, object>> table in tables)
                    System.Console.WriteLine("[Start] conf table " + table.Key + ": " + string.Join(",", table.Value.Keys));
            }
        }
    }
}
