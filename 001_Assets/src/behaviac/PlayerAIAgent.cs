/*
 * Supplies one player's behavior tree conditions and actions. Conditions read the player, ball and
 * match state, or roll against per-player percentage rates from a config, and actions issue player
 * commands and return success, failure or running. Awake must run first to bind the player
 * controller and load the config, and SetBTree then loads a tree through a callback. Update ticks
 * the tree each frame only while the player's location is AI-controlled, the load succeeded and
 * the last tick returned running. The movement actions share a pattern: fail in no-move states,
 * stop at a blocking player or the target, and otherwise step toward the target and keep running.
 */
namespace behaviac {
	using UnityEngine;
	using System.Collections.Generic;
	using System;
	using Conf;
	using Assets.Scripts.Core.Config;
	using Assets.Scripts.Core.Res;
	using Assets.Scripts.Fight.Logic;
	using Assets.Scripts.Fight.Field;
	using Assets.Scripts.Fight.Player;
	using Assets.Scripts.Fight.Ball;
	using Assets.Scripts.Fight.Match;
	
	using Assets.Scripts.Fight.Player.Action;
	using Assets.Scripts.Fight.Ball.Action;
	using Assets.Scripts.Fight.Match.Action;
	
	using Assets.Scripts.Utils;

	public class PlayerAIAgent : Agent {

		/// <summary>
		/// Destination for MoveToDes. Vector3.zero means none, so MoveToDes fails on it, and
		/// MoveToDes sets it back to zero on arrival or on its first abort branch.
		/// </summary>
		Vector3 destPos = new Vector3();

		/// <summary>
		/// Accessor pair for destPos, and MoveToDes reads and clears the value set here.
		/// </summary>
		public void _set_destPos(Vector3 value)
		{
			destPos = value;
		}

		public Vector3 _get_destPos()
		{
			return destPos;
		}

		PlayerController m_Player;
		PlayeraiagentConf m_AiAgentConf;

		string		m_BtName;
		/// <summary>
		/// Stays false until the btload callback reports success, and Update ticks nothing until
		/// then.
		/// </summary>
		bool		m_BtLoadResult = false;

		/// <summary>
		/// Starts as running so that ticking begins. Once btexec returns anything else, Update
		/// stops ticking, and nothing in this class sets it back.
		/// </summary>
		private EBTStatus m_BtStatus = EBTStatus.BT_RUNNING;

		/// <summary>
		/// Time of the last pickup request, which PickBall uses to send at most one request per
		/// second.
		/// </summary>
		float m_LastPickupTime;

		public PlayerAIAgent() {}

		public EBTStatus AskBall()
		{
			// Fails while the current action can't be interrupted, and succeeds without asking
			// when the player already holds the ball.
			if (!m_Player.curPlayerAct.CanInterrupt()) return EBTStatus.BT_FAILURE;
			if (!m_Player.HasBall())
				m_Player.AskBallAct();

			return EBTStatus.BT_SUCCESS;
		}

		public EBTStatus Block()
		{
			m_Player.BlockAct();
			return EBTStatus.BT_SUCCESS;
		}

		public EBTStatus Break()
		{
			// Range(0, 100) with ints yields 0..99, so values 0..49 pick +x and 50..99 pick -x, an
			// even split.
			int RandomRate = UnityEngine.Random.Range(0, 100);
			if (RandomRate < 50) {
				m_Player.logicPlayer.dir = new Vector2(1, 0);
			} else {
				m_Player.logicPlayer.dir = new Vector2(-1, 0);
			}
			m_Player.BreakAct();

			// Called with a zero direction after BreakAct, passing whether the now-current action
			// is moving.
			m_Player.logicPlayer.UpdateDir(Vector2.zero, m_Player.curPlayerAct.IsMoving());
			return EBTStatus.BT_SUCCESS;
		}

		public bool CheckAttachBall()
		{
			return BallController.instance.owner == m_Player;
		}

		public bool CheckBreakRate()
		{
			// Passes when the LogicManager roll is below break_rate, so a larger config value
			// passes more often. The other Check...Rate methods follow this pattern, each with its
			// own config field.
			return Singleton<LogicManager>.Instance.Rand(0, 100) < m_AiAgentConf.break_rate;
		}

		public bool CheckCanAI()
		{
			return m_Player.curPlayerAct.CanInterrupt();
		}

		public bool CheckCanMove()
		{
			return m_Player.curPlayerAct.CanMove();
		}

