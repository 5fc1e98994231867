/*
 * Lists match action stages exposed to Lua via XLua; None is zero and the rest count from 1 to 6
 * in declared order.
 */
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Player;
using Assets.Scripts.Fight.Player.Action;
using Assets.Scripts.Fight.UI;
using Assets.Scripts.Utils;
using UnityEngine;
using DG.Tweening;
using XLua;

namespace Assets.Scripts.Fight.Match.Action
{
    [LuaCallCSharp]
    public enum MatchActType
    {
        None,
        Ready,
        Jump,
        Game,
        Extra,
        Over,
        Warmup,
    }
}
