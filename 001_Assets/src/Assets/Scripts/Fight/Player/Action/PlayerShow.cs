/*
 * Plays a celebration. CalculatePlayerState randomly stores one of five celebration clip names in
 * logicPlayer.animState. OnActionStart plays that name and hides this player's name and power
 * views, every player's info, nearby players and the ball. OnActionEnd shows the views, info and
 * ball again, along with every other player. Each update switches to the idle clip near the end
 * and finishes the action whenever the match phase is not End.
 */
using System.Collections.Generic;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Fight.Match.Action;
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
    public class PlayerShow : PlayerAction
    {
        /// <summary>
        /// The five names CalculatePlayerState chooses from; the push pair below is not among its
        /// choices.
        /// </summary>
        private const string CelebrateLouder = "celebrate_louder";
        private const string CelebrateGun = "celebrate_gun";
        private const string CelebrateHandsup = "celebrate_handsup";
        private const string CelebrateProvoke = "celebrate_provoke";
        private const string CelebrateKill = "celebrate_kill";

        private const string CelebratePush = "celebrate_push";
        private const string CelebratePushed = "celebrate_pushed";
        
        public PlayerShow()
        {
        }

        public override void Awake()
        {
            base.Awake();
            actionType = PlayerActionType.Show;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            // Plays whatever animState holds, so CalculatePlayerState needs to have run first for
            // a celebration clip to play.
            PlayShowAnimation();
            if (player.nameView != null)
            {
                player.nameView.Hide();
            }

            if (player.powerView != null)
            {
                player.powerView.Hide();
            }

            HideAllPlayerInfo();
            HideNearbyPlayer();
            BallController.instance.Hide();
            player.HideDisturbArea();
        }

        private void HideAllPlayerInfo()
        {
            List<PlayerController> playerLists = MatchManager.Instance.PlayerList;
            for (int i = 0; i < playerLists.Count; i++)
            {
                PlayerController main = playerLists[i];
                main.HideInfo();
            }
        }

        /// <summary>
        /// Hides others inside a box around this player: less than 1 apart on X, with a Z offset
        /// between -4.5 and 0.5 (both exclusive). A player 0.5 to the side at Z offset -3 is
        /// hidden; one at Z offset +1 is not.
        /// </summary>
        private void HideNearbyPlayer()
        {
            List<PlayerController> playerLists = MatchManager.Instance.PlayerList;
            for (int i = 0; i < playerLists.Count; i++)
            {
                PlayerController main = playerLists[i];
                if (main != player)
                {
                    Vector3 otherPos = main.Position;
                    Vector3 pos = player.Position;
                    float x = Mathf.Abs(otherPos.x - pos.x);
                    float z = otherPos.z - pos.z;

                    if (x < 1 && z < 0.5f && z > -4.5f)
                    {
                        main.Hide();
                    }
                }
            }
        }
        
        

        private void PlayShowAnimation()
        {
            player.PlayAnim(player.logicPlayer.animState);
        }

        /// <summary>
        /// Scans the other side's list for the smallest ground distance; anyone 1000 or farther is
        /// ignored, so it returns null when no one is closer.
        /// </summary>
        private PlayerController GetNearestEnemy()
        {
            PlayerController nearestPlayer = null;
            float distance = 1000;
            List<PlayerController> playerLists = MatchManager.Instance.GetPlayerListBy(player.logicPlayer.otherSide);
            for (int i = 0; i < playerLists.Count; i++)
            {
                PlayerController main = playerLists[i];
                if (main != player)
                {
                    float d = MathUtil.DistanXz(player.Position, main.Position);
                    if (d < distance)
                    {
                        distance = d;
                        nearestPlayer = main;
                    }
                }
            }

            return nearestPlayer;
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            // Past 95% the idle clip starts, and the check keeps it from restarting every frame.
            if (NormalizedTime > 0.95f && !Util.IsPlayAnimation(player.gameAnimator, "move_idle"))
            {
                player.PlayAnim("move_idle");
            }
            // Outside the End phase, the action finishes on its first update.
            if (MatchManager.Instance.gamePhase != MatchGamePhase.End)
            {
                player.OnFinishSpecialAnimation();
            }
            
        }

        public override void OnActionEnd()
        {
            base.OnActionEnd();
            if (player.nameView != null)
            {
                player.nameView.Show();
            }

            if (player.powerView != null)
            {
                player.powerView.Show();
            }
            ShowAllPlayerInfo();
            ShowOtherPlayer();
            BallController.instance.Show();
        }

        /// <summary>
        /// Shows every other player, not only those HideNearbyPlayer hid.
        /// </summary>
        private void ShowOtherPlayer()
        {
            List<PlayerController> playerLists = MatchManager.Instance.PlayerList;
            for (int i = 0; i < playerLists.Count; i++)
            {
                PlayerController main = playerLists[i];
                if (main != player)
                {
                    main.Show();
                }
            }
        }

        private void ShowAllPlayerInfo()
        {
            List<PlayerController> playerLists = MatchManager.Instance.PlayerList;
            for (int i = 0; i < playerLists.Count; i++)
            {
                PlayerController main = playerLists[i];
                main.ShowInfo();
            }
        }

        public override void CalculatePlayerState()
        {
            base.CalculatePlayerState();
            // Random.Range with ints excludes the upper bound, so index runs from 0 to 4 and every
            // case sets a name.
            int index = Random.Range(0, 5);
                switch (index)
                {
                    case 0:
                        player.logicPlayer.animState = CelebrateLouder;
                        break;
                    case 1:
                        player.logicPlayer.animState = CelebrateGun;
                        break;
                    case 2:
                        player.logicPlayer.animState = CelebrateHandsup;
                        break;
                    case 3:
                        player.logicPlayer.animState = CelebrateProvoke;
                        break;
                    case 4:
                        player.logicPlayer.animState = CelebrateKill;
                        break;
                }
        }
    }
}
