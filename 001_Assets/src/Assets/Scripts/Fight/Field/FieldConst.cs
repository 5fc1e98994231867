using UnityEngine;

namespace Assets.Scripts.Fight.Field
{
    /// <summary>
    /// 球场
    /// </summary>
    public class FieldConst
    {
        /// <summary>
        /// 跳球中心
        /// </summary>
        public static readonly Vector3 JumpBallCenter = new Vector3(0, 0, 8.4f);
        /// <summary>
        /// 篮筐中心,用来计算是否挂筐
        /// </summary>
        public static readonly Vector3 BasketNetCenter = new Vector3(0, 3.1f, 12.4f);
        /// <summary>
        /// 篮筐垂直地面中心
        /// </summary>
        public static readonly Vector3 BasketNetGroundCenter = new Vector3(0, 0f, 12.4f);

        /// <summary>
        /// 宽
        /// </summary>
        public const float FieldWidth = 15f;
        /// <summary>
        /// 长
        /// </summary>
        public const float FieldHeight = 14f;

        /// <summary>
        /// 三分区 - 矩形区域
        /// </summary>
        public const float ThreePointRecHeight = 4.2f;
        /// <summary>
        /// Same value as the |x| 6.5 test in IsInThreePointArea; change both together.
        /// </summary>
        public const float ThreePointRecWidth = 13f; // 6.5f *2

        /// <summary>
        /// 三分线
        /// </summary>
        public const float ThreePointRadiu = 7f;

        /// <summary>
        /// 跳球区半径
        /// </summary>
        public const float JumpBallRadiu = 1.8f;

        /// <summary>
        /// 禁区边界
        /// </summary>
        public const float LimitAreaWidth = 7.2f;
        public const float LimitAreaHeight = 1.2f;
        public const float LimitAreaRadiu = 1.2f;

        /// <summary>
        /// 补篮区域半径
        /// </summary>
        public const float UnderBasketRadiu = 1.8f;
        /// <summary>
        /// 扣篮区域半径
        /// </summary>
        public const float DunkRadiu = 3f;
    }
}
