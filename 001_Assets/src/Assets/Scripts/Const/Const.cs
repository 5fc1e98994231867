/*
 * Declares enums for the ball-holding hand, PvP match size, round end cause and shot stage;
 * PvpMatchType values 1 and 3 match the digits in its member names.
 */
using Assets.Scripts.Fight.Logic;
using UnityEngine;
using XLua;

namespace Assets.Scripts.Const
{
    public enum HandWithBall
    {
        Empty = 0,
        LeftHand,
        RightHand
    }

    [LuaCallCSharp]
    public enum PvpMatchType
    {
        P1V1 = 1,
        P3V3 = 3,
    }

    public enum RoundEndType
    {
        OutTime,
        Score,
    }

    public enum ShootType
    {
        ReadyShoot,
        RealShoot,
        FakeShoot,
    }
}
