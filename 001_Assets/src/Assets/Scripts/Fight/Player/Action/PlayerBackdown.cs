/*
 * Keeps the ball handler's back to the basket and, while the input points toward the basket, steps
 * toward it, choosing idle and move clips by the hand holding the ball. OnActionStart plays the
 * hand-matched idle clip. Each OnActionUpdate drains Power on the host and leaves for a move or
 * idle action once it runs out; otherwise it turns the back to the basket and either advances or
 * idles. OnCollision has teammates only refresh facing and clip, while for an opponent
 * LogicRule.IsBackdownFail picks push and pushed clips and puts the players into the collide
 * action.
 */
using Assets.Scripts.Const;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Manager;
using Assets.Scripts.Utils;
using DG.Tweening;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
    /// <summary>
    /// 后仰
    /// </summary>
    public class PlayerBackdown : PlayerAction
    {
        /// <summary>
        /// 左手持球后仰待机
        /// </summary>
        const string BackdownIdleL = "backdown_idle_l";

        /// <summary>
        /// 左手持球后仰移动
        /// </summary>
        const string BackdownMoveL = "backdown_move_l";


        /// <summary>
        /// 右手持球后仰待机
        /// </summary>
        const string BackdownIdleR = "backdown_idle_r";

        /// <summary>
        /// 右手持球后仰移动
        /// </summary>
        const string BackdownMoveR = "backdown_move_r";


        /// <summary>
        /// 左手持球后仰被碰撞
        /// </summary>
        public const string BackdownPushedL = "backdown_pushed_l";


        /// <summary>
        /// 左手持球后仰碰撞
        /// </summary>
        public const string BackdownPushL = "backdown_push_l";

        /// <summary>
        /// 右手持球后仰碰撞
        /// </summary>
        public const string BackdownPushR = "backdown_push_r";

        /// <summary>
        /// 右手持球后仰被碰撞
        /// </summary>
        public const string BackdownPushedR = "backdown_pushed_r";


        /// <summary>
        /// 空手后仰被碰撞
        /// </summary>
        public const string BackdownPushedN = "backdown_pushed_n";

        /// <summary>
        /// 空手后仰碰撞
        /// </summary>
        public const string BackdownPushN = "backdown_push_n";

        /// <summary>
        /// Time.time of the last Power drain. It is not reset in OnActionStart, so a new back-down
        /// drains on its first update if more than 0.1 s has passed.
        /// </summary>
        private float m_LastUpdatePowerTime;

        public override void Awake()
        {
            base.Awake();
            actionType = PlayerActionType.BackDown;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            PlayBackdownAnimation();
        }

        private void PlayBackdownAnimation()
        {
            if (player.handWithBall == HandWithBall.LeftHand)
            {
                player.PlayAnim(BackdownIdleL);
            }
            else
            {
                player.PlayAnim(BackdownIdleR);
            }
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            UpdatePower();
            if (!CheckPower()) { return; }

            // faceToBasket is true only when there is input and its direction lies within 30
            // degrees of the player-to-basket vector: input straight at the basket gives 0 and
            // counts, a sideways push at 90 does not.
            Vector3 toBasket = Field.FieldConst.BasketNetGroundCenter - player.Position;
            Vector2 dir = player.logicPlayer.dir;
            float rotationAngle = toBasket.GetXzRotateAngle(new Vector3(dir.x, 0, dir.y));
            bool faceToBasket = (dir != Vector2.zero) && (Mathf.Abs(rotationAngle) < 30);

            var toBasketXz = toBasket.XzToVector2();
            // The negated basket vector turns the player's back to the basket on every frame,
            // whatever the input, with rate argument 360.
            ChangeRotation(Util.XzToVector2(toBasket) * -1, 360);


            if (faceToBasket)
            {
                // A hit reported by the inherited collision check ends the frame without advancing
                // or changing clips.
                if (CheckCollision(toBasketXz))
                {
                    return;
                }

                PlayBackdownMoveAnimation();
                // Position advances only once the move clip is really playing, so the player holds
                // still until PlayBackdownMoveAnimation has switched clips, which waits for
                // NormalizedTime to pass 0.1.
                if (player.gameAnimator.IsPlayAnimation(BackdownMoveL) || player.gameAnimator.IsPlayAnimation(BackdownMoveR))
                {
                    ChangePosition(toBasketXz, player.logicPlayer.speed);
                }
            }
            else
            {
                PlayBackdownIdleAnimation();
            }
        }

        private bool CheckPower()
        {
            // Only host players are checked. At zero or less Power the player leaves for a move
            // action with the current input, or for idle when there is none, and false makes
            // OnActionUpdate stop.
            if (player.logicPlayer.IsHost() && player.logicPlayer.Power <= 0)
            {
                if (player.logicPlayer.dir != Vector2.zero)
                {
                    player.MoveAct(player.logicPlayer.dir);
                }
                else
                {
                    player.IdleAct();
                }
                return false;
            }
            return true;
        }

        private void UpdatePower()
        {
            // On the host, 300 Power is removed each time more than 0.1 s has passed, so at most
            // about 3000 per second; a drain only happens on a frame after the gap is exceeded.
            if (player.logicPlayer.IsHost() && Time.time - m_LastUpdatePowerTime > 0.1f)
            {
                m_LastUpdatePowerTime = Time.time;
                player.logicPlayer.Power -= 300;
            }
        }

        private void PlayBackdownIdleAnimation()
        {
            if (player.handWithBall == HandWithBall.LeftHand)
            {
                // Idle restarts only when it is not already playing and the current clip's
                // GetFraction exceeds 0.9, so a move clip is not cut off mid-step.
                if (!player.gameAnimator.IsPlayAnimation(BackdownIdleL) && NormalizedTime.GetFraction() > 0.9)
                {
                    player.PlayAnim(BackdownIdleL);
                }
            }
            else
            {
                if (!player.gameAnimator.IsPlayAnimation(BackdownIdleR) && NormalizedTime.GetFraction() > 0.9)
                {
                    player.PlayAnim(BackdownIdleR);
                }
            }
        }

        private void PlayBackdownMoveAnimation()
        {
            if (player.handWithBall == HandWithBall.LeftHand)
            {
                // Move and idle alternate: the move clip starts once NormalizedTime passes 0.1,
                // and after the move clip itself passes 0.9 it hands back to idle, from which a
                // later update starts it again while input still points at the basket.
                if (!player.gameAnimator.IsPlayAnimation(BackdownMoveL))
                {
                    if (NormalizedTime > 0.1f)
                    {
                        player.PlayAnim(BackdownMoveL);
                    }
                }
                else if (NormalizedTime > 0.9)
                {
                    player.PlayAnim(BackdownIdleL);
                }
            }
            else
            {
                if (!player.gameAnimator.IsPlayAnimation(BackdownMoveR))
                {
                    if (NormalizedTime > 0.1f)
                    {
                        player.PlayAnim(BackdownMoveR);
                    }
                }
                else if (NormalizedTime > 0.9)
                {
                    player.PlayAnim(BackdownIdleR);
                }
            }
        }

        protected override void OnCollision(PlayerController otherPlayer)
        {
            base.OnCollision(otherPlayer);
            // Teammate contact only reapplies the back-to-basket rotation and the same
            // move-or-idle choice as OnActionUpdate; neither player moves or changes action.
            if (otherPlayer.logicPlayer.GetTeamSide() == player.logicPlayer.GetTeamSide())
            {
                Vector3 toBasket = Field.FieldConst.BasketNetGroundCenter - player.Position;
                ChangeRotation(Util.XzToVector2(toBasket) * -1, 360);

                Vector2 dir = player.logicPlayer.dir;
                float rotationAngle = toBasket.GetXzRotateAngle(new Vector3(dir.x, 0, dir.y));
                bool faceToBasket = (dir != Vector2.zero) && (Mathf.Abs(rotationAngle) < 30);

                if (faceToBasket)
                {
                    PlayBackdownMoveAnimation();
                }
                else
                {
                    PlayBackdownIdleAnimation();
                }
            }
            else
            {
                // When IsBackdownFail is true, this player takes the hand-matched pushed clip and
                // the opponent the empty-hand push clip; when false the roles swap.
                bool otherFail = LogicRule.IsBackdownFail(player, otherPlayer);

                //播放碰撞动画
                string currPlayAughterCollide;
                string otherPlayAghterCollide;
                if (otherFail)
                {
                    if (player.handWithBall == HandWithBall.LeftHand)
                    {
                        currPlayAughterCollide = BackdownPushedL;
                    }
                    else
                    {
                        currPlayAughterCollide = BackdownPushedR;
                    }
                    otherPlayAghterCollide = BackdownPushN;
                }
                else
                {
                    if (player.handWithBall == HandWithBall.LeftHand)
                    {
                        currPlayAughterCollide = BackdownPushL;
                    }
                    else
                    {
                        currPlayAughterCollide = BackdownPushR;
                    }

                    otherPlayAghterCollide = BackdownPushedN;
                }

                // This player always enters the collide action here, while the opponent is driven
                // only when it is a host player.
                player.UpdateAnimState(currPlayAughterCollide, false);
                player.CollideAct();

                if (otherPlayer.logicPlayer.IsHost())
                {
                    otherPlayer.UpdateAnimState(otherPlayAghterCollide, false);
                    otherPlayer.CollideAct();
                }

                AudioManager.Instance.PlayMatchSound(AudioConfig.collision[2]);
            }
        }
    }
}
