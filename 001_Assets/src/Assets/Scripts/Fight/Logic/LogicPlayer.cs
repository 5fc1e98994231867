/*
 * LogicPlayer holds one player's match-logic state: action type, facing, position, animation name,
 * marked opponent and clamped power. It converts that state to and from the UnitState protocol
 * message. The Update* methods change a field, and they push the new state through
 * LogicManager.SyncPlayerState only when this client owns the player, the current match action
 * needs syncing, and the value actually changed. LogicPlayerCmd packs a Cmd with two integer
 * parameters. LogicRule is a set of static checks that turn PlayerConf attributes and distances
 * into a percentage and compare it with a roll from LogicManager.Instance.Rand(0, 100), plus
 * formulas for the power cap and movement speeds.
 */
using System;
using System.Linq;
using Protocol;
using UnityEngine;
using Assets.Scripts.Fight.Field;
using Assets.Scripts.Utils;
using Conf;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Ball.Action;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.LocalServer;
using Assets.Scripts.Fight.Player;
using XLua;
using Assets.Scripts.Fight.Player.Action;

namespace Assets.Scripts.Fight.Logic
{
	[LuaCallCSharp]
    public class LogicPlayer
    {
        public event Action<int> onPowerChangeEvt;
        public event Action OnStateChange;

        public long PlayerId
        {
            get { return info.player_id; }
        }

        public PlayerActionType actType;
		public string animState = string.Empty;

        public Vector2 dir;

        public int maxPower;
        private int m_Power = 0;
        public int Power
        {
            get { return m_Power; }
            // The setter clamps the value into 0..maxPower; for example, with maxPower 15000, a
            // value of 16000 stores 15000 and -5 stores 0. For the hero player, onPowerChangeEvt
            // is raised after every set, even when the stored value did not change.
            set
            {
                if (value < 0)
                    m_Power = 0;
                else if (value > maxPower)
                    m_Power = maxPower;
                else
                    m_Power = value;

                if (IsHero() && onPowerChangeEvt != null)
                    onPowerChangeEvt(m_Power);
            }
        }
        public int markPlayerLocation = 0; // 盯防的对象
        /// <summary>
        /// This is a fallback position. GetPlayerState sends it only when MatchManager has no
        /// controller at this player's location, and OnNotifyPlayerState overwrites it from the
        /// network.
        /// </summary>
        public Vector3 pos;
        public TeamSide selfSide;
        public TeamSide otherSide;
        public float speed;
        public int dunk;
        public int dunkSuc;
        public int normalShoot;
        public int normalShottSuc;
        public int threeShoot;
        public int threeShootSuc;
        public int rebound;
        public int score;
        /// <summary>
        /// Source of PlayerId and of location, which IsHero, IsAi, GetTeamSide and the sync checks
        /// all key on.
        /// </summary>
        public Protocol.UnitInfo info;
        public bool hasDribble;
        public PlayerConf playerConf;

        public CareerType career;

		/// <summary>
		/// Builds a snapshot for sending, stamped with TimeUtil.GetTotalMilliSeconds(). The
		/// position comes from the live PlayerController when one exists at info.location,
		/// otherwise from pos.
		/// </summary>
		public UnitState GetPlayerState()
		{
			UnitState playerState = new UnitState ();
			playerState.time = TimeUtil.GetTotalMilliSeconds ();
			playerState.location = info.location;
			playerState.act_type = (int)actType;
			playerState.speed = speed;
			playerState.dir = TransformUtil.GetProto2FromVec (dir);
            Player.PlayerController playerController = MatchManager.Instance.GetPlayerByLocation(info.location);

            Vector3 syncPos;
            if (playerController != null)
                syncPos = playerController.Position;
            else
                syncPos = pos;
            playerState.pos = TransformUtil.GetProto3FromVec(syncPos);
            playerState.anim_state = animState;
			playerState.mark_unit_location = markPlayerLocation;
			playerState.power = Power;
			return playerState;
		}

