/*
 * Routes match traffic between the socket layer and the fight simulation. Init binds server
 * commands to handlers that update players, ball, match state and AI seats. Several Req methods
 * either send a request or, when IsNeedSync is false, hand it to LocalServerManager. Players come
 * from server lists, which are held in matchPlayerList until InitPlayer runs or are added at once
 * when MatchManager is ready; each goes through AddViewPlayer into m_PlayerList and MatchManager.
 * StartGame and InitBall create m_Match and m_Ball, so they must run before state messages arrive.
 * PvE scoring and two seeded generators are kept locally.
 */
using System.Collections.Generic;
using Assets.Scripts.Manager;
using System.Text.RegularExpressions;
using Assets.Scripts.Fight.LocalServer;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Player;
using Assets.Scripts.Fight.Player.Action;
using Assets.Scripts.Fight.Ball.Action;
using Assets.Scripts.Core.Config;
using Assets.Scripts.Core.Net;
using Protocol;
using Assets.Scripts.Utils;
using Conf;
using UnityEngine;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Fight.Match.Action;
using XLua;

namespace Assets.Scripts.Fight.Logic
{
    /// <summary>
    /// Singleton that owns the local logic copies of players, ball and match, and is exposed to Lua
    /// through the XLua attribute.
    /// </summary>
    [LuaCallCSharp]
    public class LogicManager : Singleton<LogicManager>
    {
        /// <summary>
        /// 匹配的球员列表
        /// </summary>
        public List<UnitInfo> matchPlayerList;

        #region 模拟计算员，本地用

        /// <summary>
        /// Every LogicPlayer created by AddViewPlayer is kept here until RemoveViewPlayer drops it
        /// or StartGame clears it; lookups scan it in order and return the first match.
        /// </summary>
        private readonly List<LogicPlayer> m_PlayerList = new List<LogicPlayer>();

        private LogicBall m_Ball;

        private LogicMatch m_Match;

        /// <summary>
        /// Seed for Rand(); OnRspMatchStart replaces it with the server seed, so clients that
        /// receive the same seed draw the same sequence.
        /// </summary>
        private uint m_Rand = 123;//本地伪随机种子

        /// <summary>
        /// Seed for DropThingRand; it is reset from the same server seed as m_Rand but advances on
        /// its own.
        /// </summary>
        private long m_DropThingRand = 123L;//本地物品掉落伪随机种子

        /// <summary>
        /// Set when the server confirms a pickup for a host-controlled player; ReqPickupSuccess
        /// sends its message only while this is set and clears it, so each confirmed pickup is
        /// acknowledged once.
        /// </summary>
        private bool m_NeedReqPickUpSuccess = false;

        /// <summary>
        /// Captain id taken from add-player and remove-player messages.
        /// </summary>
        public long captionId;

        #endregion      

        /// <summary>
        /// These return the live objects, not copies, so callers that change the list change the
        /// manager's own list.
        /// </summary>
        public List<LogicPlayer> PlayerList { get { return m_PlayerList; } }
        public LogicBall Ball { get { return m_Ball; } }
        public LogicMatch Match { get { return m_Match; } }

