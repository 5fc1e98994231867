/*
 * Holds the ball in place and turns the player in 90-degree steps that follow the input direction.
 * At start the start and target yaw both equal the current yaw. A new target is accepted when
 * input appears or swings more than 45 degrees from the last accepted direction, and a pivot clip
 * is played for the turn. Every update eases the yaw toward the target, and a pivot clip near its
 * end returns to the plain hold clip.
 */
using System;
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
	public class PlayerHold : PlayerAction
	{
		private Vector2 m_LastDir;

		private float m_StartAngle;

		private float m_TargetAngle;

		private static readonly string m_HoldAnim = "hold";

		/// <summary>
		/// Prefix matched by IsPlayAnimationLike, so it covers every entry in HoldTurnAnim.
		/// </summary>
		private static readonly string m_HoldTurnPrefix = "hold_pivot";

		private static readonly string[] HoldTurnAnim = new string[]
		{
			"hold_pivot_f_90",
			"hold_pivot_f_180",
			"hold_pivot_b_180",
			"hold_pivot_b_90"
		};

		public override void Awake()
		{
			base.Awake();
			this.actionType = PlayerActionType.Hold;
		}

		public override void OnActionStart()
		{
			base.OnActionStart();
			this.player.PlayAnim(PlayerHold.m_HoldAnim);
			// Targets are snapped relative to this start yaw, not to the yaw at the moment of
			// input.
			this.m_StartAngle = this.player.transform.localEulerAngles.y;
			this.m_TargetAngle = this.player.transform.localEulerAngles.y;
			this.m_LastDir = Vector2.zero;
		}

		public override void OnActionUpdate()
		{
			base.OnActionUpdate();
			Vector2 dir = this.player.logicPlayer.dir;
			// A direction within 45 degrees of the last accepted one is ignored, which prevents
			// re-triggering pivot clips every frame.
			if (dir != Vector2.zero && (this.m_LastDir == Vector2.zero || Vector2.Angle(dir, this.m_LastDir) > 45f))
			{
				this.m_LastDir = dir;
				this.GetTargetAngle(dir);
				this.PlayChangeAngleAnimation();
			}
			this.ChangeAngle();
			if (Util.IsPlayAnimationLike(this.player.gameAnimator, PlayerHold.m_HoldTurnPrefix) && this.NormalizedTime > 0.95f)
			{
				this.player.PlayAnim(PlayerHold.m_HoldAnim);
			}
		}

		private void ChangeAngle()
		{
			float currentAngle = this.player.transform.localEulerAngles.y;
			// The eased turn stops within 1 degree of the target.
			if (Mathf.Abs(this.m_TargetAngle - currentAngle) > 1f)
			{
				// localEulerAngles.y is in [0, 360) while the target may lie outside it. Shifting
				// current by 360 takes the short way: target 270 from current 0 becomes a lerp
				// from 360 down to 270.
				if (this.m_TargetAngle - currentAngle > 180f)
				{
					currentAngle += 360f;
				}
				else if (this.m_TargetAngle - currentAngle < -180f)
				{
					currentAngle -= 360f;
				}
				// Frame-rate scaled exponential easing: each frame covers deltaTime*8 of the
				// remaining gap.
				float newAngle = Mathf.Lerp(currentAngle, this.m_TargetAngle, Time.deltaTime * 8f);
				this.player.transform.localEulerAngles = new Vector3(0f, newAngle, 0f);
			}
		}

		private void PlayChangeAngleAnimation()
		{
			float currentAngle = this.player.transform.localEulerAngles.y;
			// Raw difference, not wrapped. Above 315 gives entry 0, [225, 315] entry 1, [135, 225)
			// entry 2, [45, 135) entry 3; negatives mirror this, and |angle| < 45 plays no clip.
			float angle = this.m_TargetAngle - currentAngle;
			if (angle > 315f)
			{
				this.player.PlayAnim(PlayerHold.HoldTurnAnim[0]);
			}
			else if (angle >= 225f)
			{
				this.player.PlayAnim(PlayerHold.HoldTurnAnim[1]);
			}
			else if (angle >= 135f)
			{
				this.player.PlayAnim(PlayerHold.HoldTurnAnim[2]);
			}
			else if (angle >= 45f)
			{
				this.player.PlayAnim(PlayerHold.HoldTurnAnim[3]);
			}
			else if (angle <= -315f)
			{
				this.player.PlayAnim(PlayerHold.HoldTurnAnim[3]);
			}
			else if (angle <= -225f)
			{
				this.player.PlayAnim(PlayerHold.HoldTurnAnim[2]);
			}
			else if (angle <= -135f)
			{
				this.player.PlayAnim(PlayerHold.HoldTurnAnim[1]);
			}
			else if (angle <= -45f)
			{
				this.player.PlayAnim(PlayerHold.HoldTurnAnim[0]);
			}
		}

		private void GetTargetAngle(Vector2 dir)
		{
			Vector2 normDir = dir.normalized;
			// Converts the input to a yaw with (0, 1) as 0 degrees and (1, 0) as 90. Example: (1,
			// 0) gives acos = 0, so angle = 90.
			float deltaAngle = Mathf.Acos(normDir.x) * 180f / Mathf.PI;
			if (normDir.y < 0f)
			{
				deltaAngle = 360f - deltaAngle;
			}
			float angle = 90f - deltaAngle;
			if (angle < 0f)
			{
				angle += 360f;
			}
			// The offset from the start yaw snaps to a multiple of 90. Example: start 0 with
			// heading 90 gives target 90; offset 320 snaps back to start.
			float sa = angle - this.m_StartAngle;
			if (sa > 315f)
			{
				this.m_TargetAngle = this.m_StartAngle + 0f;
			}
			else if (sa > 225f)
			{
				this.m_TargetAngle = this.m_StartAngle + 270f;
			}
			else if (sa >= 135f)
			{
				this.m_TargetAngle = this.m_StartAngle + 180f;
			}
			else if (sa >= 45f)
			{
				this.m_TargetAngle = this.m_StartAngle + 90f;
			}
			else if (sa < -315f)
			{
				this.m_TargetAngle = this.m_StartAngle + 0f;
			}
			else if (sa <= -225f)
			{
				this.m_TargetAngle = this.m_StartAngle - 270f;
			}
			else if (sa <= -135f)
			{
				this.m_TargetAngle = this.m_StartAngle - 180f;
			}
			else if (sa <= -45f)
			{
				this.m_TargetAngle = this.m_StartAngle - 90f;
			}
			else
			{
				this.m_TargetAngle = this.m_StartAngle + 0f;
			}
		}

		public override bool CanMove()
		{
			// Movement is blocked while the dribble flag is set, for example by PlayerIdle when
			// the player holds the ball.
			return !this.player.logicPlayer.hasDribble;
		}

		public override bool CanInterrupt()
		{
			return true;
		}

		public override bool CanStolen()
		{
			return true;
		}
	}
}