        /// <summary>
        /// Applies a received UnitState to this player, then raises OnStateChange once after every
        /// field has been set.
        /// </summary>
        public void OnNotifyPlayerState(UnitState state)
        {
            actType = (Player.Action.PlayerActionType)state.act_type;
            speed = state.speed;
            dir = TransformUtil.GetVec2FromProto(state.dir);
            pos = TransformUtil.GetVec3FromProto(state.pos);
            animState = (string)state.anim_state;
			markPlayerLocation = state.mark_unit_location;
            // Goes through the setter, so the received power is clamped to maxPower and may raise
            // onPowerChangeEvt for the hero.
            Power = state.power;

            if (OnStateChange != null)
                OnStateChange();
        }
			
		/// <summary>
		/// 是否是自己玩家本身
		/// </summary>
		/// <returns><c>true</c>, if hero was ised, <c>false</c> otherwise.</returns>
		public bool IsHero()
		{
			return info.location == Global.Instance.heroLocation;
		}
			
		/// <summary>
		/// 判断是否要同步数据
		/// </summary>
		public bool IsNeedSync()
		{
			// Only the owner of this player (see IsHost) sends updates, and only when the map
			// needs sync and the current match action's NeedSync agrees. MatchAction's default
			// NeedSync returns false.
			if (IsHost () && MatchManager.Instance.IsMapNeedSyn ()) 
                return MatchManager.Instance.curMatchAct.NeedSync();
            return false;
		}
#region 玩家状态更新,区别于数据解析
        /// <summary>
        /// With isSync set and syncing needed, a state message goes out only when the direction
        /// actually changes. In every other case the new direction is stored without sending
        /// anything.
        /// </summary>
        public void UpdateDir(Vector2 playerDir, bool isSync)
        {
            if (isSync && IsNeedSync())
            {
                if (dir != playerDir)
                {
                    dir = playerDir;
                    Singleton<LogicManager>.Instance.SyncPlayerState(this);
                }
            }
            else
                dir = playerDir;
        }
        /// <summary>
        /// Same change-only sending rule as UpdateDir, applied to the animation state name.
        /// </summary>
        public void UpdateAnimState(string playerAnimState, bool isSync)
        {
            if (isSync&&IsNeedSync())
            {
                if (animState != playerAnimState)
                {
                    animState = playerAnimState;
                    Singleton<LogicManager>.Instance.SyncPlayerState(this);
                }
            }
            else
                animState = playerAnimState;
        }

        /// <summary>
        /// There is no isSync flag here, so whether to send depends only on IsNeedSync.
        /// </summary>
        public void UpdateActType(PlayerActionType playerActionType)
		{
			if (IsNeedSync())
			{
                if (actType != playerActionType)
				{
                    actType = playerActionType;
					Singleton<LogicManager> .Instance.SyncPlayerState (this);
				}
			}
			else
			{
                // When not syncing, LocalServerManager is told about every call for the player at
                // judgedLocation, even if the action type is unchanged.
                actType = playerActionType;
				if (info .location ==Singleton<LocalServerManager>.Instance.judgedLocation) {
					Singleton<LocalServerManager>.Instance.OnJudgedPlayerStateChange ();
				}
			}
		}
#endregion

        /// <summary>
        /// A player counts as hosted here if it is the local hero or one of MatchManager's AI
        /// locations. It also counts when LogicManager reports that no sync is needed, in which
        /// case every player is hosted locally.
        /// </summary>
        public bool IsHost()
        {
            bool isHero = IsHero();
            bool isAi = IsAi();
            bool isNoNeedSynchro = !Singleton<LogicManager>.Instance.IsNeedSync();
            return isHero || isAi || isNoNeedSynchro;
        }

        public TeamSide GetTeamSide()
        {
            // Maps location parity to a TeamSide value: odd locations give 2 and even ones give 1;
            // for example, location 3 gives 3 % 2 + 1 = 2.
            return(TeamSide) (info.location %2+1) ;
        }
        public bool IsAi()
        {
            return MatchManager.Instance.aiLocations.Contains(info.location);
        }
	};
	
	/// <summary>
	/// Value type pairing a Cmd with two integer arguments.
	/// </summary>
	public struct LogicPlayerCmd
	{
		public Cmd cmd;
		public int param1;
		public int param2;
		public LogicPlayerCmd(Cmd cmd,int param1,int param2)
		{
			this.cmd = cmd;
			this.param1 = param1;
			this.param2 = param2;
		}
	};

