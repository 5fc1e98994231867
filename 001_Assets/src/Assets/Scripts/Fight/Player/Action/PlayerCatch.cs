/*
 * Receives a pass: picks a catch clip, attaches the ball once the clip passes a set point, and
 * then hands off to holding or ends. On start, LookAtBall decides whether to keep turning toward
 * the ball, and PlayCatchAnimation picks a clip from the ball's passType, the movement input, the
 * ball's angle from facing and its height. Each update turns if needed and attaches the ball at a
 * normalized-time threshold fixed for each clip. A running catch keeps following the current
 * input. At 0.95 a standing player with the ball goes to HoldAct, and any other case finishes the
 * special animation.
 */
using Assets.Scripts.Const;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Ball.Action;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Manager;
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
    public class PlayerCatch : PlayerAction
    {
        /// <summary>
        /// Turn rate passed to ChangeRotation, both for facing the ball and for steering during a
        /// running catch.
        /// </summary>
        private const float TurnSpeed = 360f;

        /// <summary>
        /// Clips for passType 2, 4 and 5; they are chosen before movement or angle is looked at.
        /// </summary>
        private const string StandPassinBad = "stand_passin_bad";
        private const string StandPassinBadOver = "stand_passin_bad_over";
        private const string StandPassinmissBadOver = "stand_passinmiss_bad_over";

        /// <summary>
        /// Running catch clips, picked by front, left or right and by whether the ball is above
        /// height 2.
        /// </summary>
        private const string RunPassinOevrF = "run_passin_oevr_f";
        private const string RunPassinNFront = "run_passin_n_front";
        private const string RunPassinOevrL = "run_passin_oevr_l";
        private const string RunPassinNLeft = "run_passin_n_left";
        private const string RunPassinOevrR = "run_passin_oevr_r";
        private const string RunPassinNRight = "run_passin_n_right";
        private const string StandPassinOverF = "stand_passin_over_f";
        private const string StandPassinF = "stand_passin_f";
        private const string StandPassinL = "stand_passin_l";
        private const string StandPassinR = "stand_passin_r";

        /// <summary>
        /// Prefix shared by every running catch clip, so OnActionUpdate can apply movement to all
        /// of them.
        /// </summary>
        private const string RunPassinPrefix = "run_passin";
        /// <summary>
        /// Zero means no turning toward the ball during the catch.
        /// </summary>
        private Vector2 m_BallDirection;
        /// <summary>
        /// Stops the ball being attached again on later frames, since the thresholds stay true for
        /// the rest of the clip.
        /// </summary>
        private bool m_HasAttachBall;

        public PlayerCatch()
        {
        }

        public override void Awake()
        {
            base.Awake();
            actionType = PlayerActionType.Catch;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            ResetStatu();
            LookAtBall();
            PlayCatchAnimation();
            // The player is put on the ground before the first update.
            player.DownToGround();
            player.lastAskballTime = 0f;
        }

        private void ResetStatu()
        {
            m_HasAttachBall = false;
        }

        private void PlayCatchAnimation()
        {
            var dir = player.logicPlayer.dir;
            // World-space height above which the over-the-head variants are used.
            var ballHeight = 2;
            var passType = BallController.instance.logicBall.passType;
            if (passType == 2)
            {
                player.PlayAnim(StandPassinBad);
            }
            else if (passType == 4)
            {
                player.PlayAnim(StandPassinBadOver);
            }
            else if (passType == 5)
            {
                player.PlayAnim(StandPassinmissBadOver);
            }
            else if (dir != Vector2.zero)
            {
                var ballPosition = BallController.instance.Position;
                // The ball's signed angle from facing on the XZ plane. Within plus or minus 30
                // counts as front, -30 or less as left and 30 or more as right. For example, a
                // ball at -45 while running gives a left clip.
                var direction = MathUtil.GetXzRotateAngle(player.transform.forward, ballPosition - player.transform.position);
                if (direction < 30 && direction > -30)
                {
                    player.PlayAnim(ballPosition.y > ballHeight ? RunPassinOevrF : RunPassinNFront);
                }
                else if (direction <= -30)
                {
                    player.PlayAnim(ballPosition.y > ballHeight ? RunPassinOevrL : RunPassinNLeft);
                }
                else if (direction >= 30)
                {
                    player.PlayAnim(ballPosition.y > ballHeight ? RunPassinOevrR : RunPassinNRight);
                }
            }
            else
            {
                var ballPosition = BallController.instance.Position;
                var direction = MathUtil.GetXzRotateAngle(player.transform.forward, ballPosition - player.transform.position);
                // passType 3 forces the front standing clip whatever the angle. The standing side
                // clips have no high variant, so ball height only matters in front.
                if ((direction < 30 && direction > -30) || passType == 3)
                {
                    player.PlayAnim(ballPosition.y > ballHeight ? StandPassinOverF : StandPassinF);
                }
                else if (direction <= -30)
                {
                    player.PlayAnim(StandPassinL);
                }
                else if (direction >= 30)
                {
                    player.PlayAnim(StandPassinR);
                }
            }
        }

        private void LookAtBall()
        {
            int passType = BallController.instance.logicBall.passType;
            // Pass types 2, 4 and 5 always turn the player toward the ball.
            bool isForceStopPass = passType == 5 || passType == 2 || passType == 4;
            // A standing receiver also turns, unless passType is 1.
            bool isGetPassAndStop = player.logicPlayer.dir == Vector2.zero && !(passType == 1);
            if (isForceStopPass || isGetPassAndStop)
            {
                var ballPosition = BallController.instance.transform.position;
                // The direction is sampled once, from where the ball is at action start; later
                // ball movement does not update it.
                m_BallDirection = new Vector2(ballPosition.x - player.transform.position.x, ballPosition.z - player.transform.position.z);
            }
            else
            {
                m_BallDirection = Vector2.zero;
            }
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            if (m_BallDirection != Vector2.zero)
            {
                ChangeRotation(m_BallDirection, TurnSpeed);
            }

            // Each clip has its own attach point in normalized time. Whichever clip is playing
            // triggers AttachBall once its threshold is passed, and the flag inside makes later
            // frames no-ops.
            if (Util.IsPlayAnimation(player.gameAnimator, RunPassinOevrF) && NormalizedTime > 0.3f)
            {
                AttachBall();
            }
            if (Util.IsPlayAnimation(player.gameAnimator, RunPassinOevrL) && NormalizedTime > 0.3f)
            {
                AttachBall();
            }
            if (Util.IsPlayAnimation(player.gameAnimator, RunPassinOevrR) && NormalizedTime > 0.3f)
            {
                AttachBall();
            }
            if (Util.IsPlayAnimation(player.gameAnimator, RunPassinNFront) && NormalizedTime > 0.3f)
            {
                AttachBall();
            }
            if (Util.IsPlayAnimation(player.gameAnimator, RunPassinNLeft) && NormalizedTime > 0.3f)
            {
                AttachBall();
            }
            if (Util.IsPlayAnimation(player.gameAnimator, RunPassinNRight) && NormalizedTime > 0.3f)
            {
                AttachBall();
            }
            if (Util.IsPlayAnimation(player.gameAnimator, StandPassinOverF) && NormalizedTime > 0.29f)
            {
                AttachBall();
            }
            if (Util.IsPlayAnimation(player.gameAnimator, StandPassinF) && NormalizedTime > 0.13f)
            {
                AttachBall();
            }
            if (Util.IsPlayAnimation(player.gameAnimator, StandPassinL) && NormalizedTime > 0.2f)
            {
                AttachBall();
            }
            if (Util.IsPlayAnimation(player.gameAnimator, StandPassinR) && NormalizedTime > 0.19f)
            {
                AttachBall();
            }
            if (Util.IsPlayAnimation(player.gameAnimator, StandPassinBad) && NormalizedTime > 0.10f)
            {
                AttachBall();
            }
            if (Util.IsPlayAnimation(player.gameAnimator, StandPassinBadOver) && NormalizedTime > 0.06f)
            {
                AttachBall();
            }
            if (Util.IsPlayAnimation(player.gameAnimator, StandPassinmissBadOver))
            {
            }
            // Running catches re-read input direction and speed every frame, so the player keeps
            // moving and steering while catching; with zero input the player stays put.
            if (Util.IsPlayAnimationLike(player.gameAnimator, RunPassinPrefix))
            {
                var dir = player.logicPlayer.dir;
                var speed = player.logicPlayer.speed;
                if (dir != Vector2.zero)
                {
                    ChangePosition(dir, speed);
                    ChangeRotation(dir, TurnSpeed);
                }
            }

            if (NormalizedTime > 0.95f)
            {
                // Standing still with the ball goes into the hold act, while moving or without the
                // ball ends the special animation.
                if (player.logicPlayer.dir == Vector2.zero && player.HasBall())
                {
                    player.HoldAct();
                }
                else
                {
                    player.OnFinishSpecialAnimation();
                }
            }
        }

        private void AttachBall()
        {
            if (!m_HasAttachBall)
            {
                m_HasAttachBall = true;
                // The ball is attached to this player's location and act type, then the impact
                // effect and a random catch sound play, all once per action.
                BallController.instance.Attach(player.logicPlayer.info.location, player.logicPlayer.actType, true);
                BallController.instance.AddEffect("zd_ef_bang", null);
                SingletonMonoBehavior<AudioManager>.Instance.PlayRandomMatchSound(AudioConfig.catchBall);
            }
        }
    }
}
