/*
 * Classifies who holds the ball: nobody, self, a teammate or an enemy, exposed to Lua.
 */
using Assets.Scripts.Utils;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace Assets.Scripts.Fight.UI.FightCommand
{
    [LuaCallCSharp]
    public enum FightCommandType
    {
        NoneOwnBall = 0,
        SelfOwnBall,
        TeammateOwnBall,
        EnemyOwnBall
    }
}
