namespace Assets.Scripts.Const {
    /// <summary>
    /// UI界面类型
    /// </summary>
    public class UiType {
        /// <summary>
        /// 预警界面
        /// </summary>
        public const string AnnounceView = "AnnounceView";
    }
}
