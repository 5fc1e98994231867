/*
 * Starts an overtime period: on start it sets the Game action's leftMatchTime to totalExtraTime,
 * shows match tip "2" and refreshes the time display through LuaManager. Two seconds later, a
 * vp_Timer callback returns the ball to manual control at its current playerLocation with no
 * player action, interrupts all players and, on Pve maps, calls SimMatchState(2) on the game
 * action. OnActionEnd cancels that timer, so ending the phase within the two seconds skips the
 * callback.
 */
using UnityEngine;
using Assets.Scripts.Fight.Camera;
using DG.Tweening;
using Assets.Scripts.Fight.Player;
using Conf;
using Assets.Scripts.Utils;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Match.Action;
using Assets.Scripts.Manager;

namespace Assets.Scripts.Fight.Match.Action
{
    /// <summary>
    /// 加时开始
    /// </summary>
    public class MatchExtraAction : MatchAction
    {
        vp_Timer.Handle m_Timer;
        public override void Init()
        {
            base.Init();
            actType = MatchActType.Extra;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();

            var gameAct = MatchManager.Instance.matchActDict[MatchActType.Game] as MatchGameAction;
            gameAct.leftMatchTime = gameAct.totalExtraTime;
            LuaManager.Instance.ShowMatchTip("2");
            LuaManager.Instance.UpdateLeftMatchTime();
            m_Timer = new vp_Timer.Handle();
            vp_Timer.In(2f, () => {
                MatchManager.Instance.mainBall.ChangeToManual(MatchManager.Instance.mainBall.logicBall.playerLocation, Player.Action.PlayerActionType.None);
                MatchManager.Instance.InteruptAllPlayer();
                if (MatchManager.Instance.mapType == MapType.Pve)
                    gameAct.SimMatchState(2);
            }, m_Timer);
        }

        public override void OnActionEnd()
        {
            base.OnActionEnd();
            m_Timer.Cancel();
        }
    }
}
