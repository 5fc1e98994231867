/*
 * Handles passing, in two phases. CalculatePlayerState decides the pass: it picks the receiver,
 * grades the pass type from distance and rule rolls, and may swap in an interceptor. It writes all
 * of this to the shared LogicBall, syncs it, and stores the matching clip in animState.
 * OnActionStart relies on those values, so it has to run afterwards. It plays the clip and aims at
 * whoever toPlayerLocation now names. Each update turns the passer toward that player and releases
 * the ball once per action on the host, at a point that depends on the clip. The action finishes
 * at 95%.
 */
using Assets.Scripts.Const;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Manager;
using Assets.Scripts.Utils;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
    public class PlayerPass : PlayerAction
    {
        private const float TurnSpeed = 900;
        private static readonly string m_PassChestAnim = "stand_pass_chest";
        private static readonly string m_PassBadAnim = "stand_pass_bad";
        private static readonly string m_PassBadOverAnim = "stand_pass_bad_over";
        private static readonly string m_PassOverAnim = "stand_pass_over";

        private bool m_HasPass;
        /// <summary>
        /// Direction to the receiver, or to the interceptor if one was chosen, fixed at start.
        /// </summary>
        private Vector2 m_TargetPlayerDir;

        public PlayerPass()
        {
        }

        public override void Awake()
        {
            base.Awake();
            actionType = PlayerActionType.Pass;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            ResetStatu();
            PlayPassAnimation();
            PlayerController targetPlayer = MatchManager.Instance.GetPlayerByLocation(BallController.instance.logicBall.toPlayerLocation);
            m_TargetPlayerDir = new Vector2(targetPlayer.transform.position.x - player.Position.x, targetPlayer.transform.position.z - player.Position.z);
        }

        private void ResetStatu()
        {
            m_HasPass = false;
        }

        private void PlayPassAnimation()
        {
            player.PlayAnim(player.logicPlayer.animState);
        }

        private int GetPassType(PlayerController targetPlayer)
        {
            // Pass types: under 6.5 apart, 1 is a chest pass and 2 a bad one. Farther, 5 is a
            // failed pass, 4 a bad one and 3 an overhead pass. For long passes, failure is rolled
            // first, so a failed pass is never also graded bad.
            float distance = MathUtil.DistanXz(player.transform.position, targetPlayer.transform.position);
            if (distance < 6.5f)
            {
                bool bad = LogicRule.IsPassBad(player, distance);
                if (bad)
                {
                    return 2;
                }
                return 1;
            }
            else
            {
                bool fail = LogicRule.IsPassFail(player, distance);
                if (fail)
                {
                    return 5;
                }
                bool bad = LogicRule.IsPassBad(player, distance);
                if (bad)
                {
                    return 4;
                }
                return 3;
            }
        }

        private void PassBall()
        {
            MatchManager.Instance.mainBall.Pass(player.logicPlayer.info.location, player.logicPlayer.actType);
            AudioManager.Instance.PlayRandomMatchSound(AudioConfig.pass);
        }

        public PlayerController GetTargetPlayerController()
        {
            // Picks a receiver in three rounds: the nearest teammate inside the front check (angle
            // argument 60), then the nearest teammate anywhere, then the nearest other player of
            // either side. Only players closer than 100 qualify. If nobody does, the result is
            // null.
            List<PlayerController> players = MatchManager.Instance.PlayerList;
            float minDistance = 100;
            PlayerController targetPlayer = null;
            for (int i = 0; i < players.Count; i++)
            {
                PlayerController target = players[i];
                if (target.logicPlayer.info.location != player.logicPlayer.info.location && target.logicPlayer.GetTeamSide() == player.logicPlayer.GetTeamSide() && MathUtil.IsPlayerInFrontOfOtherPlayer(player.transform, target.transform, 60))
                {
                    float dis = MathUtil.DistanXz(player.Position, target.Position);
                    if (dis < minDistance)
                    {
                        minDistance = dis;
                        targetPlayer = target;
                    }
                }
            }
            if (targetPlayer != null)
            {
                return targetPlayer;
            }

            // minDistance is still 100 here, because the first round found nobody.
            for (int i = 0; i < players.Count; i++)
            {
                PlayerController target = players[i];
                if (target.logicPlayer.info.location != player.logicPlayer.info.location && target.logicPlayer.GetTeamSide() == player.logicPlayer.GetTeamSide())
                {
                    float dis = MathUtil.DistanXz(player.Position, target.Position);
                    if (dis < minDistance)
                    {
                        minDistance = dis;
                        targetPlayer = target;
                    }
                }
            }
            if (targetPlayer != null)
            {
                return targetPlayer;
            }

            for (int i = 0; i < players.Count; i++)
            {
                PlayerController target = players[i];
                if (target.logicPlayer.info.location != player.logicPlayer.info.location)
                {
                    float dis = MathUtil.DistanXz(player.Position, target.Position);
                    if (dis < minDistance)
                    {
                        minDistance = dis;
                        targetPlayer = target;
                    }
                }
            }
            return targetPlayer;
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            // Turns at rate 900 toward the receiver while the pass plays.
            ChangeRotation(m_TargetPlayerDir, TurnSpeed);
            // Each pass clip releases the ball at its own point: chest 41%, bad 35%, bad overhead
            // 37%, overhead 55%.
            if (Util.IsPlayAnimation(player.gameAnimator, m_PassChestAnim) && NormalizedTime > 0.41f)
            {
                TryPassBall();
            }
            if (Util.IsPlayAnimation(player.gameAnimator, m_PassBadAnim) && NormalizedTime > 0.35f)
            {
                TryPassBall();
            }
            if (Util.IsPlayAnimation(player.gameAnimator, m_PassBadOverAnim) && NormalizedTime > 0.37f)
            {
                TryPassBall();
            }
            if (Util.IsPlayAnimation(player.gameAnimator, m_PassOverAnim) && NormalizedTime > 0.55f)
            {
                TryPassBall();
            }
            if (NormalizedTime > 0.95f)
            {
                player.OnFinishSpecialAnimation();
            }
        }

        private void TryPassBall()
        {
            // Only the host side releases the ball, and only once per pass.
            if (!m_HasPass && player.logicPlayer.IsHost())
            {
                m_HasPass = true;
                PassBall();
            }
        }

        public override void CalculatePlayerState()
        {
            base.CalculatePlayerState();
            LogicBall logicBall = BallController.instance.logicBall;
            PlayerController targetPlayer;
            // An AI passer keeps the receiver already on the ball state; a human passer gets the
            // nearest fitting player from GetTargetPlayerController.
            if (player.logicPlayer.IsAi())
            {
                targetPlayer = MatchManager.Instance.GetPlayerByLocation(logicBall.toPlayerLocation);
            }
            else
            {
                targetPlayer = GetTargetPlayerController();
            }
            int passType = GetPassType(targetPlayer);
            PlayerController intercepPlayer = null;
            // Only short passes (types 1 and 2) can be intercepted.
            if (passType == 2 || passType == 1)
            {
                intercepPlayer = CheckIntercept(targetPlayer);
            }
            logicBall.passType = passType;
            logicBall.playerLocation = player.logicPlayer.info.location;
            if (intercepPlayer != null)
            {
                // A successful interception makes the defender the ball's destination, so the pass
                // animation and ball flight go to them.
                logicBall.toPlayerLocation = intercepPlayer.logicPlayer.info.location;
            }
            else
            {
                logicBall.toPlayerLocation = targetPlayer.logicPlayer.info.location;
            }
            logicBall.playerActType = PlayerActionType.Pass;
            // Ball state is synced before the clip is stored, with type, passer, receiver and
            // action already set.
            LogicManager.Instance.SyncBallState();

            player.logicPlayer.animState = GetPassAnimation(passType);
        }

        private PlayerController CheckIntercept(PlayerController targetPlayer)
        {
            List<PlayerController> players = MatchManager.Instance.GetPlayerListBy(player.logicPlayer.otherSide);
            for (int i = 0; i < players.Count; i++)
            {
                PlayerController intercepPlayer = players[i];
                // A defender qualifies if they are within 0.5 of the passing line and more than 2
                // from the passer. Angles under 90 degrees at both the passer and the target mean
                // the defender stands between them, not behind either. The first opponent in list
                // order who also passes IsInterceptSuccess wins.
                float intercpetDistance = MathUtil.PointToStraightlineDistance(player.Position, targetPlayer.Position, intercepPlayer.Position);
                float playerDistance = MathUtil.DistanXz(player.Position, intercepPlayer.Position);
                if (intercpetDistance < 0.5f && playerDistance > 2f)
                {
                    Vector3 oneTotwo = targetPlayer.Position - player.Position;
                    Vector3 oneTothree = intercepPlayer.Position - player.Position;
                    Vector3 twoToOne = player.Position - targetPlayer.Position;
                    Vector3 twoTothree = intercepPlayer.Position - targetPlayer.Position;
                    float angle1 = MathUtil.GetXzRotateAngle(oneTotwo, oneTothree);
                    float angle2 = MathUtil.GetXzRotateAngle(twoToOne, twoTothree);
                    if (Mathf.Abs(angle1) < 90 && Mathf.Abs(angle2) < 90 && LogicRule.IsInterceptSuccess(player, intercepPlayer))
                    {
                        return intercepPlayer;
                    }
                }
            }
            return null;
        }

        private string GetPassAnimation(int passType)
        {
            // Failed (5) and bad long (4) passes share the bad overhead clip; unknown types fall
            // back to the chest pass.
            switch (passType)
            {
                case 1:
                    return m_PassChestAnim;
                case 2:
                    return m_PassBadAnim;
                case 5:
                    return m_PassBadOverAnim;
                case 4:
                    return m_PassBadOverAnim;
                case 3:
                    return m_PassOverAnim;
                default:
                    return m_PassChestAnim;
            }
        }
    }
}
