/*
 * Intercept: plays a left or right intercept clip depending on which hand the ball is on. On the
 * host, after 0.21 of the clip it attaches the ball with a hit effect; after 0.4 it releases the
 * ball as a physics ball toward a random ground point in front of the player. At 0.95 it switches
 * to HoldAct if there is no input and the player has the ball, and otherwise finishes the special
 * animation. ResetStatu reopens both one-shot steps at each start.
 */
using System;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
	public class PlayerIntercept : PlayerAction
	{
		public override void Awake()
		{
			base.Awake();
			this.actionType = PlayerActionType.Intercept;
		}

		private void ResetStatu()
		{
			this.m_HasAttachBall = false;
			this.m_HasLostBall = false;
		}

		public override void OnActionStart()
		{
			base.OnActionStart();
			this.ResetStatu();
			this.PlayerInterceptAnimation();
		}

		private void PlayerInterceptAnimation()
		{
			Vector3 ballPosition = BallController.instance.Position;
			if (MathUtil.IsInRightHand(this.player.transform, ballPosition))
			{
				this.player.PlayAnim("intercept_r");
			}
			else
			{
				this.player.PlayAnim("intercept_l");
			}
		}

		public override void OnActionUpdate()
		{
			base.OnActionUpdate();
			if (this.NormalizedTime > 0.21f)
			{
				this.AttachBall();
			}
			if (this.NormalizedTime > 0.4f)
			{
				this.CheckLostBall();
			}
			if (this.NormalizedTime > 0.95f)
			{
				if (this.player.logicPlayer.dir == Vector2.zero && this.player.HasBall())
				{
					this.player.HoldAct();
				}
				else
				{
					this.player.OnFinishSpecialAnimation();
				}
			}
		}

		private void CheckLostBall()
		{
			if (this.player.logicPlayer.IsHost() && !this.m_HasLostBall)
			{
				this.m_HasLostBall = true;
				BallController ballController = BallController.instance;
				Vector3 ballPosition = ballController.transform.position;
				// The ball moves at 6 units/s along the normalized line from its current position
				// to that ground point.
				Vector3 targetPosition = this.GetBallDownPosition();
				Vector3 ballVelocityDir = (targetPosition - ballPosition).normalized;
				Vector3 ballVelocity = ballVelocityDir * 6f;
				ballController.ChangeToPhysicsBall(ballPosition, ballVelocity, this.player.logicPlayer.info.location, this.player.logicPlayer.actType);
			}
		}

		private void AttachBall()
		{
			if (this.player.logicPlayer.IsHost() && !this.m_HasAttachBall)
			{
				this.m_HasAttachBall = true;
				BallController.instance.Attach(this.player.logicPlayer.info.location, this.player.logicPlayer.actType, true);
				BallController.instance.AddEffect("zd_ef_bang", null);
			}
		}

		private Vector3 GetBallDownPosition()
		{
			Vector3 playerPosition = this.player.transform.position;
			// Turns the yaw into an XZ angle with x = cos and z = sin, so the result points the
			// way the player faces. Example: yaw 0 gives 90, i.e. +z. The spread is ±30 degrees at
			// a distance of 0.8 to 1.2.
			float angle = 90f - this.player.transform.localEulerAngles.y;
			angle = UnityEngine.Random.Range(angle - 30f, angle + 30f);
			float speed = UnityEngine.Random.Range(0.8f, 1.2f);
			Vector2 diff = new Vector2(Mathf.Cos(angle * Mathf.PI / 180f), Mathf.Sin(angle * Mathf.PI / 180f)) * speed;
			Vector3 targetPosition = new Vector3(playerPosition.x + diff.x, 0f, playerPosition.z + diff.y);
			return targetPosition;
		}

		private const string InterceptL = "intercept_l";

		private const string InterceptR = "intercept_r";

		private bool m_HasAttachBall;

		private bool m_HasLostBall;
	}
}
