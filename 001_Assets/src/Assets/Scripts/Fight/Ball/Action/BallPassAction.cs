/*
 * Ball state for a pass in flight. OnActionStart resolves passer and receiver, derives a flight
 * time from their horizontal distance, disables physics and computes a ballistic start velocity.
 * Each update moves the ball, then checks whether the receiver should start a catch or intercept
 * animation, then spins the ball. Opposing or low passes chase the receiver. Other passes follow a
 * homing arc that ends by snapping to the receiver or, for type 5, by becoming a physics ball.
 */
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Fight.Player;
using Assets.Scripts.Fight.Player.Action;
using Assets.Scripts.Utils;
using System;
using UnityEngine;

namespace Assets.Scripts.Fight.Ball.Action
{
    public class BallPassAction : BallAction
    {
        private readonly float m_G = -9.8f;
        // 目标玩家
        private PlayerController m_TargetPlayerController;
        // 传球者
        private PlayerController m_PassPlayerController;

        // 传球方式
        private int m_PassType;
        // 结束位置
        private Vector3 m_EndPosition;

        // 飞行时间
        private float m_FlyTime;
        // 加速度
        private Vector3 m_Gravity;
        // 初速度
        private Vector3 m_Speed;
        // 起始位置
        private Vector3 m_StartPosition;
        // 飞行时间
        private float m_Time;

        public BallPassAction() { }

        public override void Init(BallController ballController)
        {
            base.Init(ballController);
            actionType = BallActionType.Pass;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            // Clears position, speed and elapsed time so nothing from an earlier pass carries
            // over.
            ResetStatu();
            LogicBall logicBall = ball.logicBall;
            m_TargetPlayerController = MatchManager.Instance.GetPlayerByLocation(logicBall.toPlayerLocation);
            m_PassPlayerController = MatchManager.Instance.GetPlayerByLocation(logicBall.playerLocation);

            // Value 1 is the low pass that chases the receiver; 5 turns into a physics ball when
            // time runs out; other values snap to the receiver.
            m_PassType = logicBall.passType;
            // Needs the target resolved above, and must run before the speed calculation, which
            // divides by m_FlyTime.
            CalculateFlyTime();
            gameObject.transform.SetParent(MainControl.Instance.content.transform);
            BallController.instance.DisablePhysic();

            CalculateStartSpeedAndEndForceDirection();

            ball.owner = null;
        }

        private void CalculateStartSpeedAndEndForceDirection()
        {
            m_StartPosition = transform.position;

            var targetPos = m_TargetPlayerController.transform.position;
            // Aims at the receiver at height 2.2, the lofted catch height also used in the update
            // checks.
            m_EndPosition = new Vector3(targetPos.x, 2.2f, targetPos.z);

            // 每次传球，需要初始化速度
            m_Speed = new Vector3((m_EndPosition.x - m_StartPosition.x) / m_FlyTime,
                (m_EndPosition.y - m_StartPosition.y) / m_FlyTime - 0.5f * m_G * m_FlyTime,
                (m_EndPosition.z - m_StartPosition.z) / m_FlyTime);
        }

        /// <summary>
        /// 重置所有参数
        /// </summary>
        private void ResetStatu()
        {

            m_EndPosition = Vector3.zero;
            m_StartPosition = Vector3.zero;
            m_Speed = Vector3.zero;
            m_Gravity = Vector3.zero;
            m_Time = 0;
        }

        /// <summary>
        /// 计算传球飞行时间
        /// </summary>
        private void CalculateFlyTime()
        {
            var startPos = transform.position;
            var targetPos = m_TargetPlayerController.transform.position;
            var distanceXZ = MathUtil.DistanXz(startPos, targetPos);
            // Linear in horizontal distance d: d = 10 gives 6 × 0.06 + 0.4 = 0.76 s, d = 4 gives
            // 0.4 s, and d = 0 still gives 0.16 s, so the time stays positive.
            m_FlyTime = (distanceXZ - 4) * 0.06f + 0.4f;
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            MoveToTargetPlayer();
            CheckCanBeCatched();
            CheckCanIntercept();
            ball.RotateBall();
        }
        /// <summary>
        /// 如果是同阵营正常传，快到达接受者时，可以触发接球动画
        /// </summary>
        private void CheckCanBeCatched()
        {
            // Same-side passes, or any pass when the match has exactly two players, can be caught;
            // the Catch act check keeps CatchAct from firing again each frame.
            if (m_PassPlayerController.logicPlayer.GetTeamSide() == m_TargetPlayerController.logicPlayer.GetTeamSide() || MatchManager.Instance.PlayerList.Count == 2)
            {
                if (m_TargetPlayerController.curPlayerActType != PlayerActionType.Catch)
                {
                    var targetPos = m_TargetPlayerController.transform.position;
                    var catchPos = new Vector3(targetPos.x, 1.05f, targetPos.z);
                    var triggerDistance = 1f;
                    // Type 1 triggers at height 1.05 within 1 unit, other types at 2.2 within 1.5.
                    if (m_PassType != 1)
                    {
                        catchPos = new Vector3(targetPos.x, 2.2f, targetPos.z);
                        triggerDistance = 1.5f;
                    }

                    var ballPos = BallController.instance.transform.position;
                    if (Vector3.Distance(ballPos, catchPos) < triggerDistance)
                    {
                        m_TargetPlayerController.CatchAct();
                    }
                }
            }
        }

