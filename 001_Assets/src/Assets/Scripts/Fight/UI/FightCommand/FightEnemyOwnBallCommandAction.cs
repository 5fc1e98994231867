/*
 * Button behaviour while an opponent holds the ball: button 1 blocks, button 2 steals, and button
 * 3 toggles a dash.
 */
using UnityEngine;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Fight.Player;
using Assets.Scripts.Fight.Player.Action;

namespace Assets.Scripts.Fight.UI.FightCommand
{
    public class FightEnemyOwnBallCommandAction : FightCommandAction
    {
        public override void Init()
        {
            fightCommandType = FightCommandType.EnemyOwnBall;
        }

        public override void OnDownBtn1()
        {
            base.OnDownBtn1();
            var playerController = MatchManager.Instance.hero;
            playerController.BlockAct();
        }

        public override void OnDownBtn2()
        {
            base.OnDownBtn2();
            var playerController = MatchManager.Instance.hero;
            playerController.StealAct();
        }

        public override void OnDownBtn3()
        {
            base.OnDownBtn3();
            //加速
            var playerController = MatchManager.Instance.hero;
            // A running dash is stopped. Otherwise a dash starts only with a nonzero move
            // direction and Power of at least 4000, so with Power 3999 or no direction the press
            // does nothing.
            if(playerController.curPlayerAct.actionType == PlayerActionType.MoveDash)
            {
                var playerMove = playerController.curPlayerAct as PlayerMoveDash;
                if (playerMove != null)
                {
                    playerMove.StopMoveDash();
                }
            }
            else
            {
                if (playerController.logicPlayer.dir != Vector2.zero && playerController.logicPlayer.Power >= 4000)
                {
                    playerController.MoveDashAct(playerController.logicPlayer.dir);
                }
            }
        }
    }
}
