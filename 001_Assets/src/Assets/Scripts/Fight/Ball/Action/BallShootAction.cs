/*
 * Flies a shot ball along a computed arc with physics off, then hands it to the physics state at
 * the arc's end. On the shooting side, CalculateBallState picks a random end point near the net
 * and a flight time. It writes the start, end, timestamps and arrival velocity into logicBall.
 * OnActionStart turns those values into a start velocity and picks a fire effect. Each
 * OnActionUpdate moves the ball by that velocity plus a smoothed gravity term until NeedEndFly;
 * ChangeToPhysicBall then passes logicBall.force on.
 */
using System.Collections.Generic;
using Assets.Scripts.Const;
using Assets.Scripts.Fight.Field;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Fight.Physic;
using Assets.Scripts.Fight.Player;
using Assets.Scripts.Manager;
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Fight.Ball.Action
{
    public class BallShootAction : BallAction
    {
        /// <summary>
        /// Gravity in units per second squared, shared by the start-velocity and arrival-velocity
        /// formulas.
        /// </summary>
        private const float m_G = -9.8f;
        private Vector3 m_EndPosition;
        /// <summary>
        /// Only y is used: the vertical velocity built up from gravity.
        /// </summary>
        private Vector3 m_Gravity;
        private Vector3 m_Speed;
        private Vector3 m_StartPosition;
        /// <summary>
        /// Seconds since this shot started.
        /// </summary>
        private float m_Time;

        public BallShootAction()
        {
        }

        public override void Init(BallController ballController)
        {
            base.Init(ballController);
            actionType = BallActionType.Shoot;
        }

        private void ResetStatu()
        {
            m_EndPosition = Vector3.zero;
            m_StartPosition = Vector3.zero;
            m_Speed = Vector3.zero;
            m_Gravity = Vector3.zero;
            m_Time = 0;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            ResetStatu();
            gameObject.transform.SetParent(MainControl.Instance.content.transform);
            BallController.instance.DisablePhysic();
            // CalculateStartSpeed must run before ShowThreePointBallEffect, which reads
            // m_EndPosition.
            CalculateStartSpeed();
            ShowThreePointBallEffect();
            ball.owner = null;
            MatchManager.Instance.shootPlayerLocation = ball.logicBall.playerLocation;
            if (ball.logicBall.isThreePoint)
                AudioManager.Instance.PlayMatchSound(AudioConfig.threePoint[0]);

            transform.position = m_StartPosition;
        }

        private void CalculateStartSpeed()
        {
            m_StartPosition = ball.logicBall.position;
            m_EndPosition = ball.logicBall.endPosition;
            // Flight time T in seconds, from millisecond timestamps; endTime must be later than
            // time.
            var deltaTimeSecond = (ball.logicBall.endTime - ball.logicBall.time) / 1000f;
            // Solves end = start + v·T + ½gT² for v: the horizontal parts are Δ/T and the vertical
            // part is Δy/T − ½gT. For example, Δy = 0.5 and T = 1 give vy = 0.5 + 4.9 = 5.4, and
            // 5.4 − 4.9 returns +0.5.
            m_Speed = new Vector3(
                (m_EndPosition.x - m_StartPosition.x) / deltaTimeSecond,
                (m_EndPosition.y - m_StartPosition.y) / deltaTimeSecond - 0.5f * m_G * deltaTimeSecond,
                (m_EndPosition.z - m_StartPosition.z) / deltaTimeSecond);
        }

        private void ShowThreePointBallEffect()
        {
            // The large fire effect needs a made three-pointer that ends within 0.06 of the net
            // center in XZ, with no defender near. Such a shot with a defender gets no effect, and
            // every other shot gets the plain one.
            if (ball.logicBall.isThreePoint && ball.logicBall.isSuccess &&
                MathUtil.DistanXz(m_EndPosition, FieldConst.BasketNetCenter) < 0.06f)
            {
                if (!HasDefender())
                    ball.AddEffect("ballfire_001", OnAddThreePointEffect);
            }
            else
            {
                ball.AddEffect("ballfire", OnAddShootEffect);
            }
        }

        /// <summary>
        /// If the callback runs after the ball has left the Shoot state, the effect is removed at
        /// once.
        /// </summary>
        private void OnAddShootEffect()
        {
            if (ball.curBallActType != BallActionType.Shoot)
                ball.RemoveEffect("ballfire");
        }

        private void OnAddThreePointEffect()
        {
            if (ball.curBallActType != BallActionType.Shoot)
                ball.RemoveEffect("ballfire_001");
        }

        private bool HasDefender()
        {
            // True if any player on the shooter's other side is in the shooter's defence area;
            // false when no player is found at the location.
            var playerController = MatchManager.Instance.GetPlayerByLocation(ball.logicBall.playerLocation);
            if (playerController != null)
            {
                List<PlayerController> playerList =
                    MatchManager.Instance.GetPlayerListBy(playerController.logicPlayer.otherSide);
                for (var i = 0; i < playerList.Count; i++)
                    if (Util.IsInDefenceArea(playerController, playerList[i]))
                        return true;
            }

            return false;
        }

        private float CalculateFlyTime()
        {
            Vector3 startPosition = transform.position;
            Vector3 endPosition = FieldConst.BasketNetCenter;
            // Flight time grows by 0.05 s per unit of XZ distance to the net, plus a random base
            // that is a little longer for misses. A made shot from 6 away takes 0.3 plus 0.6–0.8,
            // so 0.9–1.1 s.
            var distance = MathUtil.DistanXz(startPosition, endPosition);
            float addTime = Random.Range(0.6f, 0.8f);
            if (!ball.logicBall.isSuccess) addTime = Random.Range(0.7f, 0.9f);
            return distance * 0.05f + addTime;
        }

        private void ChangeToPhysicBall()
        {
            // Physics resumes from the arc's end with the arrival velocity stored in
            // logicBall.force.
            Vector3 position = ball.logicBall.endPosition;
            Vector3 force = ball.logicBall.force;
            BallController.instance.ChangeToPhysicsBall(
                position,
                force,
                ball.logicBall.playerLocation,
                ball.logicBall.playerActType);
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            m_Time += Time.deltaTime;
            // Averages g·t with the previous value, so the gravity velocity trails g·t. With 0.02
            // s frames it becomes −0.098 and then −0.245, where g·t is −0.196 and −0.392. The ball
            // therefore follows the computed arc only approximately.
            m_Gravity.y = (m_G * m_Time + m_Gravity.y) / 2;

            transform.Translate(m_Speed * Time.deltaTime, Space.World);
            transform.Translate(m_Gravity * Time.deltaTime, Space.World);
            // Snapping to m_EndPosition before switching makes physics start at the planned point.
            if (NeedEndFly())
            {
                transform.position = m_EndPosition;
                ChangeToPhysicBall();
            }

            ball.RotateBall();
        }

        private bool NeedEndFly()
        {
            // Flight ends within 0.1 of the end point, or once z has passed the end z in the
            // travel direction. When start and end z are equal, only the distance test can fire.
            var matchEnd = Vector3.Distance(transform.position, m_EndPosition) < 0.1f;
            var plusFirstFlyEnd = m_EndPosition.z > m_StartPosition.z && transform.position.z > m_EndPosition.z;
            var minusFirstFlyEnd = m_EndPosition.z < m_StartPosition.z && transform.position.z < m_EndPosition.z;
            return matchEnd || plusFirstFlyEnd || minusFirstFlyEnd;
        }

        public override void OnActionEnd()
        {
            // Both effect names are removed, since either one may have been added.
            base.OnActionEnd();
            ball.RemoveEffect("ballfire");
            ball.RemoveEffect("ballfire_001");
        }

        public Vector3 GetBallEndPosition(bool isSuccess)
        {
            // These are the ball radius and the net radius. A made shot's offset spans ±(0.19 −
            // 0.123 + 0.05) = ±0.117 and sits up to 0.03 above the net center.
            var radius = 0.123f;
            var netRadius = 0.19f;
            Vector3 end;
            Vector3 endPositionXz = FieldConst.BasketNetCenter;
            if (isSuccess)
            {
                var rangeRadius = netRadius - radius;
                var posX = Random.Range(-rangeRadius - 0.05f, rangeRadius + 0.05f);
                var posY = Random.Range(0, 0.03f);
                var posZ = Random.Range(-rangeRadius - 0.05f, rangeRadius + 0.05f);
                end = new Vector3(posX, endPositionXz.y + posY, endPositionXz.z + posZ);
            }
            else
            {
                // For a miss, x is 0.15–0.25 with a random sign, chosen 50/50 because
                // Random.Range(0, 100) returns 0–99. The end sits 0.1 above the net center and
                // within ±0.11 in z.
                float offsetX = Random.Range(0.15f, 0.25f);
                var dir = Random.Range(0, 100) < 50 ? -1 : 1;
                float offsetZ = Random.Range(-0.11f, 0.11f);
                end = new Vector3(
                    offsetX * dir,
                    endPositionXz.y + 0.1f,
                    endPositionXz.z + offsetZ);
            }

            return end;
        }

        public override void CalculateBallState()
        {
            base.CalculateBallState();
            Vector3 startPosition = transform.position;
            Vector3 end = GetBallEndPosition(ball.logicBall.isSuccess);
            var addTime = CalculateFlyTime();
            ball.logicBall.position = startPosition;
            ball.logicBall.endPosition = end;
            ball.logicBall.time = TimeUtil.GetTotalMilliSeconds();
            ball.logicBall.endTime = TimeUtil.GetTotalMilliSeconds(addTime);
            // oldForce is the start velocity from the same formula as CalculateStartSpeed. Adding
            // g·T to its y gives the velocity at the end point: with Δy = 0.5 and T = 1, 5.4
            // becomes −4.4, so physics resumes with the ball falling.
            var oldForce = new Vector3(
                (end.x - startPosition.x) / addTime,
                (end.y - startPosition.y) / addTime - 0.5f * m_G * addTime,
                (end.z - startPosition.z) / addTime);
            var force = new Vector3(oldForce.x, oldForce.y + m_G * addTime, oldForce.z);
            ball.logicBall.force = force;
        }
    }
}