        /// <summary>
        /// Registers one handler per server command; the handlers below run only after this has
        /// been called.
        /// </summary>
        public void Init()
        {
            SocketManager.Instance.AddCmdListener((int)cs_cmd.CsCmdHeartBeat, OnRspHeartBeat);
            SocketManager.Instance.AddCmdListener((int)cs_cmd.CsCmdChangeRoom, OnRspChangeRoom);
            SocketManager.Instance.AddCmdListener((int)cs_cmd.CsCmdAddPlayer, OnRspAddPlayer);
            SocketManager.Instance.AddCmdListener((int)cs_cmd.CsCmdRemovePlayerInRoom, OnRspRemovePlayer);
            SocketManager.Instance.AddCmdListener((int)cs_cmd.CsCmdMatchResult, OnRspMatchResult);
            SocketManager.Instance.AddCmdListener((int)cs_cmd.CsCmdMatchList, OnRspMatchList);
            SocketManager.Instance.AddCmdListener((int)cs_cmd.CsCmdMatchStart, OnRspMatchStart);
            SocketManager.Instance.AddCmdListener((int)cs_cmd.CsCmdMatchPlayerState, OnRspPlayerState);
            SocketManager.Instance.AddCmdListener((int)cs_cmd.CsCmdMatchBallState, OnRspBallState);
            SocketManager.Instance.AddCmdListener((int)cs_cmd.CsCmdMatchPickup, OnRspPickupBall);
            SocketManager.Instance.AddCmdListener((int)cs_cmd.CsCmdMatchState, OnRspMatchState);
            SocketManager.Instance.AddCmdListener((int)cs_cmd.CsCmdMatchStartBall, OnRspMatchStartBall);
            SocketManager.Instance.AddCmdListener((int)cs_cmd.CsCmdReboundResult, OnRspReboundResult);
            SocketManager.Instance.AddCmdListener((int)cs_cmd.CsCmdMatchHoldChange, OnRspMatchHoldChange);
            SocketManager.Instance.AddCmdListener((int)cs_cmd.CsCmdChipoutResult, OnRspChipoutResult);
            SocketManager.Instance.AddCmdListener((int)cs_cmd.CsCmdPlayerOffLine, OnRspPlayerOffline);
            SocketManager.Instance.AddCmdListener((int)cs_cmd.CsCmdChangeHostLocation, OnRspChangeHostLocation);
            SocketManager.Instance.AddCmdListener((int)cs_cmd.CsCmdPlayerOnLine, OnRspPlayerOnline);
        }

        /// <summary>
        /// A player coming back online takes its seat back from AI control, so its location is
        /// dropped from MatchManager's AI locations.
        /// </summary>
        private void OnRspPlayerOnline(PackageIn packData)
        {
            var rsp = packData.data as sc_10355;
            var location = rsp.location;
            MatchManager.Instance.RemoveAiLocation(location);
            Log.ErrorSimple("add ai, location: " + location);
        }

        /// <summary>
        /// The server sends the full set of AI-controlled locations, and it replaces the stored set
        /// outright rather than merging.
        /// </summary>
        private void OnRspChangeHostLocation(PackageIn packData)
        {
            var rsp = packData.data as sc_10354;
            var locations = rsp.location;
            MatchManager.Instance.aiLocations = locations;
        }

        /// <summary>
        /// An offline player's location is handed to AI control.
        /// </summary>
        private void OnRspPlayerOffline(PackageIn packData)
        {
            var rsp = packData.data as sc_10353;
            var location = rsp.location;
            MatchManager.Instance.AddAiLocation(location);
        }

        /// <summary>
        /// Clears players from any earlier game and registers a fresh LogicMatch; the ball is not
        /// reset here and is replaced only by InitBall.
        /// </summary>
        public void StartGame()
        {
            m_PlayerList.Clear();
            m_Match = new LogicMatch();
            MatchManager.Instance.SetLogicMatch(m_Match);
        }

        public void EndGame()
        {
            
        }
        #region 发送
        //心跳
        private void OnRspHeartBeat(PackageIn packData)
        {
            var rsp = packData.data as sc_10001;
            if (MatchManager.Instance.mapType != MapType.Pvp)
            {
                // Outside PvP maps the server's ts is multiplied by 1000 and taken as the current
                // server time.
                ServerTime.Instance.Timestamp = rsp.ts * 1000;
            }
            // Ping is half the round trip since the last heartbeat request, in milliseconds: a
            // request at 10.0 s answered at 10.1 s gives 0.1 / 2 * 1000 = 50.
            SocketManager.Instance.ping = (int)((Time.realtimeSinceStartup - SocketManager.Instance.lastReqHeartTime) / 2 * 1000);
        }

        public void ReqHeartBeat()
        {
            var req = new cs_10001();
            SocketManager.Instance.Send((int)cs_cmd.CsCmdHeartBeat, req);
        }

        public void ReqPlayerLoadReady()
        {
            var req = new cs_10323();
            SocketManager.Instance.Send((int)cs_cmd.CsCmdMatchLoadComplete, req);
        }