		public bool CheckDisturbRelateBall()
		{
			// The mark null check keeps a null owner from matching a null mark when nobody holds
			// the ball.
			return m_Player.markPlayer != null && 
					BallController.instance.owner == m_Player.markPlayer;
		}

		public bool CheckDiveRate()
		{
			return Singleton<LogicManager>.Instance.Rand(0, 100) < m_AiAgentConf.dive_rate;
		}

		public bool CheckFreeDunkRate()
		{
			return Singleton<LogicManager>.Instance.Rand(0, 100) < m_AiAgentConf.free_dunk_rate;
		}

		public bool CheckFreeShootRate()
		{
			return Singleton<LogicManager>.Instance.Rand(0, 100) < m_AiAgentConf.free_shoot_rate;
		}

		public bool CheckHasDefender()
		{
			return m_Player.HasDefender();
		}

		public bool CheckHasDisturb()
		{
			return m_Player.HasDisturb();
		}

		public bool CheckHoldShootRate()
		{
			return Singleton<LogicManager>.Instance.Rand(0, 100) < m_AiAgentConf.hold_shoot_rate;
		}

		public bool CheckInterPassRate()
		{
			return Singleton<LogicManager>.Instance.Rand(0, 100) < m_AiAgentConf.inter_pass_rate;
		}

		public bool CheckInterShootRate()
		{
			return Singleton<LogicManager>.Instance.Rand(0, 100) < m_AiAgentConf.inter_shoot_rate;
		}

		public bool CheckIsFarestBasket()
		{
			// True when this player is the team member farthest from the basket center in the XZ
			// plane.
			return GetFarestPlayer() == m_Player;
		}

		public bool CheckMarkPlayerHasBall()
		{
			// Gives the same result as CheckDisturbRelateBall, but guards on the owner instead of
			// the mark.
			return BallController.instance.owner != null && 
					BallController.instance.owner == m_Player.markPlayer;
		}

		public bool CheckMoveMoreRate()
		{
			return Singleton<LogicManager>.Instance.Rand(0, 100) < m_AiAgentConf.ball_move_rate;
		}

		public bool CheckMoveRandomRate()
		{
			return Singleton<LogicManager>.Instance.Rand(0, 100) < m_AiAgentConf.rand_move_rate;
		}

		public bool CheckStealRate()
		{
			return Singleton<LogicManager>.Instance.Rand(0, 100) < m_AiAgentConf.inter_steal_rate;
		}

		public EBTStatus DashMoveToBall()
		{
			// Each tick checks in order. Spent power interrupts and fails, a no-move player or
			// match fails, any ball owner interrupts and fails, and being within 1.5 of the ball
			// in XZ interrupts and succeeds. Otherwise the player dashes toward the ball and the
			// action keeps running.
			if (m_Player.logicPlayer.Power <= 0)
			{
				m_Player.Interrupt();
				return EBTStatus.BT_FAILURE;
			}
			if (!m_Player.curPlayerAct.CanMove() || !MatchManager.Instance.curMatchAct.CanMove())
			{
				m_Player.ResetDirection();
				return EBTStatus.BT_FAILURE;
			}

			if (BallController.instance.owner != null)  // 抢到了
			{
				m_Player.Interrupt();
				return EBTStatus.BT_FAILURE;
			}

			var targetPos = BallController.instance.Position;
			float dist = MathUtil.DistanXz(m_Player.Position,targetPos);
			if(dist < 1.5f)
			{
				m_Player.Interrupt();
				return EBTStatus.BT_SUCCESS;
			}

			// Normalization includes y, so a vertical offset scales the XZ input down. For
			// example, offset (3, 4, 0) yields the input (0.6, 0).
			var dir = targetPos-m_Player.Position;
			var xzDir = dir.normalized;
			m_Player.MoveDashAct(new Vector2(xzDir.x, xzDir.z));
			return EBTStatus.BT_RUNNING;
		}

