/*
 * Runs the in-play part of a match. It moves MatchManager's gamePhase between Start, Progress and
 * End, counts the match clock down in milliseconds, and times each possession in seconds.
 * ProcessHoldChange and ProcessStartBall are public, so callers can apply hold-change and
 * start-ball messages. On Pve maps, OnActionUpdate builds those same messages itself through
 * SimHoldChange, SimStartBall and SimMatchState. Hold types 1 and 4 move play to End, and a
 * vp_Timer three seconds later runs SimStartBall, which lines up both teams and enters Start.
 * After totalStartTime seconds in Start, play returns to Progress; MatchManager holds the shared
 * sides, phase and player lists.
 */
using System.Collections.Generic;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Player;

namespace Assets.Scripts.Fight.Match.Action
{
    public class MatchGameAction : MatchAction
    {
        /// <summary>
        /// Full match length in milliseconds (180 s). Reset restores leftMatchTime to this value.
        /// </summary>
        public const float TotalMatchTime = 180000f;

        /// <summary>
        /// 总加时赛时间为60秒
        /// </summary>
        public float totalExtraTime = 60000f;

        /// <summary>
        /// Remaining match clock in milliseconds. OnActionUpdate subtracts deltaTime*1000 on each
        /// Progress frame and clamps it at 0, and ProcessHoldChange overwrites it with the
        /// message's all_time.
        /// </summary>
        public float leftMatchTime = 180000f;

        /// <summary>
        /// Seconds left in the current possession, set by ProcessHoldChange as (end_time -
        /// curr_time)/1000.
        /// </summary>
        public float leftHoldTime;

        /// <summary>
        /// Possession limit in seconds. It also caps the hold span written into simulated messages
        /// when less match time than this remains.
        /// </summary>
        public float totalHoldTime = 18f;

        /// <summary>
        /// Seconds the current side has held the ball on a Pve map. Every SimHoldChange resets it
        /// to 0, so the timeout fires once per totalHoldTime.
        /// </summary>
        public float curHoldTime;

        /// <summary>
        /// Seconds spent in the Start phase before OnActionUpdate switches play to Progress.
        /// </summary>
        public float totalStartTime = 4f;

        /// <summary>
        /// Absolute end of the round on the ServerTime timestamp scale, where 1000 units add one
        /// second.
        /// </summary>
        public long roundEndTime;

        /// <summary>
        /// Seconds elapsed in the current Start phase; ProcessStartBall clears it.
        /// </summary>
        public float curStartTime;

        /// <summary>
        /// Seconds since the last real phase change; UpdateGamePhase sets it back to 0.
        /// </summary>
        public float phaseStartTime;

        /// <summary>
        /// Location of the player who holds possession, or -1 after Reset.
        /// </summary>
        public int curHoldPlayerLocation;

        /// <summary>
        /// False until the first hold change after Reset. That first change then sets curShootSide
        /// from the holder's side.
        /// </summary>
        public bool hasAttachedBall;

        /// <summary>
        /// Handle of the pending delayed SimStartBall call. It is cancelled when replaced or when
        /// the action ends, so no restart fires afterwards.
        /// </summary>
        private vp_Timer.Handle m_SimDelayHander;

        #region 模拟服务器逻辑

        // 上次换人的玩家下标
        private int m_BlueSwapIndex = -1;

        /// <summary>
        /// Red counterpart of m_BlueSwapIndex. Starting at -1 makes the first pick land on index 0.
        /// </summary>
        private int m_RedSwapIndex = -1;

        /// <summary>
        /// Team size. It is reread from the red player list on each GetSwapPlayerLocation call and
        /// wraps both indexes.
        /// </summary>
        private int m_NumOfTeamMem = 3;

        #endregion


        public MatchGameAction()
        {
        }

        public override void Init()
        {
            base.Init();
            this.actType = MatchActType.Game;
        }

        /// <summary>
        /// Returns the clock, the hold timer and the shared hold and shoot sides to a no-possession
        /// state. OnActionEnd calls it when IsNeedCalc holds.
        /// </summary>
        public void Reset()
        {
            this.leftMatchTime = TotalMatchTime;
            this.leftHoldTime = totalHoldTime;
            this.curHoldTime = 0;
            MatchManager.Instance.preHoldTeamSide = TeamSide.None;
            MatchManager.Instance.curHoldTeamSide = TeamSide.None;
            MatchManager.Instance.curShootSide = TeamSide.None;
            this.curHoldPlayerLocation = -1;
            hasAttachedBall = false;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();

            // The countdown and the command buttons are driven from here only when LogicManager
            // reports IsNeedCalc.
            if (Singleton<Logic.LogicManager>.Instance.IsNeedCalc())
            {
                SingletonMonoBehavior<Manager.LuaManager>.Instance.StartLeftCd();

                SingletonMonoBehavior<Manager.LuaManager>.Instance.UpdateCommandButtonImageView();
            }

            // Play starts directly in Progress. Both hold sides are cleared after the phase
            // change, so no side starts in possession.
            UpdateGamePhase(MatchGamePhase.Progress);
            MatchManager.Instance.curHoldTeamSide = TeamSide.None;
            MatchManager.Instance.preHoldTeamSide = TeamSide.None;
        }