        /// <summary>
        /// When syncing, the server decides the pickup and answers through OnRspPickupBall;
        /// otherwise the local server handles the same request.
        /// </summary>
        public void ReqPickup(int location)
        {
            if (IsNeedSync())
            {
                var req = new cs_10326();
                req.location = location;
                SocketManager.Instance.Send((int)cs_cmd.CsCmdMatchPickup, req);
            }
            else
            {
                LocalServerManager.Instance.ReqPickup(location);
            }
        }

        /// <summary>
        /// Unlike the pickup, dive, rebound and chipout requests, this is sent to the server
        /// whatever the sync state.
        /// </summary>
        public void ReqScore(int scoreType)
        {
            var req = new cs_10331();
            req.type = scoreType;
            SocketManager.Instance.Send((int)cs_cmd.CsCmdScoreResult, req);
        }

        public void ReqDive(int location)
        {
            if (IsNeedSync())
            {
                var req = new cs_10332();
                req.location = location;
                SocketManager.Instance.Send((int)cs_cmd.CsCmdMatchFloorBall, req);
            }
            else
            {
                LocalServerManager.Instance.ReqDive(location);
            }
        }

        /// <summary>
        /// Does nothing unless ProcessPickupResult has armed m_NeedReqPickUpSuccess, so extra calls
        /// send nothing.
        /// </summary>
        public void ReqPickupSuccess()
        {
            if (m_NeedReqPickUpSuccess)
            {
                m_NeedReqPickUpSuccess = false;
                var req = new cs_10327();
                SocketManager.Instance.Send((int)cs_cmd.CsCmdMatchPickupSuccess, req);
            }
        }

        /// <summary>
        /// The server answers a rebound with OnRspReboundResult, which goes through
        /// ProcessReboundResult.
        /// </summary>
        public void ReqReboundSuccess(int playerLocation)
        {
            if (LogicManager.Instance.IsNeedSync())
            {
                var req = new cs_10330();
                req.location = playerLocation;
                SocketManager.Instance.Send((int)cs_cmd.CsCmdReboundResult, req);
            }
            else
            {
                LocalServerManager.Instance.ReqReboundSuccess(playerLocation);
            }
        }

        /// <summary>
        /// The server answers a chipout with OnRspChipoutResult, which goes through
        /// ProcessChipoutResult.
        /// </summary>
        public void ReqChipoutSuccess(int playerLocation)
        {
            if (LogicManager.Instance.IsNeedSync())
            {
                var req = new cs_10335();
                req.location = playerLocation;
                SocketManager.Instance.Send((int)cs_cmd.CsCmdChipoutResult, req);
            }
            else
            {
                LocalServerManager.Instance.ReqChipoutSuccess(playerLocation);
            }
        }

        /// <summary>
        /// PvP asks the server to reset the round time. PvE gives possession back to the ball's
        /// current holder as an OFFENSE hold change. Other map types do nothing.
        /// </summary>
        public void ReqResetRoundTime()
        {
            if (MatchManager.Instance.mapType == MapType.Pvp)
            {
                var req = new cs_10336();
                SocketManager.Instance.Send((int)cs_cmd.CsCmdMatchResetRoundTime, req);
            }
            else if (MatchManager.Instance.mapType == MapType.Pve)
            {
                var action = MatchManager.Instance.curMatchAct as MatchGameAction;
                if (action != null)
                {
                    action.SimHoldChange(BallController.instance.logicBall.playerLocation, (int)HoldChangeType.OFFENSE);
                }
            }
        }

        /// <summary>
        /// Ball state is sent only when syncing is active and the player at the ball's location is
        /// the host, so only the host sends it.
        /// </summary>
        public void SyncBallState()
        {
            if (LogicManager.Instance.IsNeedSync() && NeedSynBallStateByLocation())
            {
                var req = new cs_10325();
                req.ball_state = BallController.instance.logicBall.GetBallState();
                SocketManager.Instance.Send((int)cs_cmd.CsCmdMatchBallState, req);
            }
        }

        /// <summary>
        /// Returns false when no player controller sits at the ball's location, for example when
        /// nobody has the ball.
        /// </summary>
        private bool NeedSynBallStateByLocation()
        {
            int playerLocation = BallController.instance.logicBall.playerLocation;
            PlayerController controller = MatchManager.Instance.GetPlayerByLocation(playerLocation);
            if (controller != null)
            {
                //只有主机去同步
                return controller.logicPlayer.IsHost();
            }
            else
            {
                return false;
            }
        }