		public EBTStatus DashMoveToMarkPos()
		{
			// Like DashMoveToBall, but it aims at the defence position for the marked player,
			// which is the origin when nothing is marked.
			if (m_Player.logicPlayer.Power <= 0)
			{
				m_Player.Interrupt();
				return EBTStatus.BT_FAILURE;
			}
			if (!m_Player.curPlayerAct.CanMove() || !MatchManager.Instance.curMatchAct.CanMove())
			{
				m_Player.ResetDirection();
				return EBTStatus.BT_FAILURE;
			}
			var targetPos = GetMoveToMarkerPos();
			//碰到人就停下来
			var playList = MatchManager.Instance.PlayerList;
			// Any other player within 0.5 in XZ who passes IsPlayerInFrontOfOtherPlayer with 20
			// ends the move as success, without clearing the direction.
			for(int i =0;i<playList.Count; i++)
			{
				if(playList[i] != m_Player)
				{
					if(MathUtil.DistanXz(m_Player.Position,playList[i].Position)<0.5f &&
						MathUtil.IsPlayerInFrontOfOtherPlayer(m_Player.transform,playList[i].transform,20))
					{
						return EBTStatus.BT_SUCCESS;
					}
				}
			}
			float dist = MathUtil.DistanXz(m_Player.Position,targetPos);
			// Arrival within 0.1 clears the direction and restores the animation before
			// succeeding.
			if(dist < 0.1f)
			{
				m_Player.logicPlayer.UpdateDir(Vector2.zero, true);
				// 动画恢复
				m_Player.OnFinishSpecialAnimation();
				return EBTStatus.BT_SUCCESS;
			}
			
			var dir = targetPos-m_Player.Position;
			var xzDir = dir.normalized;
			m_Player.MoveDashAct(new Vector2(xzDir.x, xzDir.z));
			
			return EBTStatus.BT_RUNNING;
		}

		public EBTStatus Dive()
		{
			m_Player.DiveAct();
			return EBTStatus.BT_SUCCESS;
		}

		public EBTStatus Dunk()
		{
			m_Player.DunkAct();
			return EBTStatus.BT_SUCCESS;
		}

		public float GetBasketDist()
		{
			var dist = MathUtil.DistanXz(m_Player.Position, FieldConst.BasketNetCenter);
			return dist;
		}

		public float GetMarkPlayerDis()
		{
			// Returns 0 when no player is marked.
			if (m_Player.markPlayer == null)
			{
				return 0;
			}
			return MathUtil.DistanXz(m_Player.Position, m_Player.markPlayer.Position);
		}

		public Vector3 GetMoveRandomPos()
		{
			return MathUtil.GetTargetRandomPos(m_Player.Position,
				FieldConst.BasketNetGroundCenter,
				m_AiAgentConf.min_rand_dist,
				m_AiAgentConf.max_rand_dist,
				m_AiAgentConf.max_rand_angle);
		}

		public Vector3 GetMoveToBallPos()
		{
			return MathUtil.GetTargetRandomPos(m_Player.Position,
				BallController.instance.Position, 1.0f, 2.0f, 30.0f);
		}

		public Vector3 GetMoveToBasketNetPos()
		{
			return MathUtil.GetTargetRandomPos(m_Player.Position,
				BallController.instance.Position, 3.0f, 8.0f, 30.0f);
		}

		public Vector3 GetMoveToMarkerPos()
		{
			var markPlayer = m_Player.markPlayer;
			if (markPlayer != null)
			{
				return Util.GetDefencePos(markPlayer);
			}
			// Origin when nothing is marked, and the mark-position movers then head there.
			return Vector3.zero;
		}

		public Vector3 GetMoveToSFPos()
		{
			return Util.GetThreePointPos(m_Player);
		}

		public PlayerActionType GetPlayerActType()
		{
			return m_Player.curPlayerActType;
		}

		public float GetPlayerBallXDist()
		{
			var dist = MathUtil.DistanXz(m_Player.Position, BallController.instance.Position);
			return dist;
		}

		public int GetPlayerPower()
		{
			return m_Player.logicPlayer.Power;
		}

		public TeamSide GetTeamSide()
		{
			return m_Player.logicPlayer.GetTeamSide();
		}

		public bool HasPlayerAskball()
		{
			// True when any teammate asked for the ball within the last 5 seconds of Time.time.
			// For example, an ask at 10.0 counts until just before 15.0.
			var playerList = MatchManager.Instance.PlayerList;
			for(int i =0; i< playerList.Count;i++)
			{
				var p = playerList[i];
				if ((p != m_Player) &&
					(p.logicPlayer.GetTeamSide() == m_Player.logicPlayer.GetTeamSide()) &&
					(UnityEngine.Time.time - p.lastAskballTime < 5.0f))
				{
					return true;
				}
			}
			return false;
		}

		public EBTStatus Hold()
		{
		    m_Player.HoldAct();
			return EBTStatus.BT_SUCCESS;
		}

		public EBTStatus Idle()
		{
			m_Player.logicPlayer.UpdateDir(Vector2.zero, true);
			m_Player.IdleAct();

			return EBTStatus.BT_SUCCESS;
		}

