namespace Assets.Scripts.Const
{
    /// <summary>
    /// Court measurements in world units; the net radius is larger than the rim radius.
    /// </summary>
    public class GameConst
    {
        /// <summary>
        /// 篮筐的半径
        /// </summary>
        public const float BasketRadiu = 0.123f;
        /// <summary>
        /// 篮网的半径
        /// </summary>
        public const float BasketnetRadiu = 0.19f;
    }
}