    /// <summary>
    /// Most checks compute a percentage and succeed when LogicManager.Instance.Rand(0, 100) returns
    /// less than it; attribute differences are divided by 150 before weighting.
    /// </summary>
    public static class LogicRule
    {
        /// <summary>
        /// 进攻方主动判断
        /// </summary>
        public static bool IsBlockSuccess(PlayerController blocker)
        {
            // The shooter is the ball owner or, when the ball has no owner, the player at the
            // logic ball's playerLocation.
            var player = BallController.instance.owner;
            if (player == null)
                player = MatchManager.Instance.GetPlayerByLocation(BallController.instance.logicBall.playerLocation);
            
							if (player.curPlayerAct.actionType == Assets.Scripts.Fight.Player.Action.PlayerActionType.Dunk)
            {
                // 不在防守区域
                if (!Util.IsInDefenceArea(player, blocker))
                    return false;

                // 在防守区域
                var timeProgress = player.curPlayerAct.NormalizedTime;
                // Dunk timing windows use normalized action time. Above 0.3 up to 0.6 uses
                // IsBlockDuckPoint; up to 0.3, or between 0.6 and 0.8, uses IsBlockDuckNormal;
                // from 0.8 on the dunk cannot be blocked. For example, 0.5 rolls the point check,
                // 0.7 the normal one, and 0.9 returns false. Because of &&, a roll is drawn only
                // when the window matches.
                var blockerSuccess = false;
                if (timeProgress > 0.3f && timeProgress <= 0.6f && IsBlockDuckPoint(player, blocker))
                    blockerSuccess = true;

                if ((timeProgress <= 0.3f || (timeProgress > 0.6f && timeProgress < 0.8f)) && IsBlockDuckNormal(player, blocker))
                    blockerSuccess = true;
                return blockerSuccess;
            }
            // Non-dunk actions skip the defence-area check and go straight to IsBlockShoot.
            return IsBlockShoot(player, blocker);
        }

        public static bool IsBlockShoot(PlayerController player, PlayerController blocker)
        {
            // With equal base_gm and base_kgm this is 1.2 * 0.7 * 100 = 84; each point of
            // difference moves it by 0.24.
            var probability = 1.2f * (0.7f + (blocker.PlayerConf.base_gm - player.PlayerConf.base_kgm) / 150f * 0.3f) * 100;

            return LogicManager.Instance.Rand(0, 100) < probability;
        }

        //扣篮变速
        public static bool IsBlockDuckPoint(PlayerController player, PlayerController blocker)
        {
            // Equal attributes give 1.2 * 0.5 * 100 = 60; each point of difference shifts it by
            // 0.4.
            var probability = 1.2f * (0.5f + (blocker.PlayerConf.base_gm - player.PlayerConf.base_kgm) / 150f * 0.5f) * 100;

            return LogicManager.Instance.Rand(0, 100) < probability;
        }

        //扣篮其他
        public static bool IsBlockDuckNormal(PlayerController player, PlayerController blocker)
        {
            // Half the scale of IsBlockDuckPoint: equal attributes give 30, and each point of
            // difference shifts it by 0.2.
            var probability = 0.6f * (0.5f + (blocker.PlayerConf.base_gm - player.PlayerConf.base_kgm) / 150f * 0.5f) * 100;

            return LogicManager.Instance.Rand(0, 100) < probability;
        }

        public static bool IsBlockSuccFall(PlayerController player, PlayerController blocker)
        {
            // Equal base_dk gives 50; IsBlockFailFall uses the same formula with the two players
            // swapped.
            var probability = 1f * (0.5f + (player.PlayerConf.base_dk - blocker.PlayerConf.base_dk) / 150f * 0.5f) * 100;
            return LogicManager.Instance.Rand(0, 100) < probability;
        }

        public static bool IsBlockFailFall(PlayerController player, PlayerController blocker)
        {
            var probability = 1f * (0.5f + (blocker.PlayerConf.base_dk - player.PlayerConf.base_dk) / 150f * 0.5f) * 100; ;
            return LogicManager.Instance.Rand(0, 100) < probability;
        }