        /// <summary>
        /// 如果是非同阵营传，快到达接受者时，可以触发拦截动画
        /// </summary>
        private void CheckCanIntercept()
        {
            // Only with more than two players and opposing sides; the Intercept act check keeps
            // InterceptAct from repeating each frame.
            if (m_PassPlayerController.logicPlayer.GetTeamSide() != m_TargetPlayerController.logicPlayer.GetTeamSide() && MatchManager.Instance.PlayerList.Count > 2 && m_TargetPlayerController.curPlayerActType != PlayerActionType.Intercept)
            {
                var targetPos = m_TargetPlayerController.transform.position;
                var interceptPos = new Vector3(targetPos.x, 1.05f, targetPos.z);
                var triggerDistance = 1f;
                var ballPos = BallController.instance.transform.position;
                if (Vector3.Distance(ballPos, interceptPos) < triggerDistance)
                {
                    m_TargetPlayerController.InterceptAct();
                }
            }
        }

        /// <summary>
        /// 移动球
        /// </summary>
        private void MoveToTargetPlayer()
        {
            // Opposing and low passes move a fixed fraction of the remaining distance toward the
            // receiver at height 1.05; at 60 fps dt × 5.5 ≈ 0.09, so the ball eases in and depends
            // on the trigger radius.
            if (m_PassPlayerController.logicPlayer.GetTeamSide() != m_TargetPlayerController.logicPlayer.GetTeamSide())
            {
                var endPos = m_TargetPlayerController.transform.position;
                endPos = new Vector3(endPos.x, 1.05f, endPos.z);

                var startPosition = transform.position;
                var position = Vector3.Lerp(startPosition, endPos, Time.deltaTime * 5.5f);
                transform.position = position;
            }
            else
            {
                if (m_PassType == 1)
                {
                    //低空永远追人
                    var endPos = m_TargetPlayerController.transform.position;
                    endPos = new Vector3(endPos.x, 1.05f, endPos.z);

                    var startPosition = transform.position;
                    var position = Vector3.Lerp(startPosition, endPos, Time.deltaTime * 5.5f);
                    transform.position = position;
                }
                else
                {
                    // Remaining time is read before m_Time advances, so the divisions below only
                    // happen while it is positive.
                    float currTime = m_FlyTime - m_Time;
                    if (currTime > 0)
                    {
                        m_Time += Time.deltaTime;
                        m_Gravity.y = (m_G * m_Time + m_Gravity.y) / 2;
                        var targetPos = m_TargetPlayerController.transform.position;
                        m_EndPosition = new Vector3(targetPos.x, 2.2f, targetPos.z);

                        m_StartPosition = transform.position;

                        // Horizontal speed is recomputed each frame to cover the distance to the
                        // receiver's current position in the remaining time, homing in on a moving
                        // receiver, while vertical speed keeps its start value.
                        m_Speed = new Vector3((m_EndPosition.x - m_StartPosition.x) / currTime, m_Speed.y,
                            (m_EndPosition.z - m_StartPosition.z) / currTime);
                        transform.Translate(m_Speed * Time.deltaTime, Space.World);
                        transform.Translate(m_Gravity * Time.deltaTime, Space.World);
                    }
                    else if (m_PassType == 5)
                    {
                        ChangeToPhysicBall();
                    }
                    else
                    {
                        // Other lofted passes snap onto the receiver at height 2.2 once the time
                        // is used up.
                        var targetPos = m_TargetPlayerController.transform.position;
                        m_EndPosition = new Vector3(targetPos.x, 2.2f, targetPos.z);
                        transform.position = m_EndPosition;
                    }
                }
            }
        }

        /// <summary>
        /// 转成物理球
        /// </summary>
        private void ChangeToPhysicBall()
        {
            // Acts only while the logic ball is still in the Pass state; the last homing velocity,
            // without the gravity term, becomes the force, along with the passer's location and
            // act.
            if (BallController.instance.logicBall.actType == BallActionType.Pass)
            {
                Vector3 position = ball.transform.position;
                Vector3 force = m_Speed;
                BallController.instance.ChangeToPhysicsBall(position, force, ball.logicBall.playerLocation, ball.logicBall.playerActType);
            }
        }
    }
}
