/*
 * Maps the three action buttons to off-ball moves for the local hero. Holding button 1 starts a
 * pick-and-roll, and releasing it sets the pick-and-roll to end half a second later. Button 2 asks
 * for the ball. Button 3 toggles a dash: it cancels a running dash, or starts one along the stick
 * when the stick is off-centre and power is at least 4000. The start, update and end hooks grey
 * out button 1 below 5000 power, and the end hook also drops a running pick-and-roll to idle.
 */
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Fight.Match.Action;
using Assets.Scripts.Fight.Player.Action;
using UnityEngine;

namespace Assets.Scripts.Fight.UI.FightCommand
{
    public class FightTeammateOwnBallCommandAction : FightCommandAction
    {
        /// <summary>
        /// Mirrors whether button 1 is currently disabled, so SetEnableBtn is called only when the
        /// state changes.
        /// </summary>
        private bool m_IsBtn1Gray;

        public override void Init()
        {
            fightCommandType = FightCommandType.TeammateOwnBall;
        }

        public override void OnDownBtn1()
        {
            base.OnDownBtn1();
            var player = MatchManager.Instance.hero;
            player.PickRollAct();
        }

        public override void OnUpBtn1()
        {
            base.OnUpBtn1();
            var player = MatchManager.Instance.hero;
            // Releasing sets the pick-and-roll's end time to 0.5 s after the release instead of
            // stopping it at once.
            if (player != null && player.curPlayerAct.actionType == PlayerActionType.PickRoll)
            {
                var act = player.curPlayerAct as PlayerPickRoll;
                act.pickRollEndTime = Time.time + 0.5f;
            }
        }

        public override void OnDownBtn2()
        {
            base.OnDownBtn2();
            var player = MatchManager.Instance.hero;
            player.AskBallAct();
        }

        public override void OnDownBtn3()
        {
            base.OnDownBtn3();
            var player = MatchManager.Instance.hero;
            //冲刺得取消
            if (player.curPlayerAct.actionType == PlayerActionType.MoveDash)
            {
                var moveDashAct = player.curPlayerAct as PlayerMoveDash;
                if (moveDashAct != null)
                {
                    moveDashAct.StopMoveDash();
                }
                return;
            }
            // A centred stick gives no dash direction, so nothing happens; otherwise power must be
            // at least 4000.
            if (player.logicPlayer.dir != Vector2.zero)
            {
                if (player.logicPlayer.Power >= 4000)
                {
                    player.MoveDashAct(player.logicPlayer.dir);
                }
            }
        }

        /// <summary>
        /// Toggles button 1 only when power crosses 5000, for example greying it when power drops
        /// from 5200 to 4800 and enabling it again on the way back up.
        /// </summary>
        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            var hero = MatchManager.Instance.hero;
            if (hero.logicPlayer.Power < 5000)
            {
                if (!m_IsBtn1Gray)
                {
                    m_IsBtn1Gray = true;
                    FightCommandChangeController.instance.SetEnableBtn(1, false);
                }
            }
            else if (m_IsBtn1Gray)
            {
                m_IsBtn1Gray = false;
                FightCommandChangeController.instance.SetEnableBtn(1, true);
            }
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            var hero = MatchManager.Instance.hero;
            if (hero.logicPlayer.Power < 5000)
            {
                m_IsBtn1Gray = true;
                FightCommandChangeController.instance.SetEnableBtn(1, false);
            }
            else
            {
                m_IsBtn1Gray = false;
                if (MatchManager.Instance.gamePhase == MatchGamePhase.Progress)
                {
                    FightCommandChangeController.instance.SetEnableBtn(1, true);
                }
            }
        }

        /// <summary>
        /// Leaving this command set stops a pick-and-roll in progress by switching to idle, then
        /// always re-enables button 1.
        /// </summary>
        public override void OnActionEnd()
        {
            base.OnActionEnd();
            var hero = MatchManager.Instance.hero;
            if (hero != null && hero.curPlayerAct.actionType == PlayerActionType.PickRoll)
            {
                hero.IdleAct();
            }
            m_IsBtn1Gray = false;
            FightCommandChangeController.instance.SetEnableBtn(1, true);
        }
    }
}
