/*
 * Button behaviour while the ball is loose: button 1 rebounds, button 2 dives or chips out, and
 * button 3 boxes out or toggles a dash, depending on the hero's career. A box out lasts while
 * button 3 is held; releasing it, or leaving this action, calls EndBoxout.
 */
using UnityEngine;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Fight.Player;
using Assets.Scripts.Fight.Player.Action;
using Assets.Scripts.Fight.Logic;

namespace Assets.Scripts.Fight.UI.FightCommand
{
    public class FightNoneOwnBallCommandAction : FightCommandAction
    {
        public override void Init()
        {
            fightCommandType = FightCommandType.NoneOwnBall; 
        }

        public override void OnDownBtn1()
        {
            base.OnDownBtn1();
            var controller = MatchManager.Instance.hero;
            controller.ReboundAct();
        }

        public override void OnDownBtn2()
        {
            base.OnDownBtn2();
            var controller = MatchManager.Instance.hero;
            // Pg and Sg dive, and every other career chips out.
            if(controller.logicPlayer.career == CareerType.Pg || controller.logicPlayer.career == CareerType.Sg)
            {
                controller.DiveAct();
            }
            else
            {
                controller.ChipoutAct();
            }
        }

        public override void OnDownBtn3()
        {
            base.OnDownBtn3();
            var controller = MatchManager.Instance.hero;
            // Pf and C box out toward the current move direction. Other careers use the same dash
            // toggle as the enemy-ball action, which needs a nonzero direction and Power of at
            // least 4000.
            if (controller.logicPlayer.career == CareerType.Pf || controller.logicPlayer.career == CareerType.C)
            {
                controller.BoxoutAct(controller.logicPlayer.dir);
            }
            else
            {
                //加速
                if (controller.curPlayerAct.actionType == PlayerActionType.MoveDash)
                {
                    var playerMove = controller.curPlayerAct as PlayerMoveDash;
                    if (playerMove != null)
                    {
                        playerMove.StopMoveDash();
                    }
                }
                else
                {
                    if (controller.logicPlayer.dir != Vector2.zero && controller.logicPlayer.Power >= 4000)
                    {
                        controller.MoveDashAct(controller.logicPlayer.dir);
                    }
                }
            }
        }

        public override void OnUpBtn3()
        {
            base.OnUpBtn3();
            EndBoxout();
        }

        /// <summary>
        /// Switching to another action also ends a box out, so it cannot carry over.
        /// </summary>
        public override void OnActionEnd()
        {
            base.OnActionEnd();
            EndBoxout();
        }

        void EndBoxout()
        {
            var controller = MatchManager.Instance.hero;
            if (controller != null)
            {
                // Acts only if the current act is still Boxout. The hero then idles when there is
                // no direction, or moves along the current direction.
                if (controller.curPlayerAct.actionType == PlayerActionType.Boxout)
                {
                    if (controller.logicPlayer.dir == Vector2.zero)
                    {
                        controller.IdleAct();
                    }
                    else
                    {
                        controller.MoveAct(controller.logicPlayer.dir);
                    }
                }
            }
        }
    }
}
