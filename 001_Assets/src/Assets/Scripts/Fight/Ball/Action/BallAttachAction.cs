/*
 * Ball state for when a player holds the ball. On start it resolves the receiver from the logic
 * ball's player location, attaches the ball to them and makes them the owner. It may show a
 * three-point-line effect and toggles the disturb area of the hero's mark player. The location is
 * stored so OnActionEnd detaches the same player and removes the effect.
 */
using System;
using UnityEngine;
using Assets.Scripts.Fight.Player;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Fight.Field;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Player.Action;

namespace Assets.Scripts.Fight.Ball.Action
{
    public class BallAttachAction : BallAction
    {
        // 当前接球者位置信息
        private int m_PlayerLocation;
        public BallAttachAction() { }

        public override void Init(BallController ballController)
        {
            base.Init(ballController);
            actionType = BallActionType.Attach;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            // Runs before ball.owner is reassigned below, so StolenAct plays on the previous
            // holder; it is skipped when the stealing location is the hero's.
            if (ball.logicBall.playerActType == PlayerActionType.Steal && ball.logicBall.playerLocation != Global.Instance.heroLocation && ball.logicBall.IsNeedSync())
            {
                ball.owner.StolenAct();
            }

            // Saved so OnActionEnd detaches this player even if the logic ball's location has
            // changed since.
            m_PlayerLocation = ball.logicBall.playerLocation;
            PlayerController target = MatchManager.Instance.GetPlayerByLocation(m_PlayerLocation);// 当前玩家控制器
            target.AttachBall(); // 接住球
            TeamSide attachPlayerSide = target.logicPlayer.GetTeamSide();// 接球者所在阵营
            TeamSide heroSide = MatchManager.Instance.hero.logicPlayer.GetTeamSide();// 主角所在阵营

            // The effect appears only when a hero-side player gains the ball from the side
            // currently shooting, while outside the three-point area and off training maps, and
            // not through a chip-out or intercept.
            if (attachPlayerSide != MatchManager.Instance.curShootSide &&
                MatchManager.Instance.curShootSide != TeamSide.None &&
                attachPlayerSide == heroSide &&
                !FieldAreaCheckUtil.IsInThreePointArea(target.Position) &&
                MatchManager.Instance.mapType != MapType.Train &&
                target.curPlayerActType != PlayerActionType.Chipout &&
                target.curPlayerActType != PlayerActionType.Intercept)
            {
                MatchManager.Instance.AddEffect("threepointline", MatchManager.Instance.fieldObj.transform, new Vector3(0,0.1f,13.8f), -1f);
            }

            ball.owner = target;

            ShowDisturbArea();
        }

        /// <summary>
        /// 展示普通防守区域
        /// </summary>
        private void ShowDisturbArea()
        {
            PlayerController attacher = ball.owner;//接球者
            PlayerController hero = MatchManager.Instance.hero;//当前主角
            // When opponents hold the ball the hero's mark player shows its disturb area,
            // otherwise it is hidden; nothing happens if the hero has no mark player.
            if (attacher.logicPlayer.GetTeamSide() != hero.logicPlayer.GetTeamSide())
            {
                if (hero.markPlayer != null)
                {
                    hero.markPlayer.ShowDisturbArea();
                }
            }
            else
            {
                if (hero.markPlayer != null)
                {
                    hero.markPlayer.HideDisturbArea();
                }
            }
        }

        public override void OnActionEnd()
        {
            base.OnActionEnd();
            var target = MatchManager.Instance.GetPlayerByLocation(m_PlayerLocation);// 当前玩家控制器
            target.UnAttachBall();
            MatchManager.Instance.RemoveEffect("threepointline");
        }
    }
}
