/*
 * Lists player career types, with None as zero, the default for an unset field; XLua exposes them
 * to Lua scripts.
 */
using Assets.Scripts.Fight.Ball.Action;
using Assets.Scripts.Fight.Match.Action;
using Assets.Scripts.Fight.Player;
using Assets.Scripts.Fight.Player.Action;
using UnityEngine;
using XLua;

namespace Assets.Scripts.Fight.Logic
{
    [LuaCallCSharp]
    public enum CareerType
    {
        None = 0,
        C,
        Pf,
        Sf,
        Pg,
        Sg
    }
}
