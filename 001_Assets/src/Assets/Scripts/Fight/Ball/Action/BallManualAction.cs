/*
 * Neutral ball state with action type None: on start the ball is reparented under the shared
 * content transform and loses its owner, and it has no movement of its own.
 */
using System;
using UnityEngine;
using Assets.Scripts.Fight.Player.Action;

namespace Assets.Scripts.Fight.Ball.Action
{
    public class BallManualAction : BallAction
    {
        public BallManualAction() { }

        public override void Init(BallController ballController)
        {
            base.Init(ballController);
            actionType = BallActionType.None;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            gameObject.transform.SetParent(MainControl.Instance.content.transform);
            ball.owner = null;
        }
    }

}
