/*
 * Moves a ball handler under player input and keeps the dribbling hand in step with the direction
 * the body faces. A facing yaw above 180 degrees means the left-hand dribble loop, otherwise the
 * right-hand one. When the facing crosses over, a change clip plays and the hand switches, and the
 * new loop resumes once the change clip ends. Bumping a teammate only slides the player aside,
 * while bumping an opponent builds a dribble interrupt or hold state name and starts the collide
 * action.
 */
using Assets.Scripts.Const;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Manager;
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
    public class PlayerDribble : PlayerAction
    {
        private const float TurnSpeed = 360f;
        private Transform m_PlayerTrans;

        public override void Awake()
        {
            base.Awake();

            actionType = PlayerActionType.Dribble;
			// Cached in Awake so the per-frame yaw checks reuse it.
			m_PlayerTrans = player.transform;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();

            PlayDribbleAnimation();
            player.logicPlayer.hasDribble = true;

            float curSpeed = player.logicPlayer.speed;
            // Playback is scaled from the logic speed once, at start; a speed of 3.6, for example,
            // plays the clip at 1.5x. OnActionEnd puts it back to 1.
            player.gameAnimator.speed = curSpeed / 2.4f; //动画的速度，2.4f为Dribble动画中讲好的标准速度，这个用于后续播放时候使动画速度适应逻辑层速度变化。
        }

        public override bool CanMove()
        {
            return true;
        }

        public override bool IsMoving()
        {
            return true;
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();

            var dir = player.logicPlayer.dir;
            // A collision ends the frame before movement and before the hand check, so no clip
            // switch happens on that frame.
            if (CheckCollision(dir)) return;
            float moveSpeed = player.logicPlayer.speed;
            if (dir != Vector2.zero)
            {
                ChangePosition(dir, moveSpeed);
                ChangeRotation(dir, TurnSpeed);
            }

            CheckDribbleAnimationChange();
        }

        private void PlayDribbleAnimation()
        {
            // Yaw exactly 180 counts as the right-hand side; the same test in
            // CheckDribbleAnimationChange keeps the two choices consistent.
            if (m_PlayerTrans.transform.localEulerAngles.y > 180)
            {
                player.PlayAnim(m_DribbleAnimation[0]);
                player.handWithBall = HandWithBall.LeftHand;
            }
            else
            {
                player.PlayAnim(m_DribbleAnimation[1]);
                player.handWithBall = HandWithBall.RightHand;
            }
        }

        private bool IsPlayDribbleAnimation()
        {
            bool isLeft = player.gameAnimator.IsPlayAnimation(m_DribbleAnimation[0]);
            bool isRight = player.gameAnimator.IsPlayAnimation(m_DribbleAnimation[1]);

            return isLeft || isRight;
        }

        private readonly string[] m_DribbleAnimation = {"dribble_forward_l", "dribble_forward_r"};

        /// <summary>
        /// Index 0 is the switch into the left-hand loop and index 1 the switch into the right-hand
        /// loop, in the same order as m_DribbleAnimation.
        /// </summary>
        private readonly string[] m_DribbleChangeAnimation = {"change_right_l_90", "change_left_r_90"};

        private void CheckDribbleAnimationChange()
        {
            // For each side: if the matching loop is playing, it restarts only after it completes.
            // If the opposite loop is playing, the code cuts straight to the change clip and
            // switches hand. Otherwise, for a change clip or anything else, it waits for that clip
            // to finish and then starts the matching loop. For example, yaw 270 during
            // dribble_forward_r plays change_right_l_90 and sets the left hand.
            if (m_PlayerTrans.transform.localEulerAngles.y > 180)
            {
                if (player.gameAnimator.IsPlayAnimation(m_DribbleAnimation[0]))
                {
                    if (NormalizedTime >= 1)
                    {
                        player.PlayAnim(m_DribbleAnimation[0]);
                    }
                }
                else if (player.gameAnimator.IsPlayAnimation(m_DribbleAnimation[1]))
                {
                    player.PlayAnim(m_DribbleChangeAnimation[0]);
                    player.handWithBall = HandWithBall.LeftHand;
                }
                else
                {
                    if (NormalizedTime >= 1)
                    {
                        player.PlayAnim(m_DribbleAnimation[0]);
                    }
                }
            }
            else
            {
                if (player.gameAnimator.IsPlayAnimation(m_DribbleAnimation[1]))
                {
                    if (NormalizedTime >= 1)
                    {
                        player.PlayAnim(m_DribbleAnimation[1]);
                    }
                }
                else if (player.gameAnimator.IsPlayAnimation(m_DribbleAnimation[0]))
                {
                    player.PlayAnim(m_DribbleChangeAnimation[1]);
                    player.handWithBall = HandWithBall.RightHand;
                }
                else
                {
                    if (NormalizedTime >= 1)
                    {
                        player.PlayAnim(m_DribbleAnimation[1]);
                    }
                }
            }
        }

        protected override void OnCollision(PlayerController otherPlayer)
        {
            base.OnCollision(otherPlayer);

            // Teammates cause no reaction; the dribbler just slides sideways at half its current
            // speed.
            if (otherPlayer.logicPlayer.GetTeamSide() == player.logicPlayer.GetTeamSide())
            {
                var collisionDir = GetCollisionMoveDir();
                var curSpeed = player.logicPlayer.speed;
                ChangePosition(collisionDir, curSpeed/2);
            }
            else
            {
                // LogicRule picks the outcome. Any result other than the interrupt prefix is
                // treated as a hold, and the hand holding the ball supplies the "l" or "r" suffix.
                string animState = LogicRule.GetDribbleCollision(player, otherPlayer);
                if (animState == PlayerCollide.DribbleInterruptPrefix)
                {
                    if (player.handWithBall == HandWithBall.LeftHand)
                        animState = PlayerCollide.DribbleInterruptPrefix + "l";
                    else
                        animState = PlayerCollide.DribbleInterruptPrefix + "r";
                }
                else
                {
                    if (player.handWithBall == HandWithBall.LeftHand)
                        animState = PlayerCollide.DribbleHoldPrefix + "l";
                    else
                        animState = PlayerCollide.DribbleHoldPrefix + "r";
                }

                // PlayerCollide plays its clip and picks its push from logicPlayer.animState when
                // it starts, so the state name is set first and the collide action is started
                // after it.
                player.UpdateAnimState(animState, false);
                player.CollideAct();
                PlayCollideEffect();
                AudioManager.Instance.PlayMatchSound(AudioConfig.collision[0]);
            }
        }

        private void PlayCollideEffect()
        {
            player.AddEffect("zd_ef_collision_001", new Vector3(0,1.25f,0), false, false);
        }

        /// <summary>
        /// Same rule as the defender's side-step: yaw minus 90 for input with positive x, otherwise
        /// yaw plus 90.
        /// </summary>
        private Vector2 GetCollisionMoveDir()
        {
            float yaw = m_PlayerTrans.localEulerAngles.y;
            if (player.logicPlayer.dir.x > 0)
            {
                yaw -= 90f;
            }
            else
            {
                yaw += 90f;
            }

            return MathUtil.GetVector2ByYaw(yaw);
        }

        public override bool CanInterrupt()
        {
            return true;
        }

        public override bool CanStolen()
        {
            return true;
        }

        public override void OnActionEnd()
        {
            base.OnActionEnd();

            // Restores the normal playback rate that OnActionStart scaled to the dribble speed, so
            // later actions do not inherit it.
            player.gameAnimator.speed = 1f;
        }
    }
}
