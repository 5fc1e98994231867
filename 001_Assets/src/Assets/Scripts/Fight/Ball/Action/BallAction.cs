/*
 * Base state for the ball. Init caches the controller with its GameObject and transform, and the
 * start, update and end hooks form the lifecycle that subclasses override, calling base so the
 * elapsed-time counter keeps running.
 */
using System;
using UnityEngine;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Player;
using Assets.Scripts.Fight.Player.Action;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Utils;

namespace Assets.Scripts.Fight.Ball.Action
{
    public class BallAction
    {
        public BallController ball;
        public BallActionType actionType;
        /// <summary>
        /// Despite the name, holds seconds elapsed since OnActionStart: it is reset to 0 there and
        /// increased by Time.deltaTime on each OnActionUpdate.
        /// </summary>
        public float ActionStartTime { get; set; }
        public GameObject gameObject;
        public Transform transform;

        public BallAction() { }
        // 传入一个ball引用
        public virtual void Init(BallController ballController)
        {
            ball = ballController;
            gameObject = ballController.gameObject;
            transform = ballController.gameObject.transform;
        }

        public virtual void OnActionStart() { ActionStartTime = 0; }
        public virtual void OnActionUpdate() { ActionStartTime += Time.deltaTime; }
        public virtual void OnActionEnd() { }
        public virtual void CalculateBallState() { }
    }
}