        public static bool IsStealSucess(PlayerController player, PlayerController owner)
        {
            // Equal base_dq and base_kq give 0.25 * 0.4 * 100 = 10; Train and Pve maps override
            // the chance to 100.
            var probability = 0.25f * (0.4f + (player.PlayerConf.base_dq - owner.PlayerConf.base_kq) / 150f * 0.6f) * 100;

            if(MatchManager.Instance.mapType==MapType.Train||MatchManager.Instance.mapType == MapType.Pve)
                probability = 100;

            return LogicManager.Instance.Rand(0, 100) < probability;
        }

        public static bool IsStealToHand(PlayerController player)
        {
            // A fixed 50 percent, independent of the player.
            var probability = 50;
            return LogicManager.Instance.Rand(0, 100) < probability;
        }

        //拿球successs
        public static bool IsReboundSuccess(Vector3 playerPos, Vector3 ballPos, PlayerConf playerConf)
        {
            var ball = BallController.instance;
            // Only a ball in the Physics action can be rebounded. The height window scales with
            // base_lb: maxBallHeigth holds the lower bound and minBallHeight the upper, so base_lb
            // 0 gives 2.0 to 2.64 and base_lb 150 gives 2.5 to 3.3. The ball must also be more
            // than 0.313 from BasketNetCenter and within 1.0 of the player, both measured on the
            // XZ plane.
            if (ball.logicBall.actType == BallActionType.Physics)
            {
                float lb = playerConf.base_lb;
                var maxBallHeigth = 2.5f * (0.8f + lb / 150f * 0.2f);
                var minBallHeight = 3.3f * (0.8f + lb / 150f * 0.2f);
                float ballBasketDist = MathUtil.DistanXz(ballPos, FieldConst.BasketNetCenter);
                if (ballBasketDist > 0.313 && ballPos.y >= maxBallHeigth && ballPos.y <= minBallHeight && MathUtil.DistanXz(ballPos, playerPos) < 1.0f)
                {
                    return true;
                }
            }
            return false;
        }
        //iceout success
        public static bool IsChipoutSuccess(Vector3 playerPos, Vector3 ballPos, PlayerConf playerConf)
        {
            var ball = BallController.instance;
            // Same shape as IsReboundSuccess with a higher window and a 1.2 reach: base_lb 0 gives
            // 2.52 to 3.42, and base_lb 150 gives 2.8 to 3.8.
            if (ball.logicBall.actType == BallActionType.Physics)
            {
                float lb = playerConf.base_lb;
                var maxBallHeigth = 2.8f * (0.9f + lb / 150f * 0.1f);
                var minBallHeight = 3.8f * (0.9f + lb / 150f * 0.1f);
                float ballBasketDist = MathUtil.DistanXz(ballPos, FieldConst.BasketNetCenter);
                if (ballBasketDist > 0.313 && ballPos.y >= maxBallHeigth && ballPos.y <= minBallHeight && MathUtil.DistanXz(ballPos, playerPos) < 1.2f)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsDuck(float baseKl, float basePdsl)
        {
            // The share of baseKl in baseKl + basePdsl; for example, 60 and 40 give 60. If both
            // are 0 the ratio is NaN and the comparison is false.
            var probability = baseKl / (baseKl + basePdsl) * 100;
            return LogicManager.Instance.Rand(0, 100) < probability;
        }

        public static bool IsDunkSuccess(float baseKl)
        {
            // Ranges from 76 at baseKl 0 to 95 at baseKl 150.
            var probability = 0.95f * (0.8f + baseKl / 150f * 0.2f) * 100f;
            var ran = LogicManager.Instance.Rand(0, 100);
            return ran<probability;
        }

        public static bool IsLayupSuccess(LayupType layerType, float basePdsl, float baseLxsl)
        {
            // PDSL runs from 85.5 at basePdsl 0 to 95 at 150, and LXSL from 72 to 90; any other
            // LayupType fails without a roll.
            if (layerType == LayupType.PDSL)
            {
                var probability = 0.95f * (0.9f + basePdsl / 150f * 0.1f) * 100f;
                return LogicManager.Instance.Rand(0, 100) < probability;
            }
            if (layerType == LayupType.LXSL)
            {
                var probability = 0.9f * (0.8f + baseLxsl / 150f * 0.2f) * 100;
                return LogicManager.Instance.Rand(0, 100) < probability;
            }
            return false;
        }

        public static bool IsShootSuccess(PlayerController player, ShootType shootType, float shootDist)
        {
            // 计算盖帽率
            var playerDefendCount = 0f;
            // Sums base_gr over every opponent inside the defence area. With nobody there, the
            // block chance stays 0 and the shot is unaffected.
            var otherPlayers = MatchManager.Instance.GetPlayerListBy(player.logicPlayer.otherSide);
            for (var i = 0; i < otherPlayers.Count; i++)
            {
                if (!Util.IsInDefenceArea(player, otherPlayers[i]))
                    continue;

                playerDefendCount += otherPlayers[i].PlayerConf.base_gr;
            }

            var blockProbability = 0f;
            if (playerDefendCount > 0)
            {
                // Clamped into 0..1; for example, a summed base_gr of 80 against base_kgr 50 gives
                // 0.7 + 30 / 150 * 0.3 = 0.76.
                blockProbability = 0.7f + (playerDefendCount - player.PlayerConf.base_kgr) / 150f * 0.3f;
                blockProbability = Math.Max(0, blockProbability);
                blockProbability = Math.Min(blockProbability, 1);
            }

            // 进球机率
            var probability = 0f;
            // All three shot types share the distance curve -0.025d² + 0.185d + 0.564, which is
            // 0.894 at d = 3, scaled by the type's own attribute. Any other ShootType leaves the
            // chance at 0.
            if (shootType == ShootType.Sf)
            {
                var base_sftl = player.PlayerConf.base_sftl;
                probability = (-0.025f * shootDist * shootDist + 0.185f * shootDist + 0.564f) * (0.4f + base_sftl / 150f * 0.6f) * 100;
            }
            else if (shootType == ShootType.Lxtl)
            {
                var base_sftl = player.PlayerConf.base_lxtl;
                probability = (-0.025f * shootDist * shootDist + 0.185f * shootDist + 0.564f) * (0.6f + base_sftl / 150f * 0.4f) * 100;
            }
            else if (shootType == ShootType.Zjtl)
            {
                var base_sftl = player.PlayerConf.base_zjtl;
                probability = (-0.025f * shootDist * shootDist + 0.185f * shootDist + 0.564f) * (0.6f + base_sftl / 150f * 0.4f) * 100;
            }

            // Contested shots lose the block share. At d = 3, Sf with base_sftl 75 gives 0.894 *
            // 0.7 * 100 ≈ 62.6, and a 0.76 block chance cuts that to about 15.
            probability *= (1 - blockProbability);

            var ran = LogicManager.Instance.Rand(0, 100);

            return ran < probability;
        }

        public static bool IsDiveSuccess(PlayerController player)
        {
            // Always succeeds, whatever player is passed.
            return true;
        }

        public static int GetMaxPower(int baseNl)
        {
            // For example, baseNl 10 gives 1000 + 14000 = 15000.
            return baseNl * 100 + 14000;
        }

        /// <summary>
        /// 跑动速度
        /// </summary>
        public static float GetBaseSpeed(float basePd)
        {
            // basePd 100 gives 3. The helpers below scale this value, so the same basePd gives 2.4
            // defending, 0.9 boxing out, 1.5 backing down, 2.1 guarding and 4.5 dashing.
            return (basePd + 200f) / 100;
        }

        /// <summary>
        /// 防守跑动速度
        /// </summary>
        public static float GetDefenseSpeed(float basePd)
        {
            return GetBaseSpeed(basePd) * 0.8f;
        }

        /// <summary>
        /// 卡位速度
        /// </summary>
        public static float GetBoxoutSpeed(float basePd)
        {
            return GetBaseSpeed(basePd) * 0.3f;
        }

        /// <summary>
        /// 后撤步速度
        /// </summary>
        public static float GetBackdownSpeed(float basePd)
        {
            return GetBaseSpeed(basePd) * 0.5f;
        }

        /// <summary>
        /// 伸手贴近速度
        /// </summary>
        public static float GetGuardSpeed(float basePd)
        {
            return GetBaseSpeed(basePd) * 0.7f;
        }

        /// <summary>
        /// 冲刺速度
        /// </summary>
        public static float GetDashSpeed(float basePd)
        {
            return GetBaseSpeed(basePd) * 1.5f;
        }

        /// <summary>
        /// 破坏者的失误判断
        /// </summary>
        public static bool IsBreakFall(PlayerController player, PlayerController defender)
        {
            var playerBaseDY = player.PlayerConf.base_dk;
            var defenderBaseDY = defender.PlayerConf.base_dk;
            // Equal base_dk gives 40; negative results are raised to 0.
            var probability = 0.8f * (0.5f + (playerBaseDY - defenderBaseDY) / 150f * 0.5f) * 100;
            probability = Math.Max(0, probability);
            return LogicManager.Instance.Rand(0, 100) < probability;
        }

        /// <summary>
        /// 后撤步失败判断
        /// </summary>
        public static bool IsBackdownFail(PlayerController backdownPlayer, PlayerController otherPlayer)
        {
            var player1BaseDY = backdownPlayer.PlayerConf.base_dk;
            var player2BaseDY = otherPlayer.PlayerConf.base_dk;
            // Uses the other player's base_dk minus the backdown player's, so equal values give
            // 50.
            var probability = (0.5f + (player2BaseDY - player1BaseDY) / 150f * 0.5f) * 100;
            probability = Math.Max(0, probability);
            return LogicManager.Instance.Rand(0, 100) < probability;
        }

        public static bool IsPassBad(PlayerController player, float passDist)
        {
            // The chance is zero at 2 units or less after the clamp, grows with distance and falls
            // as base_cq rises. For example, 12 units with base_cq 100 gives 10 * 0.02 * 0.5 * 100
            // = 10. IsPassFail uses half the slope, giving 5 for the same pass.
            var probability = (passDist - 2f) * 0.02f * (200 - player.PlayerConf.base_cq) / 200f * 100f;
            probability = Math.Max(0, probability);
            return LogicManager.Instance.Rand(0, 100) < probability;
        }

        public static bool IsPassFail(PlayerController player, float passDist)
        {
            var probability = (passDist - 2f) * 0.01f * (200 - player.PlayerConf.base_cq) / 200f * 100f;
            probability = Math.Max(0, probability);
            return LogicManager.Instance.Rand(0, 100) < probability;
        }

        public static bool IsInterceptSuccess(PlayerController passPlayer, PlayerController interceptPlayer)
        {
            // Equal base_jq and base_cq give 0.2 * 0.4 * 100 = 8.
            var probability = 0.2f * (0.4f + (interceptPlayer.PlayerConf.base_jq - passPlayer.PlayerConf.base_cq) / 150f * 0.6f) * 100;
            return LogicManager.Instance.Rand(0, 100) < probability;
        }

        public static string GetBreakCollision(PlayerController player, PlayerController collider)
        {
            // Teammates colliding always get the interrupt result without drawing a roll.
            if (player.logicPlayer.GetTeamSide() == collider.logicPlayer.GetTeamSide())
                return "dribble_interrupt_";

            var probability = 0.4f * (0.6f + (collider.PlayerConf.base_dk - player.PlayerConf.base_dk) / 150f * 0.4f) * 100;
            probability = Math.Max(0, probability);

            var probability2 = 0.6f * (0.6f + (collider.PlayerConf.base_dk - player.PlayerConf.base_dk) / 150f * 0.4f) * 100;
            probability2 = Math.Max(0, probability2);
            // One roll is checked against cumulative bands. With equal base_dk the hold band is 24
            // and the fell band 36, so rolls below 24 hold, below 60 fall, and the rest interrupt.
            var ran = LogicManager.Instance.Rand(0, 100);
            if (ran < probability)
                return "dribble_hold_";
            if (ran < probability + probability2)
                return "break_fell";
            return "dribble_interrupt_";
        }

        public static string GetDribbleCollision(PlayerController player, PlayerController collider)
        {
            // Same hold band as GetBreakCollision, 24 with equal base_dk, but with no fall
            // outcome.
            var probability = 0.4f * (0.6f + (collider.PlayerConf.base_dk - player.PlayerConf.base_dk) / 150f * 0.4f) * 100;
            probability = Math.Max(0, probability);
            var ran = LogicManager.Instance.Rand(0, 100);
            if (ran < probability)
                return "dribble_hold_";
            else
                return "dribble_interrupt_";
        }
    }
}