		public float IdleWaitTime()
		{
			return m_AiAgentConf.idle_wait;
		}

		public float JumpWait()
		{
			// The int overload returns 600..799, which converts to float.
			return UnityEngine.Random.Range(600, 800);
		}

		public EBTStatus MoveToBall()
		{
			// Unlike DashMoveToBall, an owned ball ends this as success, and there is no power
			// check. The arrival distance is the same 1.5, but the player walks instead of
			// dashing.
			if (BallController.instance.owner != null)  // 抢到了
			{
				m_Player.Interrupt();
				return EBTStatus.BT_SUCCESS;
			}
			if (!m_Player.curPlayerAct.CanMove() || !MatchManager.Instance.curMatchAct.CanMove())
			{
				m_Player.ResetDirection();
				return EBTStatus.BT_FAILURE;
			}


			var targetPos = BallController.instance.Position;
			float dist = MathUtil.DistanXz(m_Player.Position,targetPos);
			if(dist < 1.5f)
			{
				m_Player.Interrupt();
				return EBTStatus.BT_SUCCESS;
			}

			var dir = targetPos-m_Player.Position;
			var xzDir = dir.normalized;
			m_Player.MoveAct(new Vector2(xzDir.x, xzDir.z));
			return EBTStatus.BT_RUNNING;
		}

		public EBTStatus MoveToDes()
		{
			// Checks run in order. A missing destination, an uninterruptible action or a frozen
			// match clears destPos and fails, and a blocker ahead succeeds but keeps destPos.
			if (destPos == Vector3.zero || !m_Player.curPlayerAct.CanInterrupt() || !MatchManager.Instance.curMatchAct.CanMove())
			{
				destPos = Vector3.zero;
				m_Player.ResetDirection();
				return EBTStatus.BT_FAILURE;
			}
			//碰到人就停下来
			var playList = MatchManager.Instance.PlayerList;
			for(int i =0;i<playList.Count; i++)
			{
				if(playList[i] != m_Player)
				{
					if(MathUtil.DistanXz(m_Player.Position,playList[i].Position)<0.5f &&
						MathUtil.IsPlayerInFrontOfOtherPlayer(m_Player.transform,playList[i].transform,20))
					{
						return EBTStatus.BT_SUCCESS;
					}
				}
			}
			// A no-move action fails here but keeps destPos, unlike the first guard.
			if (!m_Player.curPlayerAct.CanMove() || !MatchManager.Instance.curMatchAct.CanMove())
			{
				m_Player.ResetDirection();
				return EBTStatus.BT_FAILURE;
			}

			float dist = MathUtil.DistanXz(m_Player.Position,destPos);
			// Arrival within 0.1 clears destPos, so a new destination must be set before the next
			// run.
			if(dist < 0.1f)
			{
				destPos = Vector3.zero;
				m_Player.logicPlayer.UpdateDir(Vector2.zero, true);
				// 动画恢复
				m_Player.OnFinishSpecialAnimation();
				return EBTStatus.BT_SUCCESS;
			}
			
			var dir = destPos-m_Player.Position;
			var xzDir = dir.normalized;
			m_Player.MoveAct(new Vector2(xzDir.x, xzDir.z));
			return EBTStatus.BT_RUNNING;
		}

		public EBTStatus MoveToMarkPos()
		{
			// Walking version of DashMoveToMarkPos, with no power check.
			if (!m_Player.curPlayerAct.CanMove() || !MatchManager.Instance.curMatchAct.CanMove())
			{
				m_Player.ResetDirection();
				return EBTStatus.BT_FAILURE;
			}
			var targetPos = GetMoveToMarkerPos();
			//碰到人就停下来
			var playList = MatchManager.Instance.PlayerList;
			for(int i =0;i<playList.Count; i++)
			{
				if(playList[i] != m_Player)
				{
					if(MathUtil.DistanXz(m_Player.Position,playList[i].Position)<0.5f &&
						MathUtil.IsPlayerInFrontOfOtherPlayer(m_Player.transform,playList[i].transform,20))
					{
						return EBTStatus.BT_SUCCESS;
					}
				}
			}
			float dist = MathUtil.DistanXz(m_Player.Position,targetPos);
			if(dist < 0.1f)
			{
				m_Player.logicPlayer.UpdateDir(Vector2.zero, true);
				// 动画恢复
				m_Player.OnFinishSpecialAnimation();
				return EBTStatus.BT_SUCCESS;
			}
			
			var dir = targetPos-m_Player.Position;
			var xzDir = dir.normalized;
			m_Player.MoveAct(new Vector2(xzDir.x, xzDir.z));
			return EBTStatus.BT_RUNNING;
		}

