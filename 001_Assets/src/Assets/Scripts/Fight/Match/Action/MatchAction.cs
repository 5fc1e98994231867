/*
 * Base class for match phases, driven through Init, OnActionStart, OnActionUpdate and OnActionEnd.
 * actionStartTime is reset to 0 on start and gains Time.deltaTime on each update, so it holds
 * elapsed seconds; overrides must call the base methods to keep it counting. CanMove and NeedSync
 * default to false, and LogicPlayer.IsNeedSync reads NeedSync through the current match action.
 */
using System;
using Assets.Scripts.Fight.Field;
using Assets.Scripts.Fight.Camera;
using Assets.Scripts.Utils;
using UnityEngine;
using DG.Tweening;
using Assets.Scripts.Fight.Player;
using Protocol;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Core.Net;
using Assets.Scripts.Fight.Match.Action;
using XLua;

namespace Assets.Scripts.Fight.Match.Action
{
    [LuaCallCSharp]
    public class MatchAction
    {
        //比赛状态
        public MatchActType actType;

        public float actionStartTime;

        public virtual void Init()
        {

        }

        public virtual void OnActionStart()
        {
            actionStartTime = 0f;
        }
        public virtual void OnActionUpdate()
        {
            actionStartTime += Time.deltaTime;
        }

        public virtual void OnActionEnd()
        {
        }

        public virtual bool CanMove()
        {
            return false;
        }

        public virtual bool NeedSync()
        {
            return false;
        }
    }
}
