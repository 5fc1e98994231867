namespace Assets.Scripts.Const {
    /// <summary>
    /// 特效类型
    /// </summary>
    public class EffectType
    {
        /// <summary>
        /// 起飞特效
        /// </summary>
        public const string ZdEfTakeoff = "zd_ef_takeoff_001";
        /// <summary>
        /// 急停特效
        /// </summary>
        public const string ZdEfBreak = "zd_ef_break_002";
        /// <summary>
        /// 加速特效
        /// </summary>
        public const string ZdEfSpeedup = "zd_ef_speedup_001";
        /// <summary>
        /// 捡球特效
        /// </summary>
        public const string ZdEfPickup = "zd_ef_pickup_001";
        /// <summary>
        /// 碰撞特效
        /// </summary>
        public const string ZdEfCollision = "zd_ef_collision_001";
        /// <summary>
        /// 篮球落地特效
        /// </summary>
        public const string ZdEfBlocks001 = "zd_ef_blocks_001";
        /// <summary>
        /// 爆表特效
        /// </summary>
        public const string ZdEfBang = "zd_ef_bang";
        /// <summary>
        /// 落地特效
        /// </summary>
        public const string ZdEfHitground = "zd_ef_hitground";
        /// <summary>
        /// 3分球特效
        /// </summary>
        public const string Ef3Point = "ef_3point";
        /// <summary>
        /// 投篮命中特效
        /// </summary>
        public const string EfChenggong = "ef_chenggong";
        /// <summary>
        /// 投篮3分线特效
        /// </summary>
        public const string EfToulan3Fen = "threepointline";
        /// <summary>
        /// 篮球跑动特效
        /// </summary>
        public const string Ballfire001 = "ballfire_001";
        /// <summary>
        /// 篮球喷火
        /// </summary>
        public const string Ballfire = "ballfire";
    }
}
