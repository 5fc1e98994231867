/*
 * Plays the stolen clip and an exclamation mark effect over the player who lost the ball. The
 * action ends itself once 90% of the clip has played.
 */
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
	//偷球
	public class PlayerStolen : PlayerAction
	{
        private const string Stolen = "stolen";
        private const string Exclamatorymark = "exclamatorymark";

        public PlayerStolen()
		{
           
	    }

        public override void Awake() 
		{
            base.Awake();
            actionType = PlayerActionType.Stolen;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            player.PlayAnim(Stolen);

           PlayStolenEffect();
        }

        private void PlayStolenEffect()
        {
            // The effect sits 2.25 units above the player's position.
            player.AddEffect(Exclamatorymark, new Vector3(0f, 2.25f, 0f), false, false, null);
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();

            if (NormalizedTime > 0.9f)
            {
                player.OnFinishSpecialAnimation();
            }
        }
	}
}
