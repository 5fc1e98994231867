/*
 * Lists a start, progress and end phase plus None as zero, exposed to Lua scripts through the XLua
 * attribute.
 */
using System;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Player;
using Assets.Scripts.Fight.Player.Action;
using Assets.Scripts.Fight.UI;
using Assets.Scripts.Fight.UI.FightCommand;
using UnityEngine;
using XLua;

namespace Assets.Scripts.Fight.Match.Action
{
    [LuaCallCSharp]
    public enum MatchGamePhase
    {
        None,
        Start,
        Progress,
        End,
    }
}
