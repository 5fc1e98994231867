using System;

namespace Assets.Scripts.Const
{
    /// <summary>
    /// 音频配置
    /// </summary>
    public class AudioConfig
    {
        /// <summary>
        /// 盖帽
        /// </summary>
        public static string[] blockSuccess = new String[] { "act_block_01", "act_block_02", "act_block_03" };
        /// <summary>
        /// 球落地
        /// </summary>
        public static string[] ballHitGround = new String[] { "act_bounce_01", "act_bounce_02", "act_bounce_03" };
    /// <summary>
    /// 接球
    /// </summary>
    public static string[] catchBall = new String[] { "act_Catch_01", "act_Catch_02", "act_Catch_03", "act_Catch_04" };
    /// <summary>
    /// 碰撞球员
    /// </summary>
    public static string[] collision = new String[] { "act_collision_01", "act_collision_02", "act_collision_03" };
    /// <summary>
    /// 扣篮成功
    /// </summary>
    public static string[] dunkSuccess = new String[] { "act_dunkin_01", "act_dunkin_02", "act_dunkin_03" };
    /// <summary>
    /// 扣篮失败
    /// </summary>
    public static string[] dunkFail = new String[] { "act_dunkout_01", "act_dunkout_02" };
    /// <summary>
    /// 玩家状态跳跃
    /// </summary>
    public static string[] jump = new String[] { "act_jump_01", "act_jump_02" };
    /// <summary>
    /// 玩家下蹲冲撞
    /// </summary>
    public static string[] dive = new String[] { "act_collision_02" };
    /// <summary>
    /// 落地
    /// </summary>
    public static string[] landing = new String[] { "act_landing_01", "act_landing_02", "act_landing_03" };
    /// <summary>
    /// 传球
    /// </summary>
    public static string[] pass = new String[] { "act_pass_01", "act_pass_02", "act_pass_03" };
    /// <summary>
    /// 玩家转身断裂声
    /// </summary>
    public static string[] breakTurn = new String[] { "act_skid_01" };
    /// <summary>
    /// 玩家转身擦地
    /// </summary>
    public static string[] postupTurn = new String[] { "act_skid_02" };
    /// <summary>
    /// 抢断成功
    /// </summary>
    public static string[] stealSuccess = new String[] { "act_balltouch_01", "act_balltouch_02" };
    /// <summary>
    /// 偷球失败
    /// </summary>
    public static string[] stealFail = new String[] { "act_steal_01" };
    /// <summary>
    /// 己方得分
    /// </summary>
    public static string[] selfTeamScore = new String[] { "crowd_cheer_01", "crowd_cheer_02", "crowd_cheer_03" };
    /// <summary>
    /// 敌方得分
    /// </summary>
    public static string[] enemyTeamScore = new String[] { "crowd_boo_01", "crowd_boo_02", "crowd_boo_03" };
    /// <summary>
    /// （碰到3分线）
    /// </summary>
    public static string[] threePoint = new String[] { "env_rim_3point_01" };
    /// <summary>
    /// 篮球投篮被篮筐返回落地
    /// </summary>
    public static string[] hitBasket = new String[] { "env_rim_bounce_01", "env_rim_bounce_02", "env_rim_bounce_03" };
    /// <summary>
    /// 投篮篮球穿过篮球
    /// </summary>
    public static string[] hitBasketNet = new String[] { "env_rim_through_01", "env_rim_through_02", "env_rim_through_03" };
    /// <summary>
    /// 比赛在倒计时5秒及以下时的tick声
    /// </summary>
    public static string[] timeTick = new String[] { "sc_time01" };
    /// <summary>
    /// 时间减到0时的声音
    /// </summary>
    public static string[] timeTickEnd = new String[] { "sc_time02" };
    /// <summary>
    /// 比赛赛制过半滴赛制结束的剩余时间提升声音；有2个版本：10秒、3分钟
    /// </summary>
    public static string[] matchWarn = new String[] { "sc_warn01" };
    /// <summary>
    /// 观众
    /// </summary>
    public static string[] bg = new String[] { "crowd_normal_02" };
    /// <summary>
    /// 点击按钮
    /// </summary>
    public static string clickButton = "ui_click";
    }
}
