namespace Assets.Scripts.Fight.Logic
{
    /// <summary>
    /// 职业
    /// </summary>
    public enum CareerType{
        /// <summary>
        /// 0 is the default for an unset field; the five positions run 1 to 5.
        /// </summary>
        None = 0,
        C = 1,      //中锋
        Pf = 2,     //大前锋
        Sf = 3,     //小前锋
        Pg = 4,     //控球后卫
        Sg = 5,     //分卫
    }
}