        #endregion
        #region 同步

        private void OnRspBallState(PackageIn obj)
        {
            var rsp = obj.data as sc_10325;

            // State that arrives after the match has ended is dropped.
            if (MatchManager.Instance.gamePhase == MatchGamePhase.End)
            {
                return;
            }

            var ballActType = (BallActionType)rsp.ball_state.ball_act;
            var playerActType = (PlayerActionType)rsp.ball_state.p_act_type;

            // A physics state produced by a shot or layup is ignored, so incoming state does not
            // replace the local ball's flight.
            if (ballActType == BallActionType.Physics && (playerActType == PlayerActionType.Shoot  || playerActType == PlayerActionType.Layup ))
            {
                return;
            }

            // An attach caused by a pickup is ignored here, because pickups are settled through
            // the pickup result message.
            if (ballActType == BallActionType.Attach && playerActType == PlayerActionType.Pickup)
            {
                return;
            }

            // A shoot state is applied only if the local ball is still attached to a player.
            if (ballActType == BallActionType.Shoot && BallController.instance.curBallActType != BallActionType.Attach)
            {
                return;
            }

            {
                // The logic ball takes the server data first, and only then is the view-side
                // controller switched to the new action type.
                m_Ball.OnNotifyState(rsp.ball_state);
                BallController.instance.ChangeState(ballActType, true);
            }
        }

        private void OnRspPickupBall(PackageIn obj)
        {
            var rsp = obj.data as sc_10326;
            ProcessPickupResult(rsp);
        }

        /// <summary>
        /// Runs for server pickup answers and can also be called directly; rs == 1 marks success.
        /// </summary>
        public void ProcessPickupResult(sc_10326 proto)
        {
            var controller = MatchManager.Instance.GetPlayerByLocation(proto.location); ;
            // The pending-request flag is cleared before the result is checked, so a failed pickup
            // also allows a new request.
            controller.IsReqPick = false;
            if (proto.rs == 1)
            {
                //如果服务器同步数据到本地玩家身上，则忽略本次拾取
                if (proto.location != 0)
                {
                    // Only a host-controlled player acts on a successful pickup; it arms the
                    // one-time success acknowledgement and then plays the pickup.
                    if (controller.logicPlayer.IsHost())
                    {
                        m_NeedReqPickUpSuccess = true;
                        controller.PickupAct();
                    }
                }
            }
            else
            {
                Log.InfoSimple("服务端返回捡球失败! location: " + proto.location);
            }
        }

        public void ReqPlayerLeave()
        {
            var req = new cs_10351();
            SocketManager.Instance.Send((int)cs_cmd.CsCmdMatchLeavePve, req);
        }

        /// <summary>
        /// Sends the given player's current state; unlike most requests it is not gated by
        /// IsNeedSync.
        /// </summary>
        public void SyncPlayerState(LogicPlayer state)
        {
            var msg = new cs_10324();
            msg.unit_state = state.GetPlayerState();
            SocketManager.Instance.Send((int)cs_cmd.CsCmdMatchPlayerState, msg);
        }

        private void OnRspPlayerState(PackageIn packData)
        {
            var rsp = packData.data as sc_10324;
            // Each entry is matched by location, and entries for locations that have no local
            // LogicPlayer are skipped.
            for (int i = 0; i < rsp.unit_state_list.Count; i++)
            { 
                var state = rsp.unit_state_list[i];
                LogicPlayer info = GetPlayerInfoByLocation(state.location);
                if (info != null)
                {
                    info.OnNotifyPlayerState(state);
                }

            }
        }

        private void OnRspMatchStart(PackageIn obj)
        {
            var rsp = obj.data as sc_10322;
            // Both generators restart from the match seed, so their sequences begin again at every
            // match start.
            m_Rand = rsp.seed;
            m_DropThingRand = rsp.seed;
        }

        private void OnRspMatchState(PackageIn packData)
        {
            sc_10328 rsp = packData.data as sc_10328;
            m_Match.OnNotifyState(rsp.match_state);
        }

