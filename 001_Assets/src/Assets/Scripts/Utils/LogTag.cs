/*
 * Holds the fixed tag strings that log calls group their messages under. The class is exposed to
 * xLua, so Lua scripts can read the same tags as the C# code.
 */
using XLua;

namespace Assets.Scripts.Utils
{
    [LuaCallCSharp(GenFlag.No)]
    public class LogTag
    {
        public static string system = "System";
        public static string socket = "Socket";
        public static string proto = "Proto";
        public static string match = "Match";
        public static string other = "Other";
        public static string conf = "Conf";
        public static string res = "Res";
        public static string sdk = "SDK";
    }
}
