/*
 * Lists map kinds for a match, with None as zero; the rest count from 1 for Pve to 4 for Warmup,
 * and XLua exposes them to Lua.
 */
using Assets.Scripts.Fight.Ball.Action;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Match.Action;
using Assets.Scripts.Fight.Player.Action;
using Assets.Scripts.Fight.UI;
using Assets.Scripts.Fight.UI.FightCommand;
using Assets.Scripts.Utils;
using UnityEngine;
using XLua;

namespace Assets.Scripts.Fight.Match
{
    [LuaCallCSharp]
    public enum MapType
    {
        None = 0,
        Pve,
        Pvp,
        Train,
        Warmup,
    }
}
