/*
 * Splits slash-separated paths into the file name, the extension and the file name without
 * extension. It relies on the last '/' and the last '.'.
 */
using UnityEngine;

namespace Assets.Scripts.Utils
{
    public static class FileHelper
    {
        /// <summary>
        /// 取得文件名
        /// </summary>
        public static string GetBaseName(string file)
        {
            // With no '/' LastIndexOf returns -1, so the whole string is returned; e.g. a/b/c.txt
            // gives c.txt, and only '/' counts as a separator.
            return file.Substring(file.LastIndexOf("/", System.StringComparison.OrdinalIgnoreCase) + 1);
        }

        /// <summary>
        /// 取出文件扩展名
        /// </summary>
        public static string GetFileExt(string filePath)
        {
            string res = string.Empty;
            int pos = filePath.LastIndexOf(".", System.StringComparison.OrdinalIgnoreCase);
            if (pos >= 0)
            {
                // The extension keeps its dot and starts at the last dot; e.g. a/b.tar.gz gives
                // .gz, and a path with no dot gives an empty string.
                res = filePath.Substring(pos, filePath.Length - pos);
            }
            return res;
        }

        /// <summary>
        /// 取得文件名
        /// </summary>
        public static string GetBaseNameWithoutExt(string file)
        {
            var lile = GetBaseName(file);
            // Searches only the base name, so dots in folder names are ignored; e.g. a.b/c gives
            // c.
            int pos = lile.LastIndexOf(".", System.StringComparison.OrdinalIgnoreCase);
            if (pos < 0)
            {
                return lile;
            }
            return lile.Substring(0, pos);
        }        
    }
}
