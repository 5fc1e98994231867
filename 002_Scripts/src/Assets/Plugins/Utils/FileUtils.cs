/*
 * Supplies the download root under persistentDataPath and deletes a directory only if it exists,
 * so a missing path is a silent no-op.
 */
using System.IO;
using UnityEngine;

namespace Plugins.Utils
{
    public static class FileUtils
    {
        /// <summary>
        /// Root of the downloaded (hot-update) files.
        /// </summary>
        public static string root
        {
            get { return Application.persistentDataPath + "/XG"; }
        }

        public static void DeleteDir(string path, bool recursive)
        {
            if (Directory.Exists(path))
            {
                Directory.Delete(path, recursive);
            }
        }
    }
}
