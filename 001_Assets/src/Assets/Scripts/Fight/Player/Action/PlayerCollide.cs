/*
 * Drives a player through a knock-back reaction whose clip name is already stored in the logic
 * player's animState. On start it records the starting height, plays that clip, and picks a
 * horizontal push direction and speed from the same name. Each frame it first lets the body fall
 * under gravity until it reaches the ground, then slides it along the push direction within a
 * clip-specific time window. When the clip passes 98% it hands control on: to HoldAct for
 * dribble-hold clips, or to OnFinishSpecialAnimation for every other clip.
 */
using Assets.Scripts.Fight.Field;
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
    public class PlayerCollide : PlayerAction
    {
        /// <summary>
        /// Horizontal push direction chosen once in GetMoveDirection; a zero vector means the
        /// reaction plays in place, because Move then skips all sliding.
        /// </summary>
        private Vector2 m_MoveDirection;
		
		/// <summary>
		/// Shared with PlayerDribble, which appends "l" or "r" to these prefixes to name its
		/// collision states. The interrupt prefix is matched here by substring; the hold prefix
		/// decides, at clip end, whether HoldAct runs instead of the normal finish.
		/// </summary>
		public const string DribbleInterruptPrefix = "dribble_interrupt_";
		public const string DribbleHoldPrefix = "dribble_hold_";
		public const string BreakFell = "break_fell";
		/// <summary>
		/// Downward acceleration used by Jump; because it is negative, the vertical speed only ever
		/// grows toward the ground.
		/// </summary>
		private const float G = -9.8f;
        private const float JumpTime = 0.63f;
        /// <summary>
        /// Slide speed paired with m_MoveDirection. ResetStatu does not clear it, so a state name
        /// that matches nothing keeps an older value, which has no effect because the direction is
        /// then zero.
        /// </summary>
        private float m_MoveSpeed;

        /// <summary>
        /// Only the y component is ever set: it holds the current vertical speed, and the whole
        /// vector is applied as a world-space offset each frame.
        /// </summary>
        private Vector3 m_Gravity;

        private bool m_NeedStopJump;

        /// <summary>
        /// Entries in both arrays are matched by index. Index 0 pushes along the facing turned by
        /// 180, index 1 by 90, index 2 by 0 and index 3 by 270, and all of them slide only during
        /// the first half of the clip, so reordering an array changes the push direction.
        /// </summary>
        public static string[] dunkBlockedCollision = {"drop_blocked_f", "drop_blocked_r", "drop_blocked_b", "drop_blocked_l"};

        public static string[] dunkCollision = { "drop_block_f", "drop_block_r", "drop_block_b", "drop_block_l" };

        private float m_Time;
        /// <summary>
        /// Height at action start; the landing effect is spawned only when this was above 0.3.
        /// </summary>
        private float m_StartY;
        

        public override void Awake()
        {
            base.Awake();

            actionType = PlayerActionType.Collide;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();

            // Reset must run before GetMoveDirection because it zeroes m_MoveDirection; the other
            // order would wipe the chosen direction and leave the player standing still.
            ResetStatu();
            PlayCollideAnimation();
            GetMoveDirection();
        }

        /// <summary>
        /// Compares the current state name against the known reactions. Every test is a separate
        /// if, so a later match overwrites an earlier one; only the two backdown_pushed tests at
        /// the end form an if/else pair. Names that match nothing leave the direction at zero.
        /// </summary>
        private void GetMoveDirection()
        {
            if (player.logicPlayer.animState == BreakFell)
            {
                Vector3 direction = player.transform.forward;
                m_MoveDirection = MathUtil.RotateAngle(new Vector2(direction.x, direction.z), 180);
                m_MoveSpeed = 1.0f;
            }
            // Substring test, so both the "l" and "r" interrupt names built by PlayerDribble land
            // here with the 1.6 push.
            if (player.logicPlayer.animState.Contains(DribbleInterruptPrefix))
            {
                Vector3 direction = player.transform.forward;
                m_MoveDirection = MathUtil.RotateAngle(new Vector2(direction.x, direction.z), 180);
                m_MoveSpeed = 1.6f;
            }

            if (player.logicPlayer.animState == dunkBlockedCollision[0] || player.logicPlayer.animState == dunkCollision[0])
            {
                Vector3 direction = player.transform.forward;
                m_MoveDirection = MathUtil.RotateAngle(new Vector2(direction.x, direction.z), 180);
                m_MoveSpeed = 1.0f;
            }

            if (player.logicPlayer.animState == dunkBlockedCollision[1] || player.logicPlayer.animState == dunkCollision[1])
            {
                Vector3 direction = player.transform.forward;
                m_MoveDirection = MathUtil.RotateAngle(new Vector2(direction.x, direction.z), 90);
                m_MoveSpeed = 1.0f;
            }

            if (player.logicPlayer.animState == dunkBlockedCollision[2] || player.logicPlayer.animState == dunkCollision[2])
            {
                Vector3 direction = player.transform.forward;
                m_MoveDirection = MathUtil.RotateAngle(new Vector2(direction.x, direction.z), 0);
                m_MoveSpeed = 1.0f;
            }

            if (player.logicPlayer.animState == dunkBlockedCollision[3] || player.logicPlayer.animState == dunkCollision[3])
            {
                Vector3 direction = player.transform.forward;
                m_MoveDirection = MathUtil.RotateAngle(new Vector2(direction.x, direction.z), 270);
                m_MoveSpeed = 1.0f;
            }
				
            if (player.logicPlayer.animState == "boxout_col_left")
            {
                Vector3 direction = player.transform.forward;
                m_MoveDirection = MathUtil.RotateAngle(new Vector2(direction.x, direction.z), 180);
                m_MoveSpeed = 1.6f;
            }
            if (player.logicPlayer.animState == "boxout_col_right")
            {
                Vector3 direction = player.transform.forward;
                m_MoveDirection = MathUtil.RotateAngle(new Vector2(direction.x, direction.z), 180);
                m_MoveSpeed = 1.6f;
            }
            if (player.logicPlayer.animState == "boxout_col_back")
            {
                Vector3 direction = player.transform.forward;
                m_MoveDirection = MathUtil.RotateAngle(new Vector2(direction.x, direction.z), 180);
                m_MoveSpeed = 1.6f;
            }
            if (player.logicPlayer.animState == "boxout_col_front")
            {
                Vector3 direction = player.transform.forward;
                m_MoveDirection = MathUtil.RotateAngle(new Vector2(direction.x, direction.z), 180);
                m_MoveSpeed = 1.6f;
            }
            if (player.logicPlayer.animState == "pickrolldst_f")
            {
                Vector3 direction = player.transform.forward;
                m_MoveDirection = MathUtil.RotateAngle(new Vector2(direction.x, direction.z), 180);
                m_MoveSpeed = 1.6f;
            }
            if (player.logicPlayer.animState == "pickrolldst_b")
            {
                Vector3 direction = player.transform.forward;
                m_MoveDirection = MathUtil.RotateAngle(new Vector2(direction.x, direction.z), 180);
                m_MoveSpeed = 1.6f;
            }
            if (player.logicPlayer.animState == "pickrolldst_l")
            {
                // Unlike the other cases, these two take the current input direction as it is
                // rather than one derived from the facing, so the slide follows whatever the
                // player is steering.
                Vector2 direction = player.logicPlayer.dir;
                m_MoveDirection = direction;
                m_MoveSpeed = 1.2f;
            }
            if (player.logicPlayer.animState == "pickrolldst_r")
            {
                Vector2 direction = player.logicPlayer.dir;
                m_MoveDirection = direction;
                m_MoveSpeed = 1.2f;
            }
            if (player.logicPlayer.animState == "backdown_push_l" || player.logicPlayer.animState == "backdown_push_r")
            {
                // Offset from the player to the basket's ground point, flattened to XZ. The pushed
                // states below use the same vector turned by 180, or the unturned vector at 2.0
                // for the "n" name.
                m_MoveDirection = Util.XzToVector2(FieldConst.BasketNetGroundCenter - player.Position);
                m_MoveSpeed = 1.6f;
            }
            if (player.logicPlayer.animState == "backdown_pushed_l" || player.logicPlayer.animState == "backdown_pushed_r")
            {
                m_MoveDirection = MathUtil.RotateAngle(Util.XzToVector2(FieldConst.BasketNetGroundCenter - player.Position), 180);
                m_MoveSpeed = 0.8f;
            }
            else if (player.logicPlayer.animState == "backdown_pushed_n")
            {
                m_MoveDirection = Util.XzToVector2(FieldConst.BasketNetGroundCenter - player.Position);
                m_MoveSpeed = 2.0f;
            }
        }


        private void ResetStatu()
        {
            m_MoveDirection = Vector2.zero;
            m_NeedStopJump = false;
            m_Time = 0;
            m_Gravity = Vector3.zero;
            m_StartY = player.Position.y;
            
        }


        private void PlayCollideAnimation()
        {
            player.PlayAnim(player.logicPlayer.animState);
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();

            Jump();
            Move();
            
            
            // The threshold sits just under the end so the hand-off happens on the last frames of
            // the clip. IsPlayAnimationLike checks the clip actually playing, not the stored state
            // name.
            if (NormalizedTime > 0.98f)
            {
                if (IsPlayAnimationLike(DribbleHoldPrefix))
                {
                    player.HoldAct();
                }
                else
                {
                    player.OnFinishSpecialAnimation();
                }
            }
        }

        private void Move()
        {
            if (m_MoveDirection != Vector2.zero)
            {
                //操控接Dribble的被打趔趄状态
                if (IsPlayAnimationLike(DribbleInterruptPrefix))
                {
                    // Interrupt reactions stay still for the first half and slide only in the
                    // second half; with a 1 s clip, for example, the push starts after 0.5 s.
                    if (NormalizedTime > 0.5f)
                    {
                        ChangePosition(m_MoveDirection, m_MoveSpeed); 
                    }
                }
                else if (player.logicPlayer.animState == dunkCollision[0])
                {
                    // Each dunk reaction slides only during the first half of its clip and then
                    // finishes in place. The eight branches differ only in the name they match.
                    if (NormalizedTime < 0.5f)
                    {
                        ChangePosition(m_MoveDirection, m_MoveSpeed);
                    }
                }
                else if (player.logicPlayer.animState == dunkCollision[1])
                {
                    if (NormalizedTime < 0.5f)
                    {
                        ChangePosition(m_MoveDirection, m_MoveSpeed);
                    }
                }
                else if (player.logicPlayer.animState == dunkCollision[2])
                {
                    if (NormalizedTime < 0.5f)
                    {
                        ChangePosition(m_MoveDirection, m_MoveSpeed);
                    }
                }
                else if (player.logicPlayer.animState == dunkCollision[3])
                {
                    if (NormalizedTime < 0.5f)
                    {
                        ChangePosition(m_MoveDirection, m_MoveSpeed);
                    }
                }
                else if (player.logicPlayer.animState == dunkBlockedCollision[0])
                {
                    if (NormalizedTime < 0.5f)
                    {
                        ChangePosition(m_MoveDirection, m_MoveSpeed);
                    }
                }
                else if (player.logicPlayer.animState == dunkBlockedCollision[1])
                {
                    if (NormalizedTime < 0.5f)
                    {
                        ChangePosition(m_MoveDirection, m_MoveSpeed);
                    }
                }
                else if (player.logicPlayer.animState == dunkBlockedCollision[2])
                {
                    if (NormalizedTime < 0.5f)
                    {
                        ChangePosition(m_MoveDirection, m_MoveSpeed);
                    }
                }
                else if (player.logicPlayer.animState == dunkBlockedCollision[3])
                {
                    if (NormalizedTime < 0.5f)
                    {
                        ChangePosition(m_MoveDirection, m_MoveSpeed);
                    }
                }
                else
                {
                    // Every other matched reaction, such as the boxout, pick-and-roll and backdown
                    // names, slides for the whole clip.
                    ChangePosition(m_MoveDirection, m_MoveSpeed);
                }
            }
        }

        private void Jump()
        {
            if (!m_NeedStopJump)
            {
                m_Time += Time.deltaTime;
                // Worked frame at 0.02 s from rest: m_Time becomes 0.02 and G*m_Time is -0.196.
                // Averaging with 0 gives -0.098, so the translation is -0.098*0.02 = -0.00196.
                m_Gravity.y = (G*m_Time + m_Gravity.y)/2;

                player.transform.Translate(m_Gravity*Time.deltaTime, Space.World);

                // The speed is never positive, so a player who starts at y = 0 drops below zero on
                // the first update and is snapped back at once. The fall therefore only matters
                // for reactions that begin in the air.
                if (player.transform.position.y < 0)
                {
                    player.transform.position = player.transform.position.Yzero();

                    m_NeedStopJump = true;

                    if (m_StartY > 0.3f)
                    {
                        player.AddEffect("zd_ef_collision_001", new Vector3(0, 0.25f, 0), false, false);
                    }
                }
            }
        }
    }
}
