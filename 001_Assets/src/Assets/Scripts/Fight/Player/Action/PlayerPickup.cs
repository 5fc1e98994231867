/*
 * Picks up the ball. The clip is chosen from the ball's height, and the player turns toward the
 * ball until it is attached. At a point that depends on the clip, the ball is attached to this
 * player once. In a synced PvP match the host side then sends a pickup request. At 95% the player
 * holds the ball if there is no input direction and the ball is in hand; otherwise the action
 * finishes.
 */
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
    public class PlayerPickup : PlayerAction
    {
        private const float TurnSpeed = 480;
        private static readonly string m_PickTopAnim = "pick_top";
        private static readonly string m_PickLowAnim = "pick_low";
        private static readonly string m_PickMiddleAnim = "pick_middle";
        private static readonly string m_PickHighAnim = "pick_high";

        /// <summary>
        /// Guards AttachBall so it runs once per pickup, and also stops LookAtBall and marks
        /// whether the end request is needed.
        /// </summary>
        private bool m_HasAttachBall;

        public PlayerPickup()
        {
        }

        public override void Awake()
        {
            base.Awake();
            actionType = PlayerActionType.Pickup;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            ResetStatu();
            PlayPickupBallAnimation();
        }

        private void ResetStatu()
        {
            m_HasAttachBall = false;
        }

        private void PlayPickupBallAnimation()
        {
            Vector3 ballPos = BallController.instance.transform.position;
            // Heights: under 0.5 low, under 1.5 middle, under 1.8 high, and top above that. For
            // example, a ball at y 1.6 gives pick_high.
            if (ballPos.y < 0.5f)
            {
                player.PlayAnim(m_PickLowAnim);
            }
            else if (ballPos.y < 1.5f)
            {
                player.PlayAnim(m_PickMiddleAnim);
            }
            else if (ballPos.y < 1.8f)
            {
                player.PlayAnim(m_PickHighAnim);
            }
            else
            {
                player.PlayAnim(m_PickTopAnim);
            }
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            if (!m_HasAttachBall)
            {
                LookAtBall();
            }
            // Each clip catches at its own point: low 30%, middle 33%, high 57%, top 38%.
            if (Util.IsPlayAnimation(player.gameAnimator, m_PickLowAnim) && NormalizedTime > 0.3f)
            {
                AttachBall();
            }
            if (Util.IsPlayAnimation(player.gameAnimator, m_PickMiddleAnim) && NormalizedTime > 0.33f)
            {
                AttachBall();
            }
            if (Util.IsPlayAnimation(player.gameAnimator, m_PickHighAnim) && NormalizedTime > 0.57f)
            {
                AttachBall();
            }
            if (Util.IsPlayAnimation(player.gameAnimator, m_PickTopAnim) && NormalizedTime > 0.38f)
            {
                AttachBall();
            }
            if (NormalizedTime > 0.95f)
            {
                // A player who stands still with the ball goes straight into holding it.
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

        private void LookAtBall()
        {
            Vector3 ballPos = BallController.instance.transform.position - player.transform.position;
            Vector2 ballDir = new Vector2(ballPos.x, ballPos.z);
            ChangeRotation(ballDir, TurnSpeed);
        }

        private void AttachBall()
        {
            if(!m_HasAttachBall)
            {
                m_HasAttachBall = true;
                // Attaching also sends the pickup request, so in a synced PvP match the host can
                // send it twice, here and again in OnActionEnd.
                BallController.instance.Attach(player.logicPlayer.info.location, player.logicPlayer.actType, true);
                ReqPickupResult();
            }
        }

        private void ReqPickupResult()
        {
            // Sent only by the host, in PvP, and only while the current match phase needs syncing.
            if (player.logicPlayer.IsHost() && MatchManager.Instance.mapType == MapType.Pvp && MatchManager.Instance.curMatchAct.NeedSync())
            {
                Singleton<Logic.LogicManager>.Instance.ReqPickupSuccess();
            }
        }

        public override void OnActionEnd()
        {
            base.OnActionEnd();
            // Sent on end only after the catch, never for a ball that was not attached.
            if (m_HasAttachBall)
            {
                ReqPickupResult();
            }
        }
    }
}
