/*
 * Ask-for-ball action. On start it plays the ask animation, shows the pass effect 2.25 above the
 * player and records the ask time. Each update turns the player toward whoever holds the ball at
 * 360 degrees per second. Once NormalizedTime passes 0.95, it reports the special animation
 * finished.
 */
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Manager;
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
    public class PlayerAskBall : PlayerAction
    {
        private const string AskballL = "askball_l";
        private const string EffPass = "ef_pass";
        public override void Awake()
        {
            base.Awake();
            actionType = PlayerActionType.AskBall;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            player.PlayAnim(AskballL);
            PlayAskBallEffect();
            // Uses Time.time, the scaled game clock.
            player.lastAskballTime = Time.time;
        }

        private void PlayAskBallEffect()
        {
            player.AddEffect(EffPass, new Vector3(0, 2.25f, 0), false, false, null);
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            LookAtMarkPlayer();
            if (NormalizedTime > 0.95f)
            {
                player.OnFinishSpecialAnimation();         
            }
        }

        private void LookAtMarkPlayer()
        {
            PlayerController ballOwner = BallController.instance.owner;
            // With no ball owner the player keeps its current facing.
            if (ballOwner != null)
            {
                Vector3 dir = ballOwner.transform.position - player.Position;
                ChangeRotation(new Vector2(dir.x, dir.z), 360f);
            }
        }
    }
}
