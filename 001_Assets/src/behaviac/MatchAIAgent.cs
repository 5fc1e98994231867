/*
 * Exposes read-only queries over the ball controller and match manager singletons, so behavior
 * tree conditions can test ball height, ball and owner action types, game phase and team sides. It
 * runs no tree itself, and its per-frame update only forwards to the workspace debug update.
 */
namespace behaviac {
	using UnityEngine;

	using Conf;
	using Assets.Scripts.Core.Config;
	using Assets.Scripts.Core.Res;
	using Assets.Scripts.Fight.Logic;
	using Assets.Scripts.Fight.Field;
	using Assets.Scripts.Fight.Player;
	using Assets.Scripts.Fight.Ball;
	using Assets.Scripts.Fight.Match;

	using Assets.Scripts.Fight.Ball.Action;
	using Assets.Scripts.Fight.Player.Action;
	using Assets.Scripts.Fight.Match.Action;

	using Assets.Scripts.Utils;

	public class MatchAIAgent : Agent {
		
		public MatchAIAgent() {}




		/// <summary>
		/// True only for a ball height in [2.5, 3.5). For example, y = 3.0 passes and y = 3.5
		/// fails.
		/// </summary>
		public bool CheckCanReoundBall()
		{
			float yPos = GetBallYPos();
			return yPos >= 2.5f && yPos < 3.5f;
		}



		public BallActionType GetBallActType()
		{
			return BallController.instance.curBallActType;
		}

		public PlayerActionType GetBallOwnerActType()
		{
			return BallController.instance.owner.curPlayerActType;
		}

		public float GetBallYPos()
		{
			return BallController.instance.Position.y;
		}

		public MatchGamePhase GetGamePhase()
		{
			return MatchManager.Instance.gamePhase;
		}

		public TeamSide GetHoldTeamSide()
		{
			return MatchManager.Instance.curHoldTeamSide;
		}

		public MatchActType GetMatchActType()
		{
			return MatchManager.Instance.curMatchActType;
		}

		public bool GetMatchCanMove()
		{
			return MatchManager.Instance.curMatchAct.CanMove();
		}

		public TeamSide GetShootTeamSide()
		{
			return MatchManager.Instance.curShootSide;
		}
		
		private void Awake() {
			
		}
		
		/// <summary>
		/// Unity calls this each frame, and it drives the workspace debug update whatever the match
		/// state.
		/// </summary>
		private void Update() {
			Workspace.Instance.DebugUpdate();
		}
	}

}
