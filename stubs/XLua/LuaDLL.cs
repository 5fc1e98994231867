// Stand-in for xLua's LuaDLL: the Lua C API the wraps, DelegateBridge and the runtime call, bound to the native
// Lua 5.4 shipped by the KeraLua package (liblua54). xLua-only helpers are re-done over the plain API.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace XLua.LuaDLL
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int lua_CSFunction(IntPtr L);

    public static partial class Lua
    {
        const string LIB = "lua54";
        public const int LUA_REGISTRYINDEX = -1001000;
        internal const int LUA_RIDX_MAINTHREAD = 1;
        internal const int LUA_RIDX_GLOBALS = 2;
        internal const int LUA_MULTRET = -1;

        // Marks a deferred error: luaL_error returns (marker, message) and the Lua-side wrapper raises it.
        internal static readonly IntPtr ErrorMarker = Marshal.AllocHGlobal(8);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr luaL_newstate();
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void luaL_openlibs(IntPtr L);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void lua_close(IntPtr L);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_gettop(IntPtr L);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_settop(IntPtr L, int top);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int lua_absindex(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void lua_rotate(IntPtr L, int idx, int n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int lua_checkstack(IntPtr L, int n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void lua_pushvalue(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_type")]
        static extern int lua_type_raw(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_toboolean")]
        static extern int lua_toboolean_raw(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_pushboolean")]
        static extern void lua_pushboolean_raw(IntPtr L, int b);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int lua_isinteger(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern long lua_tointegerx(IntPtr L, int idx, IntPtr isnum);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern double lua_tonumberx(IntPtr L, int idx, IntPtr isnum);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr lua_tolstring(IntPtr L, int idx, out UIntPtr len);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr lua_touserdata(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr lua_tothread(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern ulong lua_rawlen(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void lua_pushnil(IntPtr L);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushnumber(IntPtr L, double n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void lua_pushinteger(IntPtr L, long n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr lua_pushlstring(IntPtr L, byte[] s, UIntPtr len);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void lua_pushlightuserdata(IntPtr L, IntPtr p);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void lua_pushcclosure(IntPtr L, IntPtr fn, int n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void lua_createtable(IntPtr L, int narr, int nrec);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr lua_newuserdatauv(IntPtr L, UIntPtr size, int nuvalue);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int lua_rawget(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int lua_rawgeti(IntPtr L, int idx, long n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void lua_rawset(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void lua_rawseti(IntPtr L, int idx, long n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int lua_getmetatable(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int lua_setmetatable(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int lua_next(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr lua_setupvalue(IntPtr L, int funcindex, int n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int lua_pcallk(IntPtr L, int nargs, int nresults, int errfunc, IntPtr ctx, IntPtr k);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int luaL_loadbufferx(IntPtr L, byte[] buff, UIntPtr sz, string name, string mode);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int luaL_ref(IntPtr L, int t);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void luaL_unref(IntPtr L, int t, int r);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int lua_gc(IntPtr L, int what, int arg);

        public static LuaTypes lua_type(IntPtr L, int idx)
        {
            return (LuaTypes)lua_type_raw(L, idx);
        }

        public static bool lua_isnil(IntPtr L, int idx)
        {
            return lua_type_raw(L, idx) == 0;
        }

        public static bool lua_toboolean(IntPtr L, int idx)
        {
            return lua_toboolean_raw(L, idx) != 0;
        }

        public static void lua_pushboolean(IntPtr L, bool b)
        {
            lua_pushboolean_raw(L, b ? 1 : 0);
        }

        public static double lua_tonumber(IntPtr L, int idx)
        {
            return lua_tonumberx(L, idx, IntPtr.Zero);
        }

        public static int xlua_tointeger(IntPtr L, int idx)
        {
            return (int)lua_tointegerx(L, idx, IntPtr.Zero);
        }

        public static long lua_toint64(IntPtr L, int idx)
        {
            return lua_tointegerx(L, idx, IntPtr.Zero);
        }

        public static void xlua_pushinteger(IntPtr L, int n)
        {
            lua_pushinteger(L, n);
        }

        public static void lua_pushint64(IntPtr L, long n)
        {
            lua_pushinteger(L, n);
        }

        public static string lua_tostring(IntPtr L, int idx)
        {
            UIntPtr len;
            IntPtr p = lua_tolstring(L, idx, out len);
            return p == IntPtr.Zero ? null : Marshal.PtrToStringUTF8(p, (int)len);
        }

        internal static byte[] lua_tobytes(IntPtr L, int idx)
        {
            UIntPtr len;
            IntPtr p = lua_tolstring(L, idx, out len);
            if (p == IntPtr.Zero)
            {
                return null;
            }
            byte[] bytes = new byte[(int)len];
            Marshal.Copy(p, bytes, 0, bytes.Length);
            return bytes;
        }

        public static void lua_pushstring(IntPtr L, string s)
        {
            if (s == null)
            {
                lua_pushnil(L);
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            lua_pushlstring(L, bytes, (UIntPtr)bytes.Length);
        }

        public static void lua_pushstring(IntPtr L, byte[] bytes)
        {
            if (bytes == null)
            {
                lua_pushnil(L);
                return;
            }
            lua_pushlstring(L, bytes, (UIntPtr)bytes.Length);
        }

        public static bool xlua_is_eq_str(IntPtr L, int idx, string s)
        {
            if (lua_type_raw(L, idx) != (int)LuaTypes.LUA_TSTRING)
            {
                return false;
            }
            UIntPtr len;
            IntPtr p = lua_tolstring(L, idx, out len);
            byte[] want = Encoding.UTF8.GetBytes(s);
            if ((int)len != want.Length)
            {
                return false;
            }
            for (int i = 0; i < want.Length; i++)
            {
                if (Marshal.ReadByte(p, i) != want[i])
                {
                    return false;
                }
            }
            return true;
        }

        public static int lua_pcall(IntPtr L, int nArgs, int nResults, int errfunc)
        {
            return lua_pcallk(L, nArgs, nResults, errfunc, IntPtr.Zero, IntPtr.Zero);
        }

        public static void lua_getref(IntPtr L, int reference)
        {
            lua_rawgeti(L, LUA_REGISTRYINDEX, reference);
        }

        public static int load_error_func(IntPtr L, int reference)
        {
            lua_rawgeti(L, LUA_REGISTRYINDEX, reference);
            return lua_gettop(L);
        }

        internal static void lua_pop(IntPtr L, int n)
        {
            lua_settop(L, -n - 1);
        }

        internal static void lua_remove(IntPtr L, int idx)
        {
            lua_rotate(L, idx, -1);
            lua_settop(L, -2);
        }

        internal static void lua_insert(IntPtr L, int idx)
        {
            lua_rotate(L, idx, 1);
        }

        internal static int lua_upvalueindex(int i)
        {
            return LUA_REGISTRYINDEX - i;
        }

        // Deferred error: never longjmps out of managed code. The Lua wrapper around every C# function sees the
        // marker among the results and calls error(msg) from Lua.
        public static int luaL_error(IntPtr L, string message)
        {
            // Unlike the C API's luaL_error, which raises the error and never returns, this pushes
            // the marker and the message and returns 2. The calling C# function must return that
            // count itself for the error to be raised.
            lua_checkstack(L, 2);
            lua_pushlightuserdata(L, ErrorMarker);
            lua_pushstring(L, message);
            return 2;
        }
    }
}
