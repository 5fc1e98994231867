/*
 * Holds one ball's logical state and converts it to and from the protocol BallState message. It
 * also decides how changes to the ball's action type are applied. When the match needs sync,
 * UpdateActType records the new action and, for local changes, asks LogicManager to send the
 * state. OnNotifyState applies incoming state and raises OnBallActChange. Without sync,
 * UpdateActType updates the previous, current and next action types directly and raises the event.
 * The isFirstAttch flag gates a one-time switch of a PVE match to the Game action on the first
 * Attach.
 */
using System;
using Protocol;
using Assets.Scripts.Fight;
using Assets.Scripts.Fight.Player.Action;
using Assets.Scripts.Fight.Player;
using Assets.Scripts.Fight.Ball.Action;
using Assets.Scripts.Fight.Match.Action;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Utils;
using Assets.Scripts.Fight.Logic;
using Conf;
using UnityEngine;

namespace Assets.Scripts.Fight.Logic {
    public class LogicBall {

        public bool isFirstAttch = false;
        public int ballId;
        public BallConf ballConf;
        public BallActionType actType;
        public Vector3 force;
        public Vector3 position;
        public Vector3 endPosition;
        public int playerLocation;
        public PlayerActionType playerActType;
        public int passType;
        public int toPlayerLocation;
        public Boolean isSuccess;
        public Boolean isThreePoint;
        public long endTime;
        public long time;
        public BallActionType prevActType;
        public BallActionType nextActType;

        public long prePlayerId = 0;
        // 上次同步时间
        public float lastSyncTime;

        public event Action OnBallActChange;

        /// <summary>
        /// Returns true only when both the map and the current match action require sync. This
        /// result picks which branch UpdateActType takes.
        /// </summary>
        public bool IsNeedSync() {
            if (MatchManager.Instance.IsMapNeedSyn() && MatchManager.Instance.curMatchAct.NeedSync()) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clears only isFirstAttch, so the next Attach in a PVE match switches the match action to
        /// Game again. All other fields keep their values.
        /// </summary>
        public void Reset () {
            isFirstAttch = false;

        }

        public BallState GetBallState () {
            BallState ballState = new BallState();

            ballState.time = this.time;

            // Sends nextActType rather than actType as ball_act, so receivers get the pending
            // action.
            ballState.ball_act = (int)this.nextActType;
            ballState.pos = TransformUtil.GetProto3FromVec(this.position);
            ballState.force = TransformUtil.GetProto3FromVec(this.force);
            ballState.pass_type = this.passType;
            ballState.p_location = this.playerLocation;
            ballState.p_act_type = (int)this.playerActType;
            ballState.to_p_location = this.toPlayerLocation;
            ballState.is_success = this.isSuccess;
            ballState.is_three_point = this.isThreePoint;
            ballState.end_time = this.endTime;
            ballState.end_pos = TransformUtil.GetProto3FromVec(this.endPosition);
            return ballState;
        }

        public void OnNotifyState(BallState state) {

            // Both lastSyncTime and time take state.time.
            this.lastSyncTime = state.time;

            // The old actType is kept in prevActType before it is overwritten. actType and
            // nextActType end up equal, so no change is left pending.
            this.prevActType = this.actType;
            this.actType = (BallActionType)state.ball_act;
            this.nextActType = this.actType;

            this.position = TransformUtil.GetVec3FromProto(state.pos);
            this.force = TransformUtil.GetVec3FromProto(state.force);
            this.passType = state.pass_type;

            this.playerLocation = state.p_location;

            this.playerActType = (PlayerActionType)state.p_act_type;
            this.toPlayerLocation = state.to_p_location;
            this.isSuccess = state.is_success;
            this.isThreePoint = state.is_three_point;
            this.endPosition = TransformUtil.GetVec3FromProto(state.end_pos);
            this.time = state.time;
            this.endTime = state.end_time;
            // 同步过了就设置为true，不要走繁琐逻辑判断了
            isFirstAttch = true;
            // Stores a player location, not an id. UpdateActType compares it with playerLocation
            // to tell an Attach to a different player.
            this.prePlayerId = this.playerLocation;
            NotifyBallActChange();
        }

        /// <summary>
        /// When isFromServer is true, the state is applied without being sent back through
        /// LogicManager.
        /// </summary>
        public void UpdateActType(BallActionType ballActType, bool isFromServer) {

            if (ballActType == BallActionType.Attach) {
                if (!isFirstAttch) {
                    if (MatchManager.Instance.mapType == MapType.Pve) {
                        MatchManager.Instance.ChangeMatchAct(MatchActType.Game);
                    }
                    isFirstAttch = true;
                }
                // PVE不是本方持球则为传球
                if (MatchManager.Instance.mapType == MapType.Pve && MatchManager.Instance.curMatchActType == MatchActType.Game) {
                    MatchGameAction matchGameAction = MatchManager.Instance.curMatchAct as MatchGameAction;
                    PlayerController controller = MatchManager.Instance.GetPlayerByLocation(this.playerLocation);
                    PlayerController holder = MatchManager.Instance.GetPlayerByLocation(matchGameAction.curHoldPlayerLocation);
                    // A missing holder, or a holder on the other team side from playerLocation,
                    // counts as a change of possession. That change is simulated through
                    // SimHoldChange.
                    if (holder == null || controller.logicPlayer.GetTeamSide() != holder.logicPlayer.GetTeamSide()) {
                        matchGameAction.SimHoldChange(this.playerLocation, 3);
                    }
                }
            }


            if (IsNeedSync()) {
                actType = ballActType;
                // This branch raises no event. OnBallActChange fires only from OnNotifyState or
                // from the non-sync branch.
                if (nextActType != ballActType || (nextActType == BallActionType.Attach && this.prePlayerId != this.playerLocation)) {
                    nextActType = ballActType;
                }
                if (isFromServer == false) {
                    // Only locally caused changes are pushed out, which avoids echoing server
                    // state back.
                    Singleton<LogicManager>.Instance.SyncBallState();
                }

            } else {
                this.prevActType = this.actType;
                this.actType = ballActType;
                this.nextActType = ballActType;
                NotifyBallActChange();
            }
        }

        private void NotifyBallActChange() {
            // Checking for null avoids an exception when nothing has subscribed.
            if (OnBallActChange != null) {
                OnBallActChange();
            }
        }
    }
}
