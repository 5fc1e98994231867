namespace Assets.Scripts.Const {
    /// <summary>
    /// 提示类型
    /// </summary>
    public class TipType {
        /// <summary>
        /// 累了，体力不足
        /// </summary>
        public const string Tired = "tired";
    }
}
