/*
 * Lists the match performance phases; since no values are given, None is 0 and each later member
 * is one higher, up to Warmup at 6.
 */
using System;

namespace Assets.Scripts.Fight.Match.Action
{
    /// <summary>
    /// 表演类型
    /// </summary>
    public enum MatchActType
    {
        None,
        Ready,
        Jump,
        Game,
        Extra,
        Over,
        Warmup
    }
}