        private void OnRspAddPlayer(PackageIn packData)
        {
            var rsp = packData.data as sc_10315;
            // Once the scene is ready, new players are created at once; before that the list is
            // only stored for InitPlayer.
            if (MatchManager.Instance.isReady)
            {
                //加人时 需要更新场上地方玩家的部分信息
                for (int i = 0; i < rsp.unit_list.Count; i++)
                {
                    UnitInfo player = rsp.unit_list[i];
                    if (player.player_id == Global.Instance.roleId)
                    {
                        Global.Instance.heroLocation = player.location;
                    }
                }

                // The hero's location is set in the first pass, so it is already current for every
                // player added in this pass, not only for those after the hero in the list.
                for (int i = 0; i < rsp.unit_list.Count; i++)
                {
                    UnitInfo player = rsp.unit_list[i];
                    MatchManager.Instance.UpdateAiInfo(player);
                    AddViewPlayer(player);
                }
            }
            else
            {
                // Before readiness the whole list is replaced, not appended to, so only the latest
                // list reaches InitPlayer.
                captionId = rsp.captain_id;
                matchPlayerList = rsp.unit_list;
            }
        }

        private void OnRspRemovePlayer(PackageIn packData)
        {
            var rsp = packData.data as sc_10316;
            this.captionId = rsp.captain_id;
            if (MatchManager.Instance.isReady)
            {
                RemoveViewPlayer(rsp.player_id);
            }
            else
            {
                // Before readiness only the stored list is edited, and only the first entry with
                // that id is removed.
                for (int i = 0; i < matchPlayerList.Count; i++)
                {
                    UnitInfo player = matchPlayerList[i];
                    if (player.player_id == rsp.player_id)
                    {
                        matchPlayerList.Remove(player);
                        // The loop stops right after removing, since the list has just changed
                        // under it.
                        break;
                    }
                }
            }
        }

        private void OnRspChangeRoom(PackageIn packData)
        {
            var rsp = packData.data as sc_10310;
            MatchManager.Instance.ChangeMap(rsp.map_id);
        }
        private void OnRspMatchResult(PackageIn packData)
        {
            MatchManager.Instance.ChangeMatchAct(MatchActType.Over);
        }

        /// <summary>
        /// Same two-stage handling as OnRspAddPlayer, except that the captain id is left unchanged.
        /// </summary>
        private void OnRspMatchList(PackageIn packData)
        {
            var rsp = packData.data as sc_10321;
            if (MatchManager.Instance.isReady)
            {
                //加人时 需要更新场上地方玩家的部分信息
                for (int i = 0; i < rsp.unit_list.Count; i++)
                {
                    UnitInfo player = rsp.unit_list[i];
                    if (player.player_id == Global.Instance.roleId)
                    {
                        Global.Instance.heroLocation = player.location;
                    }
                }

                for (int i = 0; i < rsp.unit_list.Count; i++)
                {
                    UnitInfo player = rsp.unit_list[i];
                    MatchManager.Instance.UpdateAiInfo(player);
                    AddViewPlayer(player);
                }
            }
            else
            {
                matchPlayerList = rsp.unit_list;
            }
        }

        private void OnRspMatchHoldChange(PackageIn packData)
        {
            sc_10333 rsp = packData.data as sc_10333;
            // Hold-change and start-ball messages are acted on only while the current match action
            // is a MatchGameAction; otherwise they are dropped.
            MatchGameAction action = MatchManager.Instance.curMatchAct as MatchGameAction;
            if (action != null)
            {
                action.ProcessHoldChange(rsp);
            }
        }

        private void OnRspMatchStartBall(PackageIn packData)
        {
            sc_10329 rsp = packData.data as sc_10329;
            MatchGameAction action = MatchManager.Instance.curMatchAct as MatchGameAction;
            if (action != null)
            {
                action.ProcessStartBall(rsp);
            }
        }

        private void OnRspReboundResult(PackageIn packData)
        {
            sc_10330 proto = packData.data as sc_10330;
            ProcessReboundResult(proto);
        }

