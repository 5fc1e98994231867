/*
 * Performs a diving grab at the ball. On start it faces the ball, fixes a flat direction toward
 * where the ball is at that moment, and plays the dive clip with an effect. While the dive clip
 * runs, the player slides along that fixed direction and tries to take the ball. When the clip
 * ends, a success or fail clip is chosen from whether the player holds the ball, and the action
 * finishes after that follow-up clip.
 */
using Assets.Scripts.Const;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Ball.Action;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Manager;
using Assets.Scripts.Utils;
using DG.Tweening;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
    public class PlayerDive : PlayerAction
    {
        private const string PickupDive = "pickup_dive";
        private const string PickupDiveSucc = "pickup_dive_succ";
        private const string PickupDiveFail = "pickup_dive_fail";

        private bool m_HasCatchedBall;

        private Vector2 m_MoveDirection;

        private float m_MoveSpeed = 3.5f;

        private bool m_HasPlayDiveSound = false;

        public override void Awake()
        {
            base.Awake();

            actionType = PlayerActionType.Dive;
            
        }

        private void ResetStatu()
        {
            m_HasCatchedBall = false;
            m_HasPlayDiveSound = false;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();

            ResetStatu();
            PlayDiveAnimation();
            LookAtBall();
            GetMoveDirection();
            PlayDiveEffect();
        }

        private void PlayDiveEffect()
        {
            player.AddEffect("zd_ef_pickup_001", Vector3.zero,true, true);
        }

        private void GetMoveDirection()
        {
            var ballPos = BallController.instance.transform.position;

            var targetVec = ballPos - player.transform.position;

            m_MoveDirection = new Vector2(targetVec.x, targetVec.z);
            // Computed once at start, so the dive does not follow a ball that moves afterwards. A
            // ball straight above the player gives a zero vector and no slide.
            m_MoveDirection = m_MoveDirection.normalized;
        }

        private void LookAtBall()
        {
            var ballPos = BallController.instance.transform.position;
            ballPos = new Vector3(ballPos.x, 0, ballPos.z);
            player.transform.LookAt(ballPos);
        }

        private void PlayDiveAnimation()
        {
            player.PlayAnim(PickupDive);
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();

            if (player.gameAnimator.IsPlayAnimation(PickupDive))
            {
                if (NormalizedTime >= 1)
                {
                    // HasBall, not m_HasCatchedBall, decides the follow-up, so the result follows
                    // actual ball ownership.
                    if (player.HasBall())
                    {
                        player.PlayAnim(PickupDiveSucc);
                    }
                    else
                    {
                        player.PlayAnim(PickupDiveFail);
                    }
                }
                else
                {
                    TryCatchBall();
                    ChangePosition(m_MoveDirection, m_MoveSpeed);
                }

                // Fires on any frame past 35% of the dive clip; the flag in PlayDiveSound keeps it
                // to one sound per dive.
                if (NormalizedTime > 0.35f)
                {
                    PlayDiveSound();
                }
            }
            else
            {
                // Any clip other than the dive, in practice the success or fail follow-up, ends
                // the action when it completes.
                if (NormalizedTime >= 1)
                {
                    player.OnFinishSpecialAnimation();
                }
            }
        }

        private void PlayDiveSound()
        {
            if (!m_HasPlayDiveSound)
            {
                m_HasPlayDiveSound = true;
            
                AudioManager.Instance.PlayRandomMatchSound(AudioConfig.dive);
            }
        }

        private void TryCatchBall()
        {
            // A catch is tried only while the ball is not attached, is within 0.5 of the ball
            // point on the ground plane, and is below 0.5 in height.
            if (!m_HasCatchedBall
                && BallController.instance.logicBall.actType != BallActionType.Attach
                && MathUtil.DistanXz(BallController.instance.transform.position, player.ballPoint.transform.position) < 0.5f)
            {
                if (BallController.instance.transform.position.y < 0.5f)
                {

                    // A failed roll leaves the flag false, so IsDiveSuccess is asked again on
                    // every later frame in which the conditions still hold. Only a success stops
                    // further tries, and only the host sends the request.
                    m_HasCatchedBall = LogicRule.IsDiveSuccess(player);
					
                    if (m_HasCatchedBall && player.logicPlayer.IsHost())
                    {
                        LogicManager.Instance.ReqDive(player.logicPlayer.info.location);
                    }
                }
            }
        }
    }
}
