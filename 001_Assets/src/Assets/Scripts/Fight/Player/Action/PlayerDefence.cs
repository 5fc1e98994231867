/*
 * Moves a defender each frame relative to the opponent it is marking. A collision reported by
 * CheckCollision ends the frame. On the host, the action ends when there is no mark, the ball is
 * loose and not being passed, or the ball belongs to the defender's own team; it switches to
 * guarding once the mark is within defence range near the end of a clip. Otherwise the angle
 * between the input and the line to the mark picks one of four stepping clips and movements, or
 * idle facing the mark when there is no input.
 */
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Ball.Action;
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
    public class PlayerDefence : PlayerAction
    {
        private const float SpeedForward = 2.4f;

        private const float SpeedBackup = 2.4f;

        private const float SpeedLeft = 2.4f;

        private const float SpeedRight = 2.4f;

        /// <summary>
        /// Degrees per second passed to ChangeRotation when turning toward the input or toward the
        /// mark.
        /// </summary>
        private const float TurnSpeed = 270;

        private const string DefenceIdle = "defence_idle";

        private const string DefenceBack = "defence_back";

        private const string DefenceRight = "defence_right";

        private const string DefenceLeft = "defence_left";

        private const string DefenceForward = "defence_forward";

        public override void Awake()
        {
            base.Awake();

            actionType = PlayerActionType.Defence;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();

            player.PlayAnim(DefenceIdle);
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();

            var dir = player.logicPlayer.dir;
            // Checked only while there is input. When CheckCollision reports a hit, the rest of
            // the frame, including the host checks, is skipped.
            if (dir != Vector2.zero && CheckCollision(dir))
            {
                return;
            }
            // Ending the action or switching to guard is decided only on the host; other clients
            // keep moving the defender by the same rules below.
            if (player.logicPlayer.IsHost())
            {
                var ballPlayer = BallController.instance.owner;
                if (player.markPlayer == null
                    || (ballPlayer == null 
                        && BallController.instance.curBallActType != BallActionType.Pass)
                    || (ballPlayer != null 
                        && ballPlayer.logicPlayer.GetTeamSide() == player.logicPlayer.GetTeamSide()))
                {
                    player.OnFinishSpecialAnimation();
                    return;
                }
                // The clip fraction must pass 0.9, so guarding starts only near the end of a clip
                // loop rather than mid-step.
                if (NormalizedTime.GetFraction() > 0.9 && player.markPlayer.IsInDefenceArea(player))
                {
                    player.GuardAct();
                    return;
                }
            }

            // Non-host paths can reach here without a mark, and everything below reads the mark's
            // position.
            if (player.markPlayer == null)
            {
                return;
            }

            //而每当防守的人点下方向时
            //自己就开始只朝着防守方向走，慢慢移动，但是自动对准防的人，防止干扰站位
            if (dir == Vector2.zero)
            {
                // Idle is restarted only after the current step clip is 90% through, so releasing
                // input does not cut a step short.
                if (!player.gameAnimator.IsPlayAnimation(DefenceIdle) && NormalizedTime.GetFraction() > 0.9)
                {
                    player.PlayAnim(DefenceIdle);
                }
                LookAtMarkPlayer();
            }
            else
            {
                //我们需要知道防守方向和我自己的positon与 markplayer position连线夹角，用来区分后退前进等
                //向量a
                var lineVec = player.markPlayer.transform.position - player.transform.position;
                //向量b
                var op = dir;
                // Signed XZ angle from the line to the mark to the input. |angle| ≥ 135 steps
                // back, 45 to 135 on either side steps sideways, and |angle| ≤ 45 steps forward;
                // at exactly ±45 the forward branch wins, and at exactly ±135 the back branch
                // does.
                var angle = MathUtil.GetXzRotateAngle(lineVec, new Vector3(op.x, 0, op.y));

                //防守方向与自己角色到防守对象的连线夹角
                if (Mathf.Abs(angle) >= 135)
                {
                    // A new step clip starts only when the current clip is past 90% or idle is
                    // playing, and the same clip is never restarted, so holding a direction does
                    // not retrigger the animation every frame.
                    if (NormalizedTime.GetFraction() > 0.9 || player.gameAnimator.IsPlayAnimation(DefenceIdle))
                    {
                        if (!player.gameAnimator.IsPlayAnimation(DefenceBack))
                        {
                            player.PlayAnim(DefenceBack);
                        }
                    }
                    // Backward and forward steps keep the body facing the mark's ground point,
                    // while the sideways cases turn toward the input instead.
                    player.transform.LookAt(player.markPlayer.transform.position.Yzero());
                    ChangePosition(dir, SpeedBackup);
                }
                else if (angle < -45 && angle > -135)
                {
                    if (NormalizedTime.GetFraction() > 0.9 || player.gameAnimator.IsPlayAnimation(DefenceIdle))
                    {
                        if (!player.gameAnimator.IsPlayAnimation(DefenceRight))
                        {
                            player.PlayAnim(DefenceRight);
                        }
                    }
                    ChangeRotation(dir, TurnSpeed);
                    ChangePosition(dir, SpeedLeft);
                }
                else if (angle > 45 && angle < 135)
                {
                    if (NormalizedTime.GetFraction() > 0.9 || player.gameAnimator.IsPlayAnimation(DefenceIdle))
                    {
                        if (!player.gameAnimator.IsPlayAnimation(DefenceLeft))
                        {
                            player.PlayAnim(DefenceLeft);
                        }
                    }
                    ChangeRotation(dir, TurnSpeed);
                    ChangePosition(dir, SpeedRight);
                }
                else if (Mathf.Abs(angle) <= 45)
                {
                    if (NormalizedTime.GetFraction() > 0.9 || player.gameAnimator.IsPlayAnimation(DefenceIdle))
                    {
                        if (!player.gameAnimator.IsPlayAnimation(DefenceForward))
                        {
                            player.PlayAnim(DefenceForward);
                        }
                    }
                    player.transform.LookAt(player.markPlayer.transform.position.Yzero());
                    ChangePosition(dir, SpeedForward);
                }
                
            }
        }

        /// <summary>
        /// Side-step direction for collisions: yaw minus 90 when the input points toward positive
        /// x, otherwise yaw plus 90, including for zero input. For example, yaw 30 with dir.x 1
        /// gives -60.
        /// </summary>
        private Vector2 GetCollisionMoveDir()
        {
            float yaw = player.transform.localEulerAngles.y;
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

        protected override void OnCollision(PlayerController otherPlayer)
        {
            base.OnCollision(otherPlayer);

            var collisionDir = GetCollisionMoveDir();
            // Slides at a fixed 1.2, whatever the input speed.
            ChangePosition(collisionDir, 1.2f);
        }

        private void LookAtMarkPlayer()
        {
            var lineVec = player.markPlayer.transform.position - player.transform.position;
            ChangeRotation(new Vector2(lineVec.x, lineVec.z), TurnSpeed);
        }

        /// <summary>
        /// Defence can always be moved, interrupted and counts as moving.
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
    }
}
