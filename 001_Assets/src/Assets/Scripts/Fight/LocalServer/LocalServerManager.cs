/*
 * Simulates server judging in single-player play. While no judgment is open, each request records
 * the acting location, opens a judgment and feeds a success result to LogicManager; a dive
 * attaches the ball directly instead. Further requests are ignored until ResetJudgeStatu, reached
 * through OnBallStateChange and OnJudgedPlayerStateChange, clears the flag and sets judgedLocation
 * back to 0.
 */
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Player.Action;
using Protocol;

namespace Assets.Scripts.Fight.LocalServer
{
    /// <summary>
    /// 本地服务器
    /// 根据本地服务器结果返回后端，后端通知所有客户端表现
    /// 作用：单机模拟服务器，服务器用于判定点击行为是否成功
    /// </summary>
    public class LocalServerManager : Singleton<LocalServerManager>
    {
        /// <summary>
        /// Location of the player whose request won the open judgment; 0 when none is open.
        /// </summary>
        public int judgedLocation;
        /// <summary>
        /// 在判定中，
        /// </summary>
        private bool m_IsInJudging;

        /// <summary>
        /// 抢断请求
        /// </summary>
        public void ReqPickup(int location)
        {
            if (!m_IsInJudging)
            {
                // Always reports success with rs = 1. The location and flag are recorded after the
                // result is processed, so they end up set whatever happens during processing.
                sc_10326 pickUp = new sc_10326() {location = location, rs = 1};
                LogicManager.Instance.ProcessPickupResult(pickUp);

                judgedLocation = location;
                m_IsInJudging = true;
            }
        }

        /// <summary>
        /// 扑球请求
        /// </summary>
        /// <param name="location"></param>
        public void ReqDive(int location)
        {
            if (!m_IsInJudging)
            {
                judgedLocation = location;
                m_IsInJudging = true;
                // No result message is sent here; the ball is attached to the diver directly
                // through BallController.instance.
                BallController.instance.Attach(location, PlayerActionType.Dive);
            }
        }

        /// <summary>
        /// 篮板请求
        /// </summary>
        /// <param name="location"></param>
        public void ReqReboundSuccess(int location)
        {
            if (!m_IsInJudging)
            {
                judgedLocation = location;
                m_IsInJudging = true;
                sc_10330 rebound = new sc_10330 {location = location};
                LogicManager.Instance.ProcessReboundResult(rebound);
            }
        }

        /// <summary>
        /// 盖帽请求
        /// </summary>
        /// <param name="location"></param>
        public void ReqChipoutSuccess(int location)
        {
            if (!m_IsInJudging)
            {
                m_IsInJudging = true;
                judgedLocation = location;
                sc_10335 res = new sc_10335 {location = location};
                LogicManager.Instance.ProcessChipoutResult(res);
            }
        }

        /// <summary>
        /// 球意外改变,上一轮判定结束
        /// </summary>
        public void OnBallStateChange()
        {
            ResetJudgeStatu();
        }

        /// <summary>
        /// 被判定球员属性发生了改变
        /// </summary>
        public void OnJudgedPlayerStateChange()
        {
            ResetJudgeStatu();
        }

        public void ResetJudgeStatu()
        {
            m_IsInJudging = false;
            judgedLocation = 0;
        }
    }
}
