/*
 * Init keeps only the game_first_url value, which stays null until Init runs or when no line has
 * that key; the last matching line wins.
 */
using System.IO;
using UnityEngine;

namespace Assets.Plugins.Scripts
{
    /// <summary>
    /// The CDN addresses, read from StreamingAssets/<DriverCommPaths.UrlListFilePath>: one
    /// "key=value" line each.
    /// </summary>
    public class UrlList
    {
        public string game_first_url;

        public void Init()
        {
            string path = Application.streamingAssetsPath + "/" + DriverCommPaths.UrlListFilePath;
            foreach (string line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                // Skips lines with no '=' and lines with an empty key such as "=x"; the split is
                // at the first '=', so "a=b=c" gives "b=c".
                if (eq <= 0)
                    continue;
                string key = line.Substring(0, eq).Trim();
                string val = line.Substring(eq + 1).Trim();
                if (key == "game_first_url")
                    game_first_url = val;
            }
        }
    }
}