        /// <summary>
        /// Marks the rebound as successful only if that player is still in the Rebound action; a
        /// result that arrives after the action has changed does nothing.
        /// </summary>
        public void ProcessReboundResult(sc_10330 proto)
        {
            PlayerController controller = MatchManager.Instance.GetPlayerByLocation(proto.location);
            if (controller != null && controller.curPlayerActType == PlayerActionType.Rebound)
            {
                PlayerRebound action = controller.curPlayerAct as PlayerRebound;
                action.isReboundSuccess = true;
            }
        }

        private void OnRspChipoutResult(PackageIn packData)
        {
            var proto=packData.data as sc_10335;
            ProcessChipoutResult(proto);
        }

        /// <summary>
        /// Same rule as for rebounds: success is set only while the player is still in the Chipout
        /// action.
        /// </summary>
        public void ProcessChipoutResult(sc_10335 proto)
        {
            PlayerController controller = MatchManager.Instance.GetPlayerByLocation(proto.location);
            if (controller != null && controller.curPlayerActType == PlayerActionType.Chipout)
            {
                PlayerChipout action = controller.curPlayerAct as PlayerChipout;
                action.isChipoutSuccess = true;
            }
        }

        #endregion

        /// <summary>
        /// Linear scan that returns the first player at that location, or null if there is none.
        /// </summary>
        public LogicPlayer GetPlayerInfoByLocation(int location)
        {
            for (int i = 0; i < m_PlayerList.Count; i++)
            {
                if (m_PlayerList[i].info.location == location)
                    return m_PlayerList[i];
            }
            return null;
        }

        public LogicPlayer GetPlayerInfo(long playerId)
        {
            for (int i = 0; i < m_PlayerList.Count; i++)
            {
                if (m_PlayerList[i].PlayerId == playerId)
                    return m_PlayerList[i];
            }
            return null;
        }

        /// <summary>
        /// True only while the ball is attached and its holder is at this location; a ball in any
        /// other state belongs to nobody.
        /// </summary>
        public bool HasBall(int location)
        {
            if (m_Ball.actType == BallActionType.Attach)
            {
                return m_Ball.playerLocation == location;
            }
            return false;
        }

        /// <summary>
        /// Local calculation applies only on PvE and PvP maps.
        /// </summary>
        public bool IsNeedCalc()
        {
            return MatchManager.Instance.mapType == MapType.Pve || MatchManager.Instance.mapType == MapType.Pvp;
        }

        //判断是否达到条件
        public bool IsNeedSync()
        {
            // Both the map config and the current match action must call for syncing; if either
            // does not, requests go to the local server.
            if (MatchManager.Instance.IsMapNeedSyn())
            {
                //判断是否需要发送
                return MatchManager.Instance.curMatchAct.NeedSync();
            }
            return false;
        }

        /// <summary>
        /// Builds players from three sources in turn: the stored server list, a local hero when the
        /// map does not sync, and AI seats from the map config. A player can therefore come from
        /// more than one source.
        /// </summary>
        public void InitPlayer()
        {
            if (this.matchPlayerList != null && this.matchPlayerList.Count > 0)
            {
                for (int i = 0; i < matchPlayerList.Count; i++)
                {
                    UnitInfo player = matchPlayerList[i];
                    if (player.player_id == Global.Instance.roleId)
                    {
                        Global.Instance.heroLocation = player.location;
                    }
                }

                for (int i = 0; i < matchPlayerList.Count; i++)
                {
                    UnitInfo player = matchPlayerList[i];
                    MatchManager.Instance.UpdateAiInfo(player);
                    AddViewPlayer(player);
                }
                // The stored list is cleared once used, so a later call does not add the same
                // players again.
                matchPlayerList = null;
            }

            //本地测试阶段
            if (!MatchManager.Instance.curMapConf.need_sync)
            {
                // The local test hero always sits at location 1, with the role's id, name and main
                // hero config.
                UnitInfo player = new UnitInfo();
                player.conf_id = Global.Instance.mainHeroId;
                player.location = 1;
                player.is_ai = 0;
                player.player_id = Global.Instance.roleId;
                player.nick_name = Global.Instance.roleName;
                Global.Instance.heroLocation = player.location;
                AddViewPlayer(player);
            }

            //locale AI
            string aiLocationStr = MatchManager.Instance.curMapConf.player_list;
            if (!string.IsNullOrEmpty(aiLocationStr))
            {
                // player_list is read as pairs in brackets, location first and config id second:
                // "[2,1001][3,1002]" gives an AI at location 2 with config 1001 and one at
                // location 3 with config 1002.
                var regex = new Regex(@"\[(\d+),(\d+)\]");
                var matches = regex.Matches(aiLocationStr);
                for (int i = 0; i < matches.Count; i++)
                {
                    var confId = int.Parse(matches[i].Groups[2].Value);
                    UnitInfo player = new UnitInfo();
                    player.conf_id = confId;
                    player.location = int.Parse(matches[i].Groups[1].Value);
                    player.is_ai = 1;
                    // AI player ids are the match indexes 0, 1, 2 and so on, in the order the
                    // pairs appear.
                    player.player_id = i;
                    AddViewPlayer(player);
                    MatchManager.Instance.AddAiLocation(player.location);
                }
            }
        }

