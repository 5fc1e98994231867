/*
 * Ball state for a vertical jump. The ball rises from an upward start speed under a smoothed
 * gravity term, and once its vertical velocity turns downward it is handed to the physics ball
 * with a small downward force.
 */
using System;
using UnityEngine;
using Assets.Scripts.Fight.Player.Action;

namespace Assets.Scripts.Fight.Ball.Action
{
    public class BallJumpAction : BallAction
    {
        // 跳起时间
        private float m_JumpTime = 1.3f;
        // 重力加速度
        private readonly float m_G = -9.8f;
        // 初速度
        private Vector3 m_JumpSpeed = Vector3.zero;
        // 加速度
        private Vector3 m_Gravity = Vector3.zero;
        // 飞行时间
        private float m_Time = 0;
        public BallJumpAction() { }

        public override void Init(BallController ballController)
        {
            base.Init(ballController);
            actionType = BallActionType.Jump;
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            if (m_Gravity.y + m_JumpSpeed.y < 0f)
            {
                var position = ball.Position;
                var force = new Vector3(0, -2.1f, 0);
                ball.ChangeToPhysicsBall(position, force, 0, PlayerActionType.None);
            }
            else
            {
                m_Time += Time.deltaTime;
                // Averages the new gravity velocity G·t with the previous value; with 0.02 s
                // frames the first step gives (−0.196 + 0) / 2 = −0.098.
                m_Gravity.y = (m_G * m_Time + m_Gravity.y) / 2;
                ball.transform.Translate((m_JumpSpeed + m_Gravity) * Time.deltaTime, Space.World);
            }
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            m_Time = 0;
            m_Gravity = Vector3.zero;
            // Upward speed 0.5 × 9.8 × 1.3 = 6.37, which under plain gravity returns to the start
            // height after m_JumpTime seconds.
            m_JumpSpeed = new Vector3(0.0f, -0.5f * m_G * m_JumpTime, 0);
            this.ball.owner = null;
        }
    }
}
