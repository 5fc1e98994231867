/*
 * Exposes three fixed platform tag strings to Lua as public static fields; the constructor does
 * nothing.
 */
using XLua;

namespace Assets.Scripts.SDK
{
    [LuaCallCSharp(GenFlag.No)]
    public class FNPlatformTag
    {
        public static string demo  = "demo";
        public static string sy4399  = "4399";
        public static string jm4399  = "4399jm";
        
        public FNPlatformTag() { }

    }
}