        public override void OnActionEnd()
        {
            base.OnActionEnd();

            if (Singleton<Logic.LogicManager>.Instance.IsNeedCalc())
            {
                Reset();

                MatchManager.Instance.InteruptAllPlayer();
                SingletonMonoBehavior<Manager.LuaManager>.Instance.HideHoldView();

                // Cancelling the pending simulated restart keeps it from placing players after the
                // action has ended.
                if (m_SimDelayHander != null)
                {
                    m_SimDelayHander.Cancel();
                    m_SimDelayHander = null;
                }
            }

            // The phase is set directly rather than through UpdateGamePhase, so phaseStartTime is
            // not zeroed and the command buttons are not refreshed here.
            MatchManager.Instance.gamePhase = MatchGamePhase.None;
        }

        /// <summary>
        /// Each frame, the Start phase counts up to totalStartTime and then switches to Progress.
        /// Progress drains the match clock, and on Pve maps it also ends the match at zero or times
        /// out the holding side.
        /// </summary>
        public override void OnActionUpdate()
        {
            base.OnActionUpdate();

            phaseStartTime += UnityEngine.Time.deltaTime;

            if (MatchManager.Instance.gamePhase == MatchGamePhase.Start)
            {
                curStartTime += UnityEngine.Time.deltaTime;
                if (curStartTime >= totalStartTime)
                {
                    UpdateGamePhase(MatchGamePhase.Progress);
                    SingletonMonoBehavior<Manager.LuaManager>.Instance.UpdateHoldView();
                }
            }

            if (MatchManager.Instance.gamePhase == MatchGamePhase.Progress)
            {
                // Example: at 50 fps, a deltaTime of 0.02 removes 20 ms.
                leftMatchTime -= UnityEngine.Time.deltaTime * 1000;
                leftMatchTime = UnityEngine.Mathf.Max(leftMatchTime, 0);

                // Only Pve maps simulate the match end and possession timeouts locally.
                if (MatchManager.Instance.mapType == MapType.Pve)
                {
                    if (leftMatchTime <= 0)
                    {
                        // 正常比赛结束
                        LogicMatch logicMatch = MatchManager.Instance.logicMatch;
                        // Passes 4 as the match act when the scores tie and 5 otherwise. The
                        // return skips the hold check for this frame.
                        if (logicMatch.redScore == logicMatch.blueScore)
                        {
                            SimMatchState(4);
                        }
                        else
                        {
                            SimMatchState(5);
                        }
                        return;
                    }

                    // The hold timer runs only while some side holds possession.
                    if (MatchManager.Instance.curHoldTeamSide != TeamSide.None)
                    {
                        this.curHoldTime += UnityEngine.Time.deltaTime;
                        if (this.curHoldTime >= this.totalHoldTime)
                        {
                            // Clamped before SimHoldChange runs; SimHoldChange then resets it to
                            // 0.
                            this.curHoldTime = this.totalHoldTime;

                            // 模拟持球时间变化
                            SimHoldChange(this.GetSwapPlayerLocation(), 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks the next player of the side that is not holding the ball, in round robin. When
        /// Blue holds it walks the red list, otherwise the blue list, starting at index 0 and
        /// wrapping at the red list's count. Example with 3 members: successive picks give indexes
        /// 0, 1, 2, 0. Returns that player's location, or 0 if the list entry is null.
        /// </summary>
        public int GetSwapPlayerLocation()
        {
            m_NumOfTeamMem = MatchManager.Instance.redPlayerList.Count;
            PlayerController player = null;
            if (MatchManager.Instance.curHoldTeamSide == TeamSide.Blue)
            {
                m_RedSwapIndex++;
                if (m_RedSwapIndex >= m_NumOfTeamMem)
                {
                    m_RedSwapIndex = 0;
                }
                player = MatchManager.Instance.redPlayerList[m_RedSwapIndex];
            }
            else
            {
                m_BlueSwapIndex++;
                if (m_BlueSwapIndex >= m_NumOfTeamMem)
                {
                    m_BlueSwapIndex = 0;
                }
                player = MatchManager.Instance.bluePlayerList[m_BlueSwapIndex];
            }

            if (player != null)
            {
                return player.logicPlayer.info.location;
            }
            return 0;
        }

        /// <summary>
        /// Builds a match state from the current scores plus matchAct and passes it to
        /// LogicMatch.OnNotifyState as if it had been received.
        /// </summary>
        public void SimMatchState(int matchAct)
        {
            Logic.LogicMatch logicMatch = MatchManager.Instance.logicMatch;

            Protocol.sc_10328 sc = new Protocol.sc_10328();
            sc.match_state = new Protocol.MatchState();
            sc.match_state.score_red = logicMatch.redScore;
            sc.match_state.score_blue = logicMatch.blueScore;
            sc.match_state.match_act = matchAct;
            
            logicMatch.OnNotifyState(sc.match_state);
        }
        
        /// <summary>
        /// Builds a hold-change message at the current time and applies it through
        /// ProcessHoldChange. end_time adds the hold span, in whole seconds times 1000, to the
        /// timestamp. With 100000 ms left, min(18, 100) gives 18000; with 5500 ms left, min(18,
        /// 5.5) truncates to 5 and gives 5000. Types 1 and 4 end the round, so a new start is
        /// scheduled 3 s later, replacing any pending one.
        /// </summary>
        public void SimHoldChange(int playerLocation, int type)
        {
            Protocol.sc_10333 sc = new Protocol.sc_10333();
            sc.location = playerLocation;
            sc.type = type;
            sc.all_time = (long) leftMatchTime;
            sc.end_time = (long) UnityEngine.Mathf.Min(totalHoldTime, sc.all_time / 1000f) * 1000 + (long) Manager.ServerTime.Instance.Timestamp;
            sc.curr_time = Manager.ServerTime.Instance.Timestamp;
            curHoldTime = 0;
            this.ProcessHoldChange(sc);

            if (sc.type == 1 || sc.type == 4)
            {
                if (m_SimDelayHander != null)
                {
                    m_SimDelayHander.Cancel();
                }
                m_SimDelayHander = new vp_Timer.Handle();
                vp_Timer.In(3f, OnDelaySimHold, m_SimDelayHander);
            }
        }

        void OnDelaySimHold()
        {
            SimStartBall();
        }
        
        public void SimStartBall()
        {
            Protocol.sc_10329 sc = new Protocol.sc_10329();
            sc.end_time = (long)this.leftMatchTime / 1000;
            // Round end is the hold span in whole seconds plus 4 more, counted from now. With
            // ample time left, (18 + 4) * 1000 puts it 22000 ahead. The message's end_time holds
            // the remaining match time in whole seconds.
            roundEndTime = ((int)UnityEngine.Mathf.Min(totalHoldTime, this.leftMatchTime / 1000f) + 4) * 1000 + (long) Manager.ServerTime.Instance.Timestamp;
            ProcessStartBall(sc);
        }

        /// <summary>
        /// Applies a hold-change message. It records the holder, adopts the message's match clock
        /// and round end, derives leftHoldTime in seconds and sets ServerTime to the message's
        /// curr_time. preHoldTeamSide is captured before the type handlers can change
        /// curHoldTeamSide, which lets ProcessHoldSwitch detect a change of side.
        /// </summary>
        public void ProcessHoldChange(Protocol.sc_10333 proto)
        {
            this.curHoldPlayerLocation = proto.location;
            this.leftMatchTime = proto.all_time;
            roundEndTime = proto.end_time;
            leftHoldTime = (proto.end_time - proto.curr_time)/ 1000f;
            Manager.ServerTime.Instance.Timestamp = proto.curr_time;
            MatchManager.Instance.preHoldTeamSide = MatchManager.Instance.curHoldTeamSide;

            if (!hasAttachedBall)
            {
                hasAttachedBall = true;
                Logic.LogicPlayer player = Singleton<Logic.LogicManager>.Instance.GetPlayerInfoByLocation(curHoldPlayerLocation);
                MatchManager.Instance.curShootSide = player.selfSide;
            }

            // Types 1 and 4 end the round, and 2 and 3 pass possession. Any other value updates
            // only the fields set above.
            switch (proto.type)
            {
                case 1:
                {
                    this.ProcessHoldTimeOut();
                    break;
                }
                case 2:
                {
                    this.ProcessHoldShootFail();
                    break;
                }
                case 3:
                {
                    this.ProcessHoldSwitch();
                    break;
                }
                case 4:
                {
                    this.ProcessHoldShootSucc();
                    break;
                }
            }            
        }

        /// <summary>
        /// Marks the round as ended by time, moves play to End and stops all players.
        /// </summary>
        private void ProcessHoldTimeOut()
        {
            MatchManager.Instance.roundEndType = Const.RoundEndType.OutTime;
            ChangeToGameNone();
            Utils.Log.InfoSimple("收到超时消息:server time:" + Manager.ServerTime.Instance.Timestamp);

            // 没有在投篮飞行的情况下才显示
            if (IsBallFlying() == false)
            {
                SingletonMonoBehavior<Manager.LuaManager>.Instance.ShowMatchTip("7");
            }
        }

        /// <summary>
        /// Treats a shot as in progress in three cases: the attached ball's owner is dunking,
        /// shooting or laying up; the ball is in Physics and logicBall's recorded player action is
        /// one of those three; or the ball is in its Shoot action.
        /// </summary>
        bool IsBallFlying()
        {
            Ball.BallController ballCtr = Ball.BallController.instance;
            Player.Action.PlayerActionType playerAct = ballCtr.logicBall.playerActType;

            if (ballCtr.curBallActType == Ball.Action.BallActionType.Attach)
            {
                if (ballCtr.owner.curPlayerActType == Player.Action.PlayerActionType.Dunk)
                {
                    return true;
                }
                if (ballCtr.owner.curPlayerActType == Player.Action.PlayerActionType.Shoot)
                {
                    return true;
                }
                if (ballCtr.owner.curPlayerActType == Player.Action.PlayerActionType.Layup)
                {
                    return true;
                }
            }
            if (ballCtr.curBallActType == Ball.Action.BallActionType.Physics)
            {
                if (playerAct == Player.Action.PlayerActionType.Dunk || playerAct == Player.Action.PlayerActionType.Shoot || playerAct == Player.Action.PlayerActionType.Layup)
                {
                    return true;
                }
            }
            if (ballCtr.curBallActType == Ball.Action.BallActionType.Shoot)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gives possession to the holder's side and refreshes the hold view; the round continues.
        /// </summary>
        private void ProcessHoldShootFail()
        {
            LogicPlayer lPlayer = LogicManager.Instance.GetPlayerInfoByLocation(this.curHoldPlayerLocation);
            MatchManager.Instance.curHoldTeamSide = lPlayer.selfSide;

            SingletonMonoBehavior<Manager.LuaManager>.Instance.UpdateHoldView();
        }

        /// <summary>
        /// Hands possession to the holder's side, as a failed shot does. If that side differs from
        /// the previous holder and FieldAreaCheckUtil places the holder inside the three-point
        /// area, that side also becomes curShootSide and the three-point line effect is removed.
        /// </summary>
        private void ProcessHoldSwitch()
        {
            var lPlayer = Logic.LogicManager.Instance.GetPlayerInfoByLocation(curHoldPlayerLocation);
            var player = MatchManager.Instance.GetPlayerByLocation(curHoldPlayerLocation);
            var player2 = MatchManager.Instance.GetPlayerByLocation(curHoldPlayerLocation);
            MatchManager.Instance.curHoldTeamSide = lPlayer.selfSide;
            SingletonMonoBehavior<Manager.LuaManager>.Instance.UpdateHoldView();
            if (MatchManager.Instance.curHoldTeamSide != MatchManager.Instance.preHoldTeamSide)
            {
                bool inThreePoint = Field.FieldAreaCheckUtil.IsInThreePointArea(player.Position);
                if (inThreePoint)
                {
                    MatchManager.Instance.curShootSide = MatchManager.Instance.curHoldTeamSide;
                    MatchManager.Instance.RemoveEffect("threepointline");
                }
            }
        }

        /// <summary>
        /// A score ends the round the same way a timeout does, but also hides the hold view.
        /// </summary>
        private void ProcessHoldShootSucc()
        {
            MatchManager.Instance.roundEndType = Const.RoundEndType.Score;
            ChangeToGameNone();
            SingletonMonoBehavior<Manager.LuaManager>.Instance.HideHoldView();
        }

        private void ChangeToGameNone()
        {
            UpdateGamePhase(MatchGamePhase.End);
            MatchManager.Instance.InteruptAllPlayer();
        }

        /// <summary>
        /// Does nothing when the phase is unchanged, so phaseStartTime keeps counting. Otherwise it
        /// zeroes phaseStartTime and refreshes the command buttons.
        /// </summary>
        public void UpdateGamePhase(MatchGamePhase phase)
        {
            if (MatchManager.Instance.gamePhase != phase)
            {
                MatchManager.Instance.gamePhase = phase;
                phaseStartTime = 0;
                SingletonMonoBehavior<Manager.LuaManager>.Instance.UpdateCommandButtonImageView();
            }
        }

        /// <summary>
        /// Restarts play from the holder. It enters Start, gives possession and the shooting side
        /// to the holder's team, attaches the ball to the holder and lines up both teams.
        /// </summary>
        public void ProcessStartBall(Protocol.sc_10329 proto)
        {
            curStartTime = 0;
            UpdateGamePhase(MatchGamePhase.Start);
            
            LogicPlayer player = Logic.LogicManager.Instance.GetPlayerInfoByLocation(curHoldPlayerLocation);
            MatchManager.Instance.curHoldTeamSide = player.selfSide;
            MatchManager.Instance.curShootSide = MatchManager.Instance.curHoldTeamSide;
            MatchManager.Instance.InteruptAllPlayer();
            MatchManager.Instance.InitPlayerMark();

            // Attack spots: the holder first at z 3, then two flanks at z 4. The mark spots below
            // stand 3 units deeper.
            UnityEngine.Vector3[] playerPositions = new UnityEngine.Vector3[3] 
            {
                new UnityEngine.Vector3(0f, 0f, 14 - 11),
                new UnityEngine.Vector3(-3f, 0f, 15 - 11),
                new UnityEngine.Vector3(3f, 0f, 15 - 11),
            };

            UnityEngine.Vector3[] playerMarkPositions = new UnityEngine.Vector3[3] 
            {
                new UnityEngine.Vector3(0f, 0f, 17 - 11),
                new UnityEngine.Vector3(-3f, 0f, 18 - 11),
                new UnityEngine.Vector3(3f, 0f, 18 - 11),
            };

            // Falls back to index 0 when no player of the holding side has curHoldPlayerLocation.
            int teamIndex = 0;
            List<PlayerController> playerList = MatchManager.Instance.GetPlayerListBy(MatchManager.Instance.curHoldTeamSide);
            for (int i = 0; i < playerList.Count; ++i)
            {
                if (playerList[i].PlayerLocation == curHoldPlayerLocation)
                {
                    teamIndex = i;
                    break;
                }
            }
            PlayerController holderPlayer = playerList[teamIndex];
            Ball.BallController.instance.Attach(holderPlayer.logicPlayer.info.location, holderPlayer.curPlayerAct.actionType, true);

            // 初始化站位
            for (int i = 0; i < playerList.Count; ++i)
            {
                // Rotates the list so the holder takes spot 0. Example with 3 players and
                // teamIndex 1: indexes 1, 2, 0 get spots 0, 1, 2.
                int index = teamIndex + i;
                if (index >= playerList.Count)
                {
                    index -= playerList.Count;
                }
                PlayerController playerCtrl = playerList[index];
                // Each attacker's markPlayer is placed opposite, turned 180 degrees and set to
                // Defence.
                PlayerController markPlayerCtrl = playerCtrl.markPlayer;

                playerCtrl.Position = playerPositions[i];
                playerCtrl.transform.rotation = UnityEngine.Quaternion.Euler(0, 0, 0);
                playerCtrl.ResetDirection();
                playerCtrl.ChangePlayerAct(Player.Action.PlayerActionType.Idle, true);

                markPlayerCtrl.Position = playerMarkPositions[i];
                markPlayerCtrl.transform.rotation = UnityEngine.Quaternion.Euler(0, 180, 0);
                markPlayerCtrl.ResetDirection();
                markPlayerCtrl.ChangePlayerAct(Player.Action.PlayerActionType.Defence, true);
            }

            // Ball state is synced only after the ball and all players are placed.
            Singleton<Logic.LogicManager>.Instance.SyncBallState();

            SingletonMonoBehavior<Manager.LuaManager>.Instance.UpdateStartBallView();
            SingletonMonoBehavior<Manager.LuaManager>.Instance.UpdateHoldView();
        }

        /// <summary>
        /// Sync is needed only while the phase is Progress.
        /// </summary>
        public override bool NeedSync()
        {
            return (MatchManager.Instance.gamePhase == MatchGamePhase.Progress);
        }
            
        /// <summary>
        /// Movement is always allowed in Progress; other phases defer to the base rule.
        /// </summary>
        public override bool CanMove()
        {
            if (MatchManager.Instance.gamePhase == MatchGamePhase.Progress)
            {
                return true;
            }
            return base.CanMove();
        }
    }
}
