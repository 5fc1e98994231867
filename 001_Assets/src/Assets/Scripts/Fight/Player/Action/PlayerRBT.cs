/*
 * Defines player action kinds plus shot, layup and block subtypes, each with a zero None.
 */
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
    public enum PlayerActionType
    {
        None = 0,
        /// <summary>
        /// Idle is -1, so it differs from None; Dribble restarts numbering at 1, so Move is 2 and
        /// BlockCatch ends at 38.
        /// </summary>
        Idle = -1,
        Dribble = 1,
        Move,
        Defence,
        Pickup,
        Shoot,
        Dunk,
        Layup,
        Break,
        Block,
        Steal,
        Stolen,
        Rebound,
        AskBall,
        Pass,
        Catch,
        Hold,
        PickRoll,
        Collide,//碰撞
        Intercept,//拉人
        Postup,//锁进攻丶
        UiShow,
        Show,
        Guard,
        BackDown,
        Boxout,
        Dive,
        Chipout,
        DoublePump,
        Tipin,
        Putback,
        DribbleDash,
        MoveDash,
        AoDunk,//外切外带扣篮
        AoRequest,//外切
        AoPass,//外带传球
        InterceptTackle,//拉人应战
        BreakShoot,//突破投篮
        BlockCatch,
    }

    /// <summary>
    /// Shares its name with ShootType in Assets.Scripts.Const, so code importing both namespaces
    /// must qualify whichever it uses.
    /// </summary>
    public enum ShootType
    {
        None = 0,
        Sf = 1, //三分投篮
        Lxtl,   //空中急停
        Zjtl,   //原地投篮
    }

    public enum LayupType
    {
        None = 0,
        PDSL,
        LXSL,
    }

    public enum BlockType
    {
        None = 0,
        Up,
        Down,
    }
}
