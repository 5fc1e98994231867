/*
 * Handles sprinting. It plays the dash clip with a speed-up effect and drains the host player's
 * power over time. It plays a 180-degree turn clip when the input direction reverses sharply, and
 * stops once input is released or power runs out. m_LastDir carries the previous frame's direction
 * so each update can measure how much the input turned. Movement is paused while the turn clip
 * plays. The action ends after the stop clip reaches 95%.
 */
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
    public class PlayerMoveDash : PlayerAction
    {
        private const string MoveDashAnim = "move_dash";
        public const string MoveStopDash = "move_stop_dash";
        private const string MoveDashTurn180RAnim = "move_dash_turn_180_r";
        private const string MoveDashTurnPrefix = "move_dash_turn_180";

        private Vector2 m_LastDir;
        /// <summary>
        /// Time of the last power drain. It starts at 0, so the first host update of a match drains
        /// right away.
        /// </summary>
        private float m_LastUpdatePowerTime;

        private Transform m_PlayerTrans;

        public PlayerMoveDash()
        {
        }

        public override void Awake()
        {
            base.Awake();
            actionType = PlayerActionType.MoveDash;
            m_PlayerTrans = player.GetComponent<Transform>();
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            player.PlayAnim(MoveDashAnim);
            PlayDashEffect();
            m_LastDir = player.logicPlayer.dir;
            float speed = player.logicPlayer.speed;
            // Clip speed follows the logic speed, e.g. speed 9 plays the dash at 2x.
            player.gameAnimator.speed = speed / 4.5f;
        }

        private void PlayDashEffect()
        {
            player.AddEffect("zd_ef_speedup_001", new Vector3(0f, 0.5f, 0f), false, true, OnSpeedupEffectLoad);
        }

        private void OnSpeedupEffectLoad()
        {
            // When this callback runs after the dash has already ended, the effect is removed
            // here, because OnActionEnd's removal may have come before the effect existed.
            if (player.curPlayerActType != PlayerActionType.MoveDash)
                player.RemoveEffect("zd_ef_speedup_001");
        }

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

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();

            Vector2 dir = player.logicPlayer.dir;

            // m_LastDir is replaced every frame, so only a sharp change between two frames counts.
            // For example, going from (1,0) to (-1,0) is 180 degrees and triggers the turn.
            float angle = Vector2.Angle(dir, m_LastDir);
            m_LastDir = dir;
            if (angle > 90f)
            {
                // Looks at a point one frame's travel ahead along the new direction, so the player
                // snaps to face it before the turn clip plays.
                Vector2 offset = dir * Time.deltaTime * player.logicPlayer.speed;
                Vector3 nextPos = m_PlayerTrans.transform.position;
                nextPos += new Vector3(offset.x, 0, offset.y);
                m_PlayerTrans.transform.LookAt(nextPos);
                player.PlayAnim(MoveDashTurn180RAnim);
            }

            // While the turn clip plays the player is not moved; at 90% the dash clip resumes.
            if (Util.IsPlayAnimationLike(player.gameAnimator, MoveDashTurnPrefix))
            {
                if (NormalizedTime > 0.9f)
                {
                    player.PlayAnim(MoveDashAnim);
                }
            }
            else
            {
                float speed = player.logicPlayer.speed;
                if (dir != Vector2.zero)
                {
                    ChangePosition(dir, speed);
                    ChangeRotation(dir, 360f);
                }
            }
            UpdatePower();
            // Released input or spent power starts the stop clip. The check keeps it from
            // restarting every frame, which would reset its progress and stop the end check below
            // from ever passing.
            if (dir == Vector2.zero || player.logicPlayer.Power <= 0)
            {
                if (!Util.IsPlayAnimation(player.gameAnimator, MoveStopDash))
                {
                    player.PlayAnim(MoveStopDash);
                }
            }
            if (Util.IsPlayAnimation(player.gameAnimator, MoveStopDash) && NormalizedTime > 0.95f)
            {
                player.OnFinishSpecialAnimation();
            }
        }

        /// <summary>
        /// Lets other code end the dash through the same stop clip instead of cutting it off.
        /// </summary>
        public void StopMoveDash()
        {
            if (!Util.IsPlayAnimation(player.gameAnimator, MoveStopDash))
            {
                player.PlayAnim(MoveStopDash);
            }
        }

        private void UpdatePower()
        {
            if (player.logicPlayer.IsHost())
            {
                if (Time.time - m_LastUpdatePowerTime > 0.1f)
                {
                    m_LastUpdatePowerTime = Time.time;
                    // The host takes 1100 power for each gap longer than 0.1 s, so about 11000 per
                    // second at most.
                    player.logicPlayer.Power -= 1100;
                }
            }
        }

        public override void OnActionEnd()
        {
            base.OnActionEnd();
            player.RemoveEffect("zd_ef_speedup_001");
            player.gameAnimator.speed = 1f;
        }
    }
}
