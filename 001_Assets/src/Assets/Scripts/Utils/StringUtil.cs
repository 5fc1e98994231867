/*
 * Parses config-style strings into arrays: brace-delimited groups, bracketed lists split on a
 * delimiter, and bracketed integer lists. It also has a linear search over a string array.
 */
using System;
using System.Collections.Generic;

namespace Assets.Scripts.Utils
{
    public class StringUtil
    {
        public readonly static char[] SplitFixDaKuoHao = new[] { '{', '}' };

        public static string[] ParseStringToArr(string source)
        {
            if (string.IsNullOrEmpty(source))
            {
                return null;
            }
            try
            {
                List<string> strList = new List<string>();
                // Braces only act as separators, so empty pieces and pieces of two characters or
                // fewer are dropped. For example, "{1,2}{abc}" yields ["1,2", "abc"], and "{ab}"
                // yields an empty array.
                string[] spllitArr = source.Split(SplitFixDaKuoHao);
                foreach (var strTemp in spllitArr)
                {
                    if (strTemp.Length > 2)
                    {
                        strList.Add(strTemp);
                    }
                }
                return strList.ToArray();
            }
            catch (Exception e)
            {

            }
            return null;
        }

        public static string[] SplitVoString(string str, string delimiter = ",")
        {
            string[] arr = new String[0];
            if (str != null)
            {
                // All spaces are removed first, then every leading '[' and trailing ']' is
                // trimmed. The delimiter becomes ':', so any ':' already present also splits. For
                // example, "[1, 2,3]" gives ["1", "2", "3"], and an empty string gives one empty
                // element.
                str = str.Replace(" ", string.Empty);
                str = str.TrimStart('[');
                str = str.TrimEnd(']');
                str = str.Replace(delimiter, ":");
                arr = str.Split(':');
            }
            return arr;
        }

        public static int[] GetStringToIntArr(string str)
        {
            // Null input throws. Empty pieces stay 0, and a non-numeric piece makes int.Parse
            // throw. For example, "[]" gives [0] and "[1,,3]" gives [1, 0, 3].
            string temp = str.Replace("[", string.Empty);
            temp = temp.Replace("]", string.Empty);
            string[] arr = temp.Split(',');
            int[] intArr;
            if (arr.Length > 0)
            {
                intArr = new int[arr.Length];
                for (int i = 0; i < arr.Length; i++)
                {
                    if (string.Empty != arr[i])
                    {
                        intArr[i] = int.Parse(arr[i]);
                    }
                }
            }
            else
            {
                intArr = new int[0];
            }
            return intArr;
        }

        /// <returns> return index if find str ,otherwise return -1 </returns>
        public static int IndexOf(string[] strArr, string str)
        {
            for (int i = 0; i < strArr.Length; i++)
            {
                // Compares strings by value and returns the first match only.
                if (strArr[i] == str)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