		public EBTStatus PassToAskballPlayer()
		{
			// 获取队友中请求的球员
			var playerList = MatchManager.Instance.PlayerList;
			// Uses the same 5-second teammate filter as HasPlayerAskball. It picks one match
			// uniformly, sets it as the ball's target location before PassAct, and fails when
			// nobody asked.
			List<PlayerController> askingList = new List<PlayerController>();
			for(int i=0;i<playerList.Count;i++)
			{
				var p = playerList[i];
				if((p != m_Player) && 
					(p.logicPlayer.GetTeamSide() == m_Player.logicPlayer.GetTeamSide()) &&
				   (UnityEngine.Time.time - p.lastAskballTime < 5.0f))
				{
					askingList.Add(p);
				}
			}
			var count = askingList.Count;
			if(count>0)
			{
				var rand = UnityEngine.Random.Range(0, count);
				var player = askingList[rand];
				BallController.instance.logicBall.toPlayerLocation = player.PlayerLocation;

				// 传球
				m_Player.PassAct();
				return EBTStatus.BT_SUCCESS;
			}
			return EBTStatus.BT_FAILURE;
		}

		public EBTStatus PassToFarest()
		{
			// Fails unless this player holds the ball.
			if (BallController.instance.owner != m_Player)
				return EBTStatus.BT_FAILURE;

			var player = GetFarestPlayer();
			BallController.instance.logicBall.toPlayerLocation = player.PlayerLocation;

			// 传球
			m_Player.PassAct();

			return EBTStatus.BT_SUCCESS;
		}

		public EBTStatus PassToHero()
		{
			var player = MatchManager.Instance.hero;
			// Only the holder passes, and only to a hero on its own team.
			if (BallController.instance.owner != m_Player || player == m_Player || player.logicPlayer.GetTeamSide() != m_Player.logicPlayer.GetTeamSide())
				return EBTStatus.BT_FAILURE;
			BallController.instance.logicBall.toPlayerLocation = player.PlayerLocation;

			// 传球
			m_Player.PassAct();
			return EBTStatus.BT_SUCCESS;
		}

		public EBTStatus PassToRandom()
		{
			if (BallController.instance.owner != m_Player)
				return EBTStatus.BT_FAILURE;

			var player = GetRandomTeamOtherPlayer();
			// GetRandomTeamOtherPlayer gives null when the team has no one else, and the pass then
			// fails.
			if (player == null)
				return EBTStatus.BT_FAILURE;
			BallController.instance.logicBall.toPlayerLocation = player.PlayerLocation;

			// 传球
			m_Player.PassAct();

			return EBTStatus.BT_SUCCESS;
		}

		public EBTStatus PickBall()
		{
			var ball = MatchManager.Instance.mainBall;
			// 防止检查到球在空中,等待机会移动拾取，期间已经其他阶段了
			if (ball.curBallActType != BallActionType.None && ball.curBallActType != BallActionType.Physics
				||
			    MatchManager.Instance.gamePhase == MatchGamePhase.End
				||
				MatchManager.Instance.curMatchActType == MatchActType.Over)
			{
				m_Player.Interrupt();
				return EBTStatus.BT_FAILURE;
			}
			// Runs after the phase check, so a finished match interrupts rather than only
			// resetting direction.
			if (!m_Player.curPlayerAct.CanMove() || !MatchManager.Instance.curMatchAct.CanMove())
			{
				m_Player.ResetDirection();
				return EBTStatus.BT_FAILURE;
			}


			float dist = MathUtil.DistanXz(m_Player.Position,ball.Position);
			// Within pickUpDist, the player stops and succeeds only if the ball is below height
			// 2.0. A higher ball falls through and the player keeps walking toward it.
			if(dist <= MatchManager.Instance.pickUpDist)
			{
				if(ball.transform.position.y<2.0f)
				{
					// Only the host sends the pickup request, at most once per second. Other
					// clients still stop and succeed.
					if (m_Player.logicPlayer.IsHost() && Time.time - m_LastPickupTime > 1.0f)
					{
						m_LastPickupTime = Time.time;
						Singleton<LogicManager>.Instance.ReqPickup(m_Player.PlayerLocation);
					}
					m_Player.ResetDirection();
					return EBTStatus.BT_SUCCESS;
				}
			}
			var targetPos = ball.Position;
			var dir = targetPos-m_Player.Position;
			var xzDir = dir.normalized;
			m_Player.MoveAct(new Vector2(xzDir.x, xzDir.z));
			return EBTStatus.BT_RUNNING;
		}

