/*
 * Runs a dunk as a timeline keyed on the action's normalized animation time. At start it picks the
 * nearest of four jump points by the hoop, uses that point's side to choose a left or right
 * pinwheel clip, and rolls success from the player's base_kl value. Each update then steps through
 * approach, jump, result, landing and finish, with one-shot flags so each step fires once. On the
 * host, the result hands the ball to physics on a made or missed path and plays effect, sound and
 * shake. OnBlockCollision, if it runs before the result step, forces a miss and can queue a
 * collision animation.
 */
using System;
using Assets.Scripts.Const;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Camera;
using Assets.Scripts.Fight.Field;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Manager;
using Assets.Scripts.Utils;
using DG.Tweening;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
	public class PlayerDunk : PlayerAction
	{
		/// <summary>
		/// One-shot flags, cleared by ResetStatu on every start; the timeline thresholds stay true
		/// on every later frame, so these flags keep each step from repeating.
		/// </summary>
		private bool m_HasDown;
		private bool m_HasJump;
		private bool m_HasShakeCamera;
		private bool m_HasShowDunkEff;
		private bool m_HasChangeBallState;
		/// <summary>
		/// Set once at start from DunkPinWheelJumpPosList. Its x sign picks the clip side and the
		/// fling direction of a missed ball, and its x value picks the miss release point.
		/// </summary>
		private Vector3 m_JumpTargetPosition;
		/// <summary>
		/// Rolled at start; OnBlockCollision may clear it before ChangeBallState copies it to the
		/// ball.
		/// </summary>
		private bool m_DunkSuccess;
		/// <summary>
		/// Set only by OnBlockCollision, when the block makes the dunker fall; ShowCollision then
		/// plays m_CollisionAnimation.
		/// </summary>
		private bool m_NeedCollision;
		private string m_CollisionAnimation;
		/// <summary>
		/// XZ vector from the start position toward the basket's ground center. It is captured once
		/// and passed unnormalized to ChangePosition.
		/// </summary>
		private Vector2 m_MoveDirection;
		private const string RunDunkPinwheelL = "run_dunk_pinwheel_l";
		private const string RunDunkPinwheelR = "run_dunk_pinwheel_r";
		private const string ZdEfDunk = "zd_ef_dunk_002";
		private const string ZdEfDunkNo = "zd_ef_dunk_no_003";

		public override void Awake()
		{
			base.Awake();
			this.actionType = PlayerActionType.Dunk;
		}

		public override void OnActionStart()
		{
			base.OnActionStart();
			// Must run first, so flags left from an earlier run on this component do not suppress
			// this run's steps.
			this.ResetStatu();
			// Must precede PlayDunkAnim, which reads the target's x to choose the side.
			this.m_JumpTargetPosition = this.GetTargetPosition();
			this.PlayDunkAnim();
			this.m_DunkSuccess = LogicRule.IsDunkSuccess(this.player.PlayerConf.base_kl);
			// The callback fires 0.3 s later, so PlayDunkFootEffect checks player for null before
			// using it.
			vp_Timer.In(0.3f, new vp_Timer.Callback(this.PlayDunkFootEffect), null);
			Vector3 playerPosition = FieldConst.BasketNetGroundCenter - this.player.Position;
			this.m_MoveDirection = new Vector2(playerPosition.x, playerPosition.z);
			MatchManager.Instance.shootPlayerLocation = this.player.PlayerLocation;
		}

		private void PlayDunkFootEffect()
		{
			if (this.player != null)
			{
				MatchManager.Instance.AddSceneEffect("zd_ef_takeoff_001", Util.Yzero(this.player.Position), 3f);
				SingletonMonoBehavior<AudioManager>.Instance.PlayRandomMatchSound(AudioConfig.jump);
			}
		}

		private void PlayDunkAnim()
		{
			// No jump point has x = 0, so the side is always clear: -0.8 and -0.5 give the left
			// clip, 0.5 and 0.8 the right.
			if (this.m_JumpTargetPosition.x < 0f)
			{
				this.player.PlayAnim("run_dunk_pinwheel_l");
			}
			else
			{
				this.player.PlayAnim("run_dunk_pinwheel_r");
			}
		}

		/// <summary>
		/// Four take-off targets placed symmetrically about x = 0, all at height 1.6.
		/// </summary>
		private static readonly Vector3[] DunkPinWheelJumpPosList = new Vector3[]
		{
			new Vector3(-0.8f, 1.6f, 12.2f),
			new Vector3(-0.5f, 1.6f, 11.8f),
			new Vector3(0.5f, 1.6f, 11.8f),
			new Vector3(0.8f, 1.6f, 12.2f)
		};

		private void ResetStatu()
		{
			this.m_HasDown = false;
			this.m_HasShowDunkEff = false;
			this.m_HasJump = false;
			this.m_HasShakeCamera = false;
			this.m_DunkSuccess = false;
			this.m_NeedCollision = false;
			this.m_HasChangeBallState = false;
		}

		private void Jump()
		{
			if (!this.m_HasJump)
			{
				this.m_HasJump = true;
                Vector3 targetPosition = m_JumpTargetPosition;
				this.player.transform.DOMove(targetPosition, 1f);
			}
		}

		/// <summary>
		/// Linear nearest-point search that keeps the earlier entry on ties. All points share y =
		/// 1.6, so the choice depends only on XZ. Example: a player at (0.2, 0, 10) is 2.43 from
		/// (0.5, 1.6, 11.8) and 2.51 from (-0.5, 1.6, 11.8), so the first of these wins.
		/// </summary>
		private Vector3 GetTargetPosition()
		{
			Vector3 playerPosition = this.player.transform.position;
			float minDistance = 10000f;
			Vector3 targetPosition = PlayerDunk.DunkPinWheelJumpPosList[0];
			for (int i = 0; i < PlayerDunk.DunkPinWheelJumpPosList.Length; i++)
			{
				float dist = Vector3.Distance(playerPosition, PlayerDunk.DunkPinWheelJumpPosList[i]);
				if (dist < minDistance)
				{
					minDistance = dist;
					targetPosition = PlayerDunk.DunkPinWheelJumpPosList[i];
				}
			}
			return targetPosition;
		}

		/// <summary>
		/// Timeline: before 0.2 the player runs toward the hoop while more than 1 unit away in XZ.
		/// After 0.2 it jumps, after 0.6 the result is resolved, after 0.66 it lands, and after
		/// 0.95 the special animation is finished.
		/// </summary>
		public override void OnActionUpdate()
		{
			base.OnActionUpdate();
			this.LookAtBasket();
			if (this.NormalizedTime < 0.2f && MathUtil.DistanXz(this.player.Position, FieldConst.BasketNetCenter) > 1f)
			{
				this.ChangePosition(this.m_MoveDirection, 2f);
			}
			if (this.NormalizedTime > 0.2f)
			{
				this.Jump();
			}
			if (this.NormalizedTime > 0.6f)
			{
				this.CheckDunkResult();
			}
			if (this.NormalizedTime > 0.66f)
			{
				this.MoveToGround();
			}
			if (this.NormalizedTime > 0.95f)
			{
				this.player.OnFinishSpecialAnimation();
			}
		}

		private void ShowCollision()
		{
			if (this.m_NeedCollision)
			{
				this.player.UpdateAnimState(this.m_CollisionAnimation, false);
				this.player.CollideAct();
			}
		}

		private void LookAtBasket()
		{
			Vector3 basketPoint = FieldConst.BasketNetGroundCenter;
			// Uses the player's own height so LookAt turns only around the vertical axis.
			basketPoint = new Vector3(basketPoint.x, this.player.transform.position.y, basketPoint.z);
			this.player.transform.LookAt(basketPoint);
		}

		private bool IsPlayDunkPinWheelAnimation()
		{
			return Util.IsPlayAnimation(this.player.gameAnimator, "run_dunk_pinwheel_r") || Util.IsPlayAnimation(this.player.gameAnimator, "run_dunk_pinwheel_l");
		}

		private void CheckDunkResult()
		{
			if (this.player.logicPlayer.IsHost())
			{
				// Must come before ShowDunkResult, because ShowDunkEffect reads
				// logicBall.isSuccess, which this call writes.
				this.ChangeBallState();
				this.ShowDunkResult();
			}
		}

		public void ShowDunkResult()
		{
			this.ShowDunkEffect();
			this.ShakeCamera();
			this.ShowCollision();
		}

		private void ChangeBallState()
		{
			// Acts only while this player still owns the ball, and only once per dunk.
			if (BallController.instance.owner == this.player && !this.m_HasChangeBallState)
			{
				this.m_HasChangeBallState = true;
				BallController.instance.logicBall.isThreePoint = false;
				BallController.instance.logicBall.isSuccess = this.m_DunkSuccess;
				if (this.m_DunkSuccess)
				{
					// A made dunk drops the ball straight down at 7 units/s from above the rim
					// center.
					Vector3 ballPosition = new Vector3(0f, 3.2f, 12.4f);
					Vector3 ballVelocity = new Vector3(0f, -7f, 0f);
					BallController.instance.ChangeToPhysicsBall(ballPosition, ballVelocity, this.player.logicPlayer.info.location, this.player.logicPlayer.actType);
				}
				else
				{
					// The miss release point follows the jump target: -0.8 gives (-0.25, 3.2,
					// 12.5), -0.5 gives (-0.1, 3.2, 12.2), 0.5 gives (0.1, 3.2, 12.2), and 0.8
					// keeps this default.
					Vector3 ballPosition = new Vector3(0.25f, 3.2f, 12.5f);
					if (this.m_JumpTargetPosition.x <= -0.8f)
					{
						ballPosition = new Vector3(-0.25f, 3.2f, 12.5f);
					}
					else if (this.m_JumpTargetPosition.x <= -0.5f)
					{
						ballPosition = new Vector3(-0.1f, 3.2f, 12.2f);
					}
					else if (this.m_JumpTargetPosition.x <= 0.5f)
					{
						ballPosition = new Vector3(0.1f, 3.2f, 12.2f);
					}
					// A missed ball is flung 3 units/s sideways toward the dunker's side, e.g. x =
					// -0.5 gives a velocity of (-3, -7, 0).
					int vx = (this.m_JumpTargetPosition.x < 0f) ? -3 : 3;
					Vector3 ballVelocity = new Vector3((float)vx, -7f, 0f);
					BallController.instance.ChangeToPhysicsBall(ballPosition, ballVelocity, this.player.logicPlayer.info.location, this.player.logicPlayer.actType);
				}
			}
		}

		private void ShowDunkEffect()
		{
			if (!this.m_HasShowDunkEff)
			{
				this.m_HasShowDunkEff = true;
				// Reads the ball's stored result rather than m_DunkSuccess, so effect and sound
				// match what the ball was given.
				if (BallController.instance.logicBall.isSuccess)
				{
					MatchManager.Instance.AddEffect("zd_ef_dunk_002", MatchManager.Instance.lanbanObj.transform, new Vector3(0f, 0.2f, 0f), 3f);
					SingletonMonoBehavior<AudioManager>.Instance.PlayRandomMatchSound(AudioConfig.dunkSuccess);
				}
				else
				{
					MatchManager.Instance.AddEffect("zd_ef_dunk_no_003", MatchManager.Instance.lanbanObj.transform, new Vector3(0f, 0.2f, 0f), 3f);
					SingletonMonoBehavior<AudioManager>.Instance.PlayRandomMatchSound(AudioConfig.dunkFail);
				}
			}
		}

		private void ShakeCamera()
		{
			if (!this.m_HasShakeCamera)
			{
				this.m_HasShakeCamera = true;
				// The camera shakes for 0.5 s. The rim object then rocks 25 degrees about x for 1
				// s after a 0.4 s delay.
				SingletonMonoBehavior<MainCameraControl>.Instance.transform.DOShakePosition(0.5f, 0.3f, 60, 90f, false, true);
				Tweener t = MatchManager.Instance.lanbanObj.transform.DOShakeRotation(1f, new Vector3(25f, 0f, 0f), 8, 90f, true);
				t.SetDelay(0.4f);
			}
		}

		private void MoveToGround()
		{
			if (!this.m_HasDown)
			{
				this.m_HasDown = true;
				Vector3 playerPosition = this.player.transform.position;
				// Drops straight to ground level in 0.15 s, keeping XZ. The landing sound follows
				// 0.5 s later.
				Vector3 endPosition = new Vector3(playerPosition.x, 0f, playerPosition.z);
				this.player.transform.DOMove(endPosition, 0.15f);
				vp_Timer.In(0.5f, new vp_Timer.Callback(this.PlayDownGroundSound), null);
			}
		}

		private void PlayDownGroundSound()
		{
			SingletonMonoBehavior<AudioManager>.Instance.PlayRandomMatchSound(AudioConfig.landing);
		}

		public void OnBlockCollision(PlayerController owner, PlayerController blocker)
		{
			// Any block call forces a miss; the collision reaction needs IsBlockSuccFall as well.
			this.m_DunkSuccess = false;
			if (LogicRule.IsBlockSuccFall(owner, blocker))
			{
				this.m_NeedCollision = true;
				Vector3 dirToEnemy = Util.Yzero(blocker.Position - this.player.Position);
				Vector3 dirFace = Util.Yzero(this.player.transform.forward);
				float angle = MathUtil.GetXzRotateAngle(dirFace, dirToEnemy);
				// Signed XZ angle from facing to blocker: [-45, 45) gives entry 0, [45, 135) entry
				// 1, |angle| ≥ 135 entry 2, and the remaining (-135, -45) entry 3.
				if (angle >= -45f && angle < 45f)
				{
					this.m_CollisionAnimation = PlayerCollide.dunkCollision[0];
				}
				else if (angle >= 45f && angle < 135f)
				{
					this.m_CollisionAnimation = PlayerCollide.dunkCollision[1];
				}
				else if ((angle >= 135f && angle <= 180f) || (angle <= -135f && angle >= -180f))
				{
					this.m_CollisionAnimation = PlayerCollide.dunkCollision[2];
				}
				else
				{
					this.m_CollisionAnimation = PlayerCollide.dunkCollision[3];
				}
			}
		}
	}
}
