/*
 * Handles plain running. Each frame it moves and turns the player along the logic direction at the
 * logic speed, with the clip speed scaled to match. If the base collision check reports a hit,
 * movement is skipped for that frame, and OnCollision sidesteps the player instead. After moving,
 * it switches to guarding or defending as soon as the marked opponent holds the ball.
 */
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
    public class PlayerMove : PlayerAction
    {
        private const float TurnSpeed = 360f;
        private const string MoveAnim = "move_forward";
        private const string MoveNoballAnim = "move_forward";

        private Transform m_PlayerTrans;

        public PlayerMove()
        {
        }

        public override void Awake()
        {
            base.Awake();
            actionType = PlayerActionType.Move;
            m_PlayerTrans = player.transform;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            player.PlayAnim(MoveAnim);
            float speed = player.logicPlayer.speed;
            // Scales the run clip to the move speed, e.g. speed 6 plays it at 2x. OnActionEnd
            // restores 1.
            player.gameAnimator.speed = speed / 3f;
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            Vector2 dir = player.logicPlayer.dir;
            // A blocked frame skips both the move and the defence check.
            if (CheckCollision(dir))
            {
                return;
            }
            float speed = player.logicPlayer.speed;
            if (dir != Vector2.zero)
            {
                ChangePosition(dir, speed);
                ChangeRotation(dir, TurnSpeed);
            }
            CheckNeedDefence();
        }

        private void CheckNeedDefence()
        {
            // Only reacts when the mark has the ball: close enough to be in the defence area means
            // GuardAct, otherwise DefenceAct.
            if (player.markPlayer != null)
            {
                bool hasBall = player.markPlayer.HasBall();
                if (hasBall)
                {
                    if (Util.IsInDefenceArea(player.markPlayer, player))
                    {
                        player.GuardAct();
                    }
                    else
                    {
                        player.DefenceAct();
                    }
                }
            }
        }

        private Vector2 GetCollisionMoveDir()
        {
            // Side-step direction is 90 degrees off the current facing: to one side when the input
            // x is positive, to the other side otherwise.
            float yRotation = m_PlayerTrans.localEulerAngles.y;
            if (player.logicPlayer.dir.x > 0f)
            {
                yRotation -= 90f;
            }
            else
            {
                yRotation += 90f;
            }
            return MathUtil.GetVector2ByYaw(yRotation);
        }

        protected override void OnCollision(PlayerController otherPlayer)
        {
            base.OnCollision(otherPlayer);
            Vector2 dir = GetCollisionMoveDir();
            float speed = player.logicPlayer.speed;
            // Slides around the other player at half the move speed instead of stopping.
            ChangePosition(dir, speed / 2);
        }

        private bool IsPlayMoveAnimation()
        {
            return Util.IsPlayAnimation(player.gameAnimator, MoveAnim);
        }

        /// <summary>
        /// Running can always be redirected or interrupted, and counts as moving.
        /// </summary>
        public override bool CanMove()
        {
            return true;
        }

        public override bool CanInterrupt()
        {
            return true;
        }

        public override bool IsMoving()
        {
            return true;
        }

        public override void OnActionEnd()
        {
            base.OnActionEnd();
            player.gameAnimator.speed = 1;
        }
    }
}
