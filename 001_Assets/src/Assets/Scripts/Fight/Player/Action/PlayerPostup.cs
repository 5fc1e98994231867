/*
 * Drives a post-up move. A windup animation is chosen by the ball hand. If the player is pushing a
 * direction and had enough power at the start, a turn-through animation follows that slides and
 * spins the player around a direction toward the basket. OnActionStart plays the windup and
 * records whether a breakout is allowed. OnActionUpdate branches on which animation is playing and
 * on its normalized time. The basket vector captured at breakout is shared state that later
 * turn-through frames rotate from, and the turn sound is guarded so it plays once per action.
 */
using Assets.Scripts.Const;
using Assets.Scripts.Fight.Field;
using Assets.Scripts.Manager;
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
    public class PlayerPostup : PlayerAction
    {
        /// <summary>
        /// Windup clips; PlayPostupAnimation picks the left one when the ball is in the left hand
        /// and the right one in every other case.
        /// </summary>
        private const string PostWindupLeft = "post_windup_left";
        private const string PostWindupRight = "post_windup_right";

        /// <summary>
        /// Turn-through clips: the middle word is the ball hand, and the trailing l or r follows
        /// the sign of the angle computed in OnActionUpdate (positive gives l, zero or negative
        /// gives r).
        /// </summary>
        private const string PostThLeftL = "post_th_left_l";
        private const string PostThLeftR = "post_th_left_r";
        private const string PostThRightL = "post_th_right_l";
        private const string PostThRightR = "post_th_right_r";


        /// <summary>
        /// Vector from the player to the basket ground center, taken once when the breakout begins;
        /// later frames rotate this fixed vector instead of recomputing it as the player moves.
        /// </summary>
        private Vector3 m_BasketNetDirection;

        /// <summary>
        /// Decided only at action start, so power that changes during the windup does not change
        /// whether a breakout can happen.
        /// </summary>
        private bool m_CanBreak;
        private bool m_HasPlayPostupSound;

        public PlayerPostup()
        {
        }

        public override void Awake()
        {
            base.Awake();
            actionType = PlayerActionType.Postup;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            PlayPostupAnimation();
            // Breakout needs more than 5000 power; at exactly 5000 the windup simply ends the
            // action.
            m_CanBreak = player.logicPlayer.Power > 5000;
            ResetStatu();
        }

        private void ResetStatu()
        {
            m_HasPlayPostupSound = false;
        }

        /// <summary>
        /// Only the host deducts the 4000 power; on other sides this method leaves Power unchanged.
        /// </summary>
        private void UsePower()
        {
            if (player.logicPlayer.IsHost())
            {
                player.logicPlayer.Power -= 4000;
            }
        }

        private void PlayPostupAnimation()
        {
            if (player.handWithBall == HandWithBall.LeftHand)
            {
                player.PlayAnim(PostWindupLeft);
            }
            else
            {
                player.PlayAnim(PostWindupRight);
            }
        }

        /// <summary>
        /// The flag is cleared in ResetStatu; each turn-through clip calls this every frame of its
        /// last phase, and only the first call plays a sound.
        /// </summary>
        private void PlayPostupTurnSound()
        {
            if (!m_HasPlayPostupSound)
            {
                m_HasPlayPostupSound = true;
                AudioManager.Instance.PlayRandomMatchSound(AudioConfig.postupTurn);
            }
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            // Windup phase: nothing happens until past 90% of the clip, then the player either
            // breaks out or the action finishes.
            if (Util.IsPlayAnimation(player.gameAnimator, PostWindupLeft) ||
                Util.IsPlayAnimation(player.gameAnimator, PostWindupRight))
            {
                if (NormalizedTime > 0.90f)
                {
                    var dir = player.logicPlayer.dir;
                    // Both an input direction and the power check from OnActionStart are required;
                    // otherwise OnFinishSpecialAnimation ends the move after the windup.
                    if (dir != Vector2.zero && m_CanBreak)
                    {
                        UsePower();

                        m_BasketNetDirection = FieldConst.BasketNetGroundCenter - player.Position;
                        // The input is lifted to the XZ plane (dir.y becomes z) and compared with
                        // the basket vector; only the sign of the angle is used, to pick the l or
                        // r clip.
                        float angle = MathUtil.GetXzRotateAngle(new Vector3(dir.x,0,dir.y),m_BasketNetDirection);
                        if (angle > 0)
                        {
                            if (player.handWithBall == HandWithBall.LeftHand)
                            {
                                player.PlayAnim(PostThLeftL);
                            }
                            else
                            {
                                player.PlayAnim(PostThRightL);
                            }
                        }
                        else
                        {
                            if (player.handWithBall == HandWithBall.LeftHand)
                            {
                                player.PlayAnim(PostThLeftR);
                            }
                            else
                            {
                                player.PlayAnim(PostThRightR);
                            }
                        }
                    }
                    else
                    {
                        player.OnFinishSpecialAnimation();
                    }
                }
            }
            else
            {
                // Turn-through phases: a first window slides at speed 6 along the basket vector
                // rotated 90 degrees and spins at 1080. From a later point the player slides at 8
                // along a 15 degree rotation, turns at 360 and plays the turn sound. The l clips
                // rotate by -90 and -15, the r clips by +90 and +15.
                if (Util.IsPlayAnimation(player.gameAnimator, PostThLeftL))
                {
                    if (NormalizedTime > 0.2f && NormalizedTime < 0.36f)
                    {
                        Vector2 dir = MathUtil.RotateAngle(Util.XzToVector2(m_BasketNetDirection), -90);
                        ChangePosition(dir, 6);
                        ChangeRotation(dir,1080);
                    }

                    if (NormalizedTime > 0.4f)
                    {
                        Vector2 dir = MathUtil.RotateAngle(Util.XzToVector2(m_BasketNetDirection), -15);
                        ChangePosition(dir, 8);
                        ChangeRotation(dir,360);
                        PlayPostupTurnSound();
                    }
                }

                if (Util.IsPlayAnimation(player.gameAnimator, PostThRightL))
                {
                    // The right-hand l clip and the left-hand r clip use later windows (0.37 to
                    // 0.6, then past 0.65) than the other two (0.2 to 0.36, then past 0.4);
                    // between windows neither ChangePosition nor ChangeRotation is called.
                    if (NormalizedTime > 0.37f && NormalizedTime < 0.6f)
                    {
                        Vector2 dir = MathUtil.RotateAngle(Util.XzToVector2(m_BasketNetDirection), -90);
                        ChangePosition(dir, 6);
                        ChangeRotation(dir,1080);
                    }
                    
                    if (NormalizedTime > 0.65f)
                    {
                        Vector2 dir = MathUtil.RotateAngle(Util.XzToVector2(m_BasketNetDirection), -15);
                        ChangePosition(dir, 8);
                        ChangeRotation(dir,360);
                        PlayPostupTurnSound();
                    }
                }

                if (Util.IsPlayAnimation(player.gameAnimator, PostThLeftR))
                {
                    if (NormalizedTime > 0.37f && NormalizedTime < 0.6f)
                    {
                        Vector2 dir = MathUtil.RotateAngle(Util.XzToVector2(m_BasketNetDirection), 90);
                        ChangePosition(dir, 6);
                        ChangeRotation(dir,1080);
                    }
                    
                    if (NormalizedTime > 0.65f)
                    {
                        Vector2 dir = MathUtil.RotateAngle(Util.XzToVector2(m_BasketNetDirection), 15);
                        ChangePosition(dir, 8);
                        ChangeRotation(dir,360);
                        PlayPostupTurnSound();
                    }
                }

                if (Util.IsPlayAnimation(player.gameAnimator, PostThRightR))
                {
                    if (NormalizedTime > 0.2f && NormalizedTime < 0.36f)
                    {
                        Vector2 dir = MathUtil.RotateAngle(Util.XzToVector2(m_BasketNetDirection), 90);
                        ChangePosition(dir, 6);
                        ChangeRotation(dir,1080);
                    }

                    if (NormalizedTime > 0.4f)
                    {
                        Vector2 dir = MathUtil.RotateAngle(Util.XzToVector2(m_BasketNetDirection), 15);
                        ChangePosition(dir, 8);
                        ChangeRotation(dir,360);
                        PlayPostupTurnSound();
                    }
                }

                // Shared end check for whichever turn-through clip is playing; this else branch is
                // reached by any clip that is not a windup.
                if (NormalizedTime > 0.96f)
                {
                    player.OnFinishSpecialAnimation();
                }
            }
        }
    }
}
