namespace Assets.Scripts.Const {
    /// <summary>
    /// 传球种类
    /// </summary>
    public class PassType {
        /// <summary>
        /// 近距离传准
        /// </summary>
        public const int NearSuccess = 1;
        /// <summary>
        /// 近距离传不准
        /// </summary>
        public const int NearBad = 2;
        /// <summary>
        /// 远距离传准
        /// </summary>
        public const int FarSuccess = 3;
        /// <summary>
        /// 远距离传不准
        /// </summary>
        public const int FarBad = 4;
        /// <summary>
        /// 远距离传失败
        /// </summary>
        public const int FarFail = 5;
    }
}