        /// <summary>
        /// Builds a LogicPlayer from the unit data and config and registers it both here and in
        /// MatchManager. It does not check for an existing entry, so a unit sent twice is added
        /// twice.
        /// </summary>
        public void AddViewPlayer(UnitInfo playerInfo)
        {
            LogicPlayer player = new LogicPlayer();
            player.info = playerInfo;
            player.playerConf = ConfigManager.Instance.GetConfig<PlayerConf>(playerInfo.conf_id);
            // Maximum power comes from the config's base_nl through LogicRule, and the player
            // starts at full power.
            player.maxPower = LogicRule.GetMaxPower((int)player.playerConf.base_nl);
            player.Power = player.maxPower;
            //昵称取不到的话需要备用
            if (string.IsNullOrEmpty(playerInfo.nick_name))
            {
                playerInfo.nick_name = player.playerConf.user_name;
            }
            player.career = (CareerType)player.playerConf.career;
            // The opposing side is whichever of Blue and Red the player is not on.
            player.selfSide = player.GetTeamSide();
            player.otherSide = player.selfSide == TeamSide.Blue ? TeamSide.Red : TeamSide.Blue;
            m_PlayerList.Add(player);
            MatchManager.Instance.AddPlayer(player);
        }

        /// <summary>
        /// Removes the player from both lists only if it is found by id; unknown ids are ignored.
        /// </summary>
        public void RemoveViewPlayer(long playerId)
        {
            var player = GetPlayerInfo(playerId);
            if (player != null)
            {
                m_PlayerList.Remove(player);
                MatchManager.Instance.RemovePlayer(playerId);
            }
        }

        /// <summary>
        /// Replaces any earlier ball with a new one that has this id and its config, and registers
        /// it with MatchManager.
        /// </summary>
        public void InitBall(int ballId)
        {
            m_Ball = new LogicBall();
            m_Ball.ballId = ballId;
            m_Ball.ballConf = ConfigManager.Instance.GetConfig<BallConf>(ballId);
            MatchManager.Instance.AddBall(m_Ball);
        }

