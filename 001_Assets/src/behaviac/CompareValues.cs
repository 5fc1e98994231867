// The behaviac comparers BehaviorLoaderImplement registers (the designer exports them beside it):
// enums compare by their underlying value, Vector3 only for equality.
using System;
using System.Collections.Generic;

namespace behaviac
{
    /// <summary>
    /// Every comparison calls Comparer&lt;T&gt;.Default.Compare once and tests the sign of the
    /// result; for an enum that comparer orders by the underlying value, so with A = 1 and B = 3,
    /// Compare(A, B) is negative and Less(A, B) is true. The override keyword means
    /// ICompareValue&lt;T&gt; is a class whose members these replace, not an interface.
    /// </summary>
    public abstract class CompareValue_Enum<T> : ICompareValue<T> where T : struct, Enum
    {
        public override bool Equal(T lhs, T rhs) => Comparer<T>.Default.Compare(lhs, rhs) == 0;
        public override bool NotEqual(T lhs, T rhs) => Comparer<T>.Default.Compare(lhs, rhs) != 0;
        public override bool Greater(T lhs, T rhs) => Comparer<T>.Default.Compare(lhs, rhs) > 0;
        public override bool GreaterEqual(T lhs, T rhs) => Comparer<T>.Default.Compare(lhs, rhs) >= 0;
        public override bool Less(T lhs, T rhs) => Comparer<T>.Default.Compare(lhs, rhs) < 0;
        public override bool LessEqual(T lhs, T rhs) => Comparer<T>.Default.Compare(lhs, rhs) <= 0;
    }

    /// <summary>
    /// The subclasses add no code; each only fixes T to one enum, giving that enum its own
    /// nongeneric comparer class.
    /// </summary>
    public class CompareValue_behaviac_EBTStatus : CompareValue_Enum<EBTStatus> { }
    public class CompareValue_Assets_Scripts_Fight_Match_Action_MatchActType : CompareValue_Enum<Assets.Scripts.Fight.Match.Action.MatchActType> { }
    public class CompareValue_Assets_Scripts_Fight_Match_Action_MatchGamePhase : CompareValue_Enum<Assets.Scripts.Fight.Match.Action.MatchGamePhase> { }
    public class CompareValue_Assets_Scripts_Fight_Logic_TeamSide : CompareValue_Enum<Assets.Scripts.Fight.Logic.TeamSide> { }
    public class CompareValue_Assets_Scripts_Fight_Ball_Action_BallActionType : CompareValue_Enum<Assets.Scripts.Fight.Ball.Action.BallActionType> { }
    public class CompareValue_Assets_Scripts_Fight_Player_Action_PlayerActionType : CompareValue_Enum<Assets.Scripts.Fight.Player.Action.PlayerActionType> { }

    public class CompareValue_UnityEngine_Vector3 : ICompareValue<UnityEngine.Vector3>
    {
        /// <summary>
        /// Unity's Vector3 == and != compare approximately, so vectors that differ only by tiny
        /// rounding count as Equal.
        /// </summary>
        public override bool Equal(UnityEngine.Vector3 lhs, UnityEngine.Vector3 rhs) => lhs == rhs;
        public override bool NotEqual(UnityEngine.Vector3 lhs, UnityEngine.Vector3 rhs) => lhs != rhs;
    }
}