		public float RandomMoveWaitTime()
		{
			return m_AiAgentConf.rand_move_wait;
		}

		public EBTStatus Rebound()
		{
			m_Player.ReboundAct();
			return EBTStatus.BT_SUCCESS;
		}

		public EBTStatus Shoot()
		{
			// The first tick starts the shot and runs, later ticks wait on the action timer, and
			// the final tick either holds the fake-shot animation while still attached or goes
			// idle.
			if (m_Player.curPlayerActType != PlayerActionType.Shoot)
			{
				m_Player.ShootAct();
				return EBTStatus.BT_RUNNING;
			}
			// 等待shoot动作，macthfield逻辑中， 动作开始0.35秒会创建球出手， 等待 0.35秒
			if (m_Player.curPlayerAct.ActionStartTime < 0.35f)
			{
				return EBTStatus.BT_RUNNING;
			}
			if (CheckAttachBall())
			{
				// 等待出手假动作中
				m_Player.UpdateAnimState("shoot_m_1_a", true);
			}
			else
			{
				m_Player.IdleAct();
			}
			return EBTStatus.BT_SUCCESS;
		}

		public EBTStatus Steal()
		{
			m_Player.StealAct();
			return EBTStatus.BT_SUCCESS;
		}


		private void Awake()
		{
			m_Player = GetComponent<PlayerController>();
			// An ai_id of 0 means the config id is the player config id with a 2 appended, e.g. id
			// 105 gives 1052. An id whose result exceeds the int range makes int.Parse throw.
			if (m_Player.logicPlayer.info.ai_id != 0)
			{
				m_AiAgentConf = Singleton<ConfigManager>.Instance.GetConfig<PlayeraiagentConf>(m_Player.logicPlayer.info.ai_id);
			}
			else
			{
				var id = int.Parse(m_Player.logicPlayer.playerConf.id + "2");
				m_AiAgentConf = Singleton<ConfigManager>.Instance.GetConfig<PlayeraiagentConf>(id);
			}
		}

		// Update is called once per frame
		private void Update()
		{
			// Leaving aiLocations only pauses ticking, while a finished status stops it for good.
			if (MatchManager.Instance.aiLocations.Contains(m_Player.PlayerLocation) && m_BtLoadResult && m_BtStatus == EBTStatus.BT_RUNNING)
			{
				m_BtStatus = btexec();
			}
		}

		public void SetBTree(string btName)
		{
			m_BtName = btName;
			// An empty name skips loading and leaves m_BtLoadResult unchanged, but Init is still
			// called.
			if (!string.IsNullOrEmpty(m_BtName))
			{
				btload(m_BtName, false, (bool bResult) => 
				{
					m_BtLoadResult = bResult;
					if(m_BtLoadResult)
					{
						btsetcurrent(m_BtName);
					}
					else
					{
						Debug.LogError("Behavior tree data load failed! " + m_BtName);
					}
				});
			}
			Init();
		}

		//获取离篮筐最远的自己队友
		public PlayerController GetFarestPlayer()
		{
			var groupList = MatchManager.Instance.GetPlayerListBy(m_Player.logicPlayer.GetTeamSide());
			// Starting from float.MinValue lets the first player win, and an empty team list
			// returns null. Ties keep the earlier player, because only a strictly greater distance
			// replaces it.
			float dist = float.MinValue;
			PlayerController target = null;
			for(int i=0;i<groupList.Count;i++)
			{
				var player = groupList[i];
				var curDist = MathUtil.DistanXz(player.Position, FieldConst.BasketNetCenter);
				if(curDist > dist)
				{
					dist = curDist;
					target = player;
				}
			}
			return target;
		}

		//抢到球的时候，从自己的队友中随机选一个传给他
		public PlayerController GetRandomTeamOtherPlayer()
		{
			PlayerController target = null;
			var groupList = MatchManager.Instance.GetPlayerListBy(m_Player.logicPlayer.GetTeamSide());
			// Picks someone other than this player; null when the team has no one else.
			while ((target == null || target == m_Player) && groupList.Count > 1)
			{
				// Redraws until the pick isn't this player. For example, if this player is in a
				// two-member list, each draw ends the loop with a 1/2 chance.
				target = groupList[UnityEngine.Random.Range(0, groupList.Count)];
			}

			return target;
		}
	}
}
