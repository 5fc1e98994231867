/*
 * Lists the ball's action kinds, exposed to Lua scripts through XLua.
 */
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Utils;
using UnityEngine;
using XLua;

namespace Assets.Scripts.Fight.Ball.Action
{
    [LuaCallCSharp]
    public enum BallActionType
    {
        None,
        Jump,
        Attach,
        Physics,
        Shoot,
        Pass,
    }
}