        //************************以下是PVE当前玩家状态模拟 - 本地测试阶段的数据例外需要处理
        //PVE
        public void ProcessPveIronSocre()
        {
            // In PvE the turn passes to the swap player as an OFFENSE hold change.
            MatchGameAction action = MatchManager.Instance.curMatchAct as MatchGameAction;
            if (action != null)
            {
                action.SimHoldChange(action.GetSwapPlayerLocation(), (int)HoldChangeType.OFFENSE);
            }
        }
        //PVE
        public void ProcessPveScore()
        {
            // The shooter is looked up from the ball's holder location before the shot type is
            // checked.
            var player = GetPlayerInfoByLocation(m_Ball.playerLocation);
            // Shots and layups count as attempts whether or not they go in; a made shot also
            // passes possession with POINT, and a miss gives it to the ball's holder with OFFENSE.
            if (m_Ball.playerActType == PlayerActionType.Shoot  || m_Ball.playerActType == PlayerActionType.Layup )
            {
                if (MatchManager.Instance.mapType == MapType.Pve)
                {
                    MatchGameAction action = MatchManager.Instance.curMatchAct as MatchGameAction;
                    if (action != null)
                    {
                        if (m_Ball.isSuccess)
                        {
                            //防守方标记的位置要变化
                            action.SimHoldChange(action.GetSwapPlayerLocation(), (int)HoldChangeType.POINT);                     
                        }
                        else
                        {
                            action.SimHoldChange(BallController.instance.logicBall.playerLocation, (int)HoldChangeType.OFFENSE);
                        }
                    }
                }

                // A made three adds one attempt, one make and 3 points; a made two adds 2 points
                // through normalShoot and normalShottSuc.
                if (m_Ball.isThreePoint)
                {
                    player.threeShoot++;
                    if (m_Ball.isSuccess)
                    {
                        player.threeShootSuc++;
                        AddScore(player, 3);
                    }
                }
                else
                {
                    player.normalShoot++;
                    if (m_Ball.isSuccess)
                    {
                        player.normalShottSuc++;
                        AddScore(player, 2);
                    }
                }
            }
            else if (m_Ball.prevActType == BallActionType.Attach && m_Ball.playerActType == PlayerActionType.Dunk)
            {
                // A dunk is scored only if the ball was attached just before it; a made dunk adds
                // 2 points and passes possession the same way a made shot does.
                if (MatchManager.Instance.mapType == MapType.Pve)
                {
                    MatchGameAction action = MatchManager.Instance.curMatchAct as MatchGameAction;
                    if (action != null)
                    {
                        if (m_Ball.isSuccess)
                        {
                            action.SimHoldChange(action.GetSwapPlayerLocation(), (int)HoldChangeType.POINT);
                        }
                        else
                        {
                            action.SimHoldChange(BallController.instance.logicBall.playerLocation, (int)HoldChangeType.OFFENSE);
                        }
                    }
                }
                player.dunk++;
                if (m_Ball.isSuccess)
                {
                    player.dunkSuc++;
                    AddScore(player, 2);
                }
            }
        }

        //PVE
        void AddScore(LogicPlayer player, int score)
        {
            // The player's own score always rises, but team totals change here only on PvE maps;
            // in other modes they come from server match state.
            player.score += score;
            //pve
            if (MatchManager.Instance.mapType == MapType.Pve)
            {
                if (player.selfSide == TeamSide.Blue)
                {
                    m_Match.blueScore += score;
                }
                else if (player.selfSide == TeamSide.Red)
                {
                    m_Match.redScore += score;
                }
                m_Match.NotifyStateChange();
            }
        }

        //本地伪随机
        internal uint Rand()
        {
            // Linear congruential step on a uint, so the product wraps modulo 2^32 and the new
            // value is both stored and returned.
            return (m_Rand = m_Rand * 1103515245u + 12345u);
        }

        internal int Rand(int max)
        {
            return Rand(0, max);
        }

        internal int Rand(int min, int max)
        {
            // Reversed bounds are swapped, so Rand(10, 0) behaves like Rand(0, 10).
            if (min > max)
            { 
                int temp = max;
                max = min;
                min = temp;
            }

            //随机整数计算方法：
            uint rd = Rand();
            // Scales the 32-bit value into [min, max): with rd = 2147483648, min 0 and max 10 it
            // gives 2147483648 * 10 / 4294967296 = 5; when min equals max the result is always
            // min.
            return (int)((long)rd * (max - min) / 4294967296) + min;
        }

        int DropThingRand(int range)
        {
            return DropThingRand(0, range);
        }
        int DropThingRand(int min, int max)
        {
            // Equal bounds return at once without advancing the seed.
            if (min == max)
            {
                return min;
            }
            
            // The new seed value is computed in long arithmetic, which wraps on overflow.
            long rand = m_DropThingRand = m_DropThingRand * 1103515245L + 12345L;
            // Only the remainder modulo 12345678 is kept as the next seed, but the full value is
            // still used for this result.
            m_DropThingRand = rand % 12345678L;

            if (min > max)
            {
                int temp = min;
                min = max;
                max = temp;
            }
            
            // The result is the remainder over the range plus min: rand 1000003 with range 0 to 5
            // gives 3.
            int result = (int)(rand % (max - min)) + min;
            return result;
        }
    }
}
