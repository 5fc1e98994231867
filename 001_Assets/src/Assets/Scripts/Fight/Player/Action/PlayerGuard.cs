/*
 * Keeps a defender in a guarding stance around its marked player. Each update ends the action when
 * there is no mark, when the ball is loose and not being passed, or when a teammate owns it.
 * Otherwise the host switches to DefenceAct once the clip nears its end while the player is
 * outside the defence area. Without input the player idles and turns toward the mark. With input a
 * directional guard clip is picked from the angle between the direction to the mark and the input,
 * the player moves at speed 2, and keeps facing the mark.
 */
using System;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Ball.Action;
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
	public class PlayerGuard : PlayerAction
	{
		public override void Awake()
		{
			base.Awake();
			this.actionType = PlayerActionType.Guard;
		}

		public override void OnActionStart()
		{
			base.OnActionStart();
			this.player.PlayAnim("guard_idle");
		}

		public override void OnActionUpdate()
		{
			base.OnActionUpdate();
			PlayerController ballOwner = BallController.instance.owner;
			if (this.player.markPlayer == null || (ballOwner == null && BallController.instance.curBallActType != BallActionType.Pass) || (ballOwner != null && ballOwner.logicPlayer.GetTeamSide() == this.player.logicPlayer.GetTeamSide()))
			{
				this.player.OnFinishSpecialAnimation();
			}
			else
			{
				// GetFraction of NormalizedTime above 0.9 is the gate used throughout for
				// switching clips, so a running clip is not cut midway.
				if (this.player.logicPlayer.IsHost() && MathUtil.GetFraction(this.NormalizedTime) > 0.9 && !Util.IsInDefenceArea(this.player.markPlayer, this.player))
				{
					this.player.DefenceAct();
				}
				else
				{
					if (this.player.logicPlayer.dir == Vector2.zero)
					{
						if (!Util.IsPlayAnimation(this.player.gameAnimator, "guard_idle") && MathUtil.GetFraction(this.NormalizedTime) > 0.9)
						{
							this.player.PlayAnim("guard_idle");
						}
						Vector3 focus = this.player.markPlayer.transform.position - this.player.Position;
						// Rotation rate 360 turns the player toward the mark quickly while
						// standing.
						this.ChangeRotation(new Vector2(focus.x, focus.z), 360f);
					}
					else
					{
						Vector2 dir = this.player.logicPlayer.dir.normalized;
						Vector3 a = this.player.markPlayer.transform.position - this.player.transform.position;
						// Angle between the direction to the mark and the input direction, in
						// degrees. Example: -90 fails the first two tests and lands in the third
						// branch, guard_right.
						float angle = MathUtil.GetXzRotateAngle(a, new Vector3(dir.x, 0f, dir.y));
						if (Mathf.Abs(angle) <= 45f)
						{
							if (MathUtil.GetFraction(this.NormalizedTime) > 0.9 || Util.IsPlayAnimation(this.player.gameAnimator, "guard_idle"))
							{
								if (!Util.IsPlayAnimation(this.player.gameAnimator, "guard_forward"))
								{
									this.player.PlayAnim("guard_forward");
								}
							}
							this.ChangePosition(dir, 2f);
						}
						else if (angle > 45f && angle < 135f)
						{
							if (MathUtil.GetFraction(this.NormalizedTime) > 0.9 || Util.IsPlayAnimation(this.player.gameAnimator, "guard_idle"))
							{
								if (!Util.IsPlayAnimation(this.player.gameAnimator, "guard_left"))
								{
									this.player.PlayAnim("guard_left");
								}
							}
							this.ChangePosition(dir, 2f);
						}
						else if (angle < 45f && angle > -135f)
						{
							if (MathUtil.GetFraction(this.NormalizedTime) > 0.9 || Util.IsPlayAnimation(this.player.gameAnimator, "guard_idle"))
							{
								if (!Util.IsPlayAnimation(this.player.gameAnimator, "guard_right"))
								{
									this.player.PlayAnim("guard_right");
								}
							}
							this.ChangePosition(dir, 2f);
						}
						else if (Mathf.Abs(angle) >= 135f)
						{
							if (MathUtil.GetFraction(this.NormalizedTime) > 0.9 || Util.IsPlayAnimation(this.player.gameAnimator, "guard_idle"))
							{
								if (!Util.IsPlayAnimation(this.player.gameAnimator, "guard_back"))
								{
									this.player.PlayAnim("guard_back");
								}
							}
							this.ChangePosition(dir, 2f);
						}
						// Faces the mark's ground-level position; the target's y is zeroed.
						this.player.transform.LookAt(Util.Yzero(this.player.markPlayer.Position));
					}
				}
			}
		}

		/// <summary>
		/// The four speeds all equal the literal 2 that each ChangePosition call above passes.
		/// </summary>
		private const float SpeedForward = 2f;

		private const float SpeedBackup = 2f;

		private const float SpeedLeft = 2f;

		private const float SpeedRight = 2f;

		private const string GuardIdle = "guard_idle";

		private const string GuardForward = "guard_forward";

		private const string GuardLeft = "guard_left";

		private const string GuardRight = "guard_right";

		private const string GuardBack = "guard_back";

		/// <summary>
		/// Guarding always allows movement and interruption and always reports itself as moving.
		/// </summary>
		public override bool CanMove()
		{
			return true;
		}

		public override bool CanInterrupt()
		{
			return true;
		}

		public override bool IsMoving()
		{
			return true;
		}
	}
}
