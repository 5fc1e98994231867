/*
 * Sets a pick-and-roll screen. The host drains power while the screen is held, and when power is
 * gone it switches to moving or idling. Each frame, any opponent running into the screener
 * triggers OnCollision. The screener then plays a left or right reaction, and the host side of the
 * runner is knocked into a collide action. The screen ends once pickRollEndTime has passed while
 * the base pickroll clip plays.
 */
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Utils;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
    public class PlayerPickRoll : PlayerAction
    {
        private const string Pickroll = "pickroll";
        private const string PickrollLeft = "pickroll_left";
        private const string PickrollRight = "pickroll_right";
        public const string PickrolldstF = "pickrolldst_f";
        public const string PickrolldstB = "pickrolldst_b";
        public const string PickrolldstL = "pickrolldst_l";
        public const string PickrolldstR = "pickrolldst_r";

        /// <summary>
        /// Set from outside the action. 0 means no end time yet, and OnActionStart clears it.
        /// </summary>
        public float pickRollEndTime;

        private float m_LastUpdatePowerTime;

        public PlayerPickRoll()
        {
        }

        public override void Awake()
        {
            base.Awake();
            actionType = PlayerActionType.PickRoll;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            ResetStatu();
            PlayPickRollAnimation();
        }

        private void ResetStatu()
        {
            pickRollEndTime = 0;
        }

        private void PlayPickRollAnimation()
        {
            player.PlayAnim(Pickroll);
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            UpdatePower();
            // An exhausted screener has already been switched to another action, so the rest of
            // this update is skipped.
            if (!CheckPower())
            {
                return;
            }
            if (CheckPickRollCollision())
            {
                return;
            }
            // Waits for a reaction clip to return to the base pickroll clip before ending the
            // screen.
            if (pickRollEndTime > 0 && (Time.time - pickRollEndTime > 0) && Util.IsPlayAnimation(player.gameAnimator, Pickroll))
            {
                player.OnFinishSpecialAnimation();
            }
            // After a reaction clip, the screener goes back to the base screen pose.
            if (Util.IsPlayAnimation(player.gameAnimator, PickrollLeft) || Util.IsPlayAnimation(player.gameAnimator, PickrollRight))
            {
                if (NormalizedTime > 0.95f)
                {
                    player.PlayAnim(Pickroll);
                }
            }
        }

        private bool CheckPower()
        {
            if (player.logicPlayer.IsHost() && player.logicPlayer.Power <= 0)
            {
                if (player.logicPlayer.dir != Vector2.zero)
                {
                    player.MoveAct(player.logicPlayer.dir);
                }
                else
                {
                    player.IdleAct();
                }
                return false;
            }
            return true;
        }

        private void UpdatePower()
        {
            if (player.logicPlayer.IsHost())
            {
                if (Time.time - m_LastUpdatePowerTime > 0.1f)
                {
                    m_LastUpdatePowerTime = Time.time;
                    // The host takes 300 power for each gap longer than 0.1 s, so about 3000 per
                    // second at most.
                    player.logicPlayer.Power -= 300;
                }
            }
        }

        private bool CheckPickRollCollision()
        {
            List<PlayerController> players = MatchManager.Instance.PlayerList;
            for (int i = 0; i < players.Count; i++)
            {
                PlayerController other = players[i];
                // Counts only opponents within 0.5 who are moving, whose direction of travel is
                // toward the screener (angle 90), and who are not boxing out.
                if (other != player && other.logicPlayer.GetTeamSide() != player.logicPlayer.GetTeamSide() && MathUtil.DistanXz(other.Position, player.Position) < 0.5f)
                {
                    if (other.logicPlayer.dir != Vector2.zero)
                    {
                        Vector3 oneTotwo = player.Position - other.Position;
                        if (MathUtil.IsInFrontOfMoveDir(other.logicPlayer.dir, oneTotwo, 90f) && other.curPlayerActType != PlayerActionType.Boxout)
                        {
                            OnCollision(other);
                        }
                    }
                }
            }
            // Always returns false, so OnActionUpdate carries on after a collision.
            return false;
        }

        protected override void OnCollision(PlayerController otherPlayer)
        {
            base.OnCollision(otherPlayer);
            Vector3 otherPlayerPos = otherPlayer.Position;
            // The screener's reaction clip matches the side the runner hit.
            if (MathUtil.IsInRightHand(player.transform, otherPlayerPos))
            {
                player.PlayAnim(PickrollRight);
            }
            else
            {
                player.PlayAnim(PickrollLeft);
            }
            // The knock-down is decided only on the host side of the runner.
            if (otherPlayer.logicPlayer.IsHost())
            {
                Vector3 otherToPlayer = Util.Yzero(player.Position - otherPlayerPos);

                Vector3 vec1 = Util.Yzero(otherPlayer.transform.forward);
                Vector3 vec2 = Util.Yzero(otherToPlayer);
                // Angle between the runner's facing and the direction to the screener. [-45,45) is
                // front, [45,135) right, 135 or more in either direction back, and the rest left.
                // For example, 100 degrees gives pickrolldst_r.
                float angle = MathUtil.GetXzRotateAngle(vec1, vec2);
                string animState;
                if (angle >= -45 && angle < 45)
                {
                    animState = PickrolldstF;
                }
                else if (angle >= 45 && angle < 135)
                {
                    animState = PickrolldstR;
                }
                else if ((angle >= 135 && angle <= 180) || (angle <= -135 && angle >= -180))
                {
                    animState = PickrolldstB;
                }
                else
                {
                    animState = PickrolldstL;
                }
                otherPlayer.UpdateAnimState(animState, false);
                otherPlayer.CollideAct();
            }
        }
    }
}
