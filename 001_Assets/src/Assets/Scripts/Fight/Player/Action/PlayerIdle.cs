/*
 * Idle state. A ball holder plays a dribble idle clip for the hand holding the ball and has
 * hasDribble set; anyone else plays move_idle. During a match game, each update sends a player who
 * has a mark, while the other team owns the ball, to GuardAct inside the defence area or
 * DefenceAct outside it. A dribble idle clip that is still playing after the ball loses its owner
 * falls back to move_idle.
 */
using System;
using Assets.Scripts.Const;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
	public class PlayerIdle : PlayerAction
	{
		public PlayerIdle()
		{
			// Index 0 is the left-hand clip and index 1 the right-hand clip;
			// PlayDribbleIdleAnimation relies on this order.
			this.m_DribbleIdleAnimation = new string[]
			{
				"dribble_idle_l",
				"dribble_idle_r"
			};
		}

		public override void Awake()
		{
			base.Awake();
			this.actionType = PlayerActionType.Idle;
		}

		public override void OnActionStart()
		{
			base.OnActionStart();
			if (this.player.HasBall())
			{
				this.PlayDribbleIdleAnimation();
				this.player.logicPlayer.hasDribble = true;
			}
			else
			{
				this.player.PlayAnim("move_idle");
			}
		}

		public override void OnActionUpdate()
		{
			base.OnActionUpdate();
			if (MatchManager.Instance.IsInMatchGame())
			{
				PlayerController ballOwner = BallController.instance.owner;
				if (ballOwner != null && ballOwner.logicPlayer.GetTeamSide() != this.player.logicPlayer.GetTeamSide() && this.player.markPlayer != null)
				{
					if (Util.IsInDefenceArea(this.player.markPlayer, this.player))
					{
						this.player.GuardAct();
					}
					else
					{
						this.player.DefenceAct();
					}
				}
			}
			// Covers a player still showing the dribble idle after the ball has left them.
			if (Util.IsPlayAnimation(this.player.gameAnimator, this.m_DribbleIdleAnimation[0]) || Util.IsPlayAnimation(this.player.gameAnimator, this.m_DribbleIdleAnimation[1]))
			{
				if (BallController.instance.owner == null)
				{
					this.player.PlayAnim("move_idle");
				}
			}
		}

		private void PlayDribbleIdleAnimation()
		{
			if (this.player.handWithBall == HandWithBall.LeftHand)
			{
				this.player.PlayAnim(this.m_DribbleIdleAnimation[0]);
			}
			else
			{
				this.player.PlayAnim(this.m_DribbleIdleAnimation[1]);
			}
		}

		public override bool CanMove()
		{
			return true;
		}

		public override bool CanInterrupt()
		{
			return true;
		}

		public override bool CanStolen()
		{
			return true;
		}

		public const string MoveIdle = "move_idle";

		private readonly string[] m_DribbleIdleAnimation;
	}
}
