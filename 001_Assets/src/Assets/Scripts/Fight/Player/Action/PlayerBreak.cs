/*
 * Runs a dribbling break move and drives it from the animation's normalized time. On start, the
 * sign of the logic player's horizontal input picks no break, a left break or a right break. That
 * choice sets the animation, a yaw 65 degrees off the line to the basket, the break effect,
 * defender knockdowns and the host-side power cost. Each update moves the player sideways at 8
 * between 0.15 and 0.6, then back toward the basket at 6 after 0.6, and finishes past 0.98.
 * Collisions pick a reaction animation and may knock the ball loose, and OnActionEnd undoes the
 * animator slowdown and the effect.
 */
using Assets.Scripts.Const;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Field;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Manager;
using Assets.Scripts.Utils;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Fight.Logic;
using System; 

namespace Assets.Scripts.Fight.Player.Action
{
    public class PlayerBreak : PlayerAction
    {
        /// <summary>
        /// Break type codes stored in m_BreakType by GetBreakType; every later step of the action
        /// switches on them.
        /// </summary>
        private const int NoBreak = 1;
        private const int BreakLeft = 2;
        private const int BreakRight = 3;

        /// <summary>
        /// The ready clips play when there is no break. The three-letter clips are picked by break
        /// side and then by the hand holding the ball.
        /// </summary>
        private const string BreakReadyL = "break_ready_l";
        private const string BreakReadyR = "break_ready_r";
        private const string BreakLll = "break_l_l_l_1";
        private const string BreakLrl = "break_l_r_l_1";
        private const string BreakRlr = "break_r_l_r_1";
        private const string BreakRrr = "break_r_r_r_1";
        /// <summary>
        /// Prefixes matched with IsPlayAnimationLike so OnActionUpdate can tell which family of
        /// clip is running, whichever hand variant it is.
        /// </summary>
        private const string BreakReadyPrefix = "break_ready_";
        private const string BreakLPrefix = "break_l_";
        private const string BreakRPrefix = "break_r_";
        /// <summary>
        /// Knockdown clips played on a defender by CheckBreakFall, not on this player.
        /// </summary>
        private const string BreakdstL = "breakdst_l";
        private const string BreakdstR = "breakdst_r";


        /// <summary>
        /// Speed for the return leg toward the basket after normalized time 0.6.
        /// </summary>
        private readonly float m_BreakDribbleSpeed = 6f;
        /// <summary>
        /// Speed for the sideways leg between normalized time 0.15 and 0.6.
        /// </summary>
        private readonly float m_BreakMoveSpeed = 8f;
        private Vector2 m_BreakDirection;
        private int m_BreakType;
        private float m_BreakYaw;
        /// <summary>
        /// XZ vector from the player to the basket ground centre, taken once at action start and
        /// not normalized here.
        /// </summary>
        private Vector2 m_StartDirection;
        private float m_StartYaw;
        /// <summary>
        /// Keeps the turn sound to one play per action; ResetStatu clears it at each start.
        /// </summary>
        private bool m_HasPlayBreakTurnSound;


        public PlayerBreak()
        {
        }

        public override void Awake()
        {
            base.Awake();
            actionType = PlayerActionType.Break;
        }

        private void ResetStatu()
        {
            m_HasPlayBreakTurnSound = false;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            // GetBreakType must run first, because the animation, direction, effect, knockdown and
            // power steps all read m_BreakType.
            ResetStatu();
            GetBreakType();
            PlayBreakAnimation();
            var basketPosition = FieldConst.BasketNetGroundCenter;
            // Ground-plane components: x stays x, and world z becomes the vector's y.
            m_StartDirection = new Vector2(basketPosition.x - player.Position.x, basketPosition.z - player.Position.z);
            m_StartYaw = MathUtil.GetYawByVector2(m_StartDirection);
            // Needs m_StartYaw from the line above, since the break yaw is an offset from it.
            GetBreakDirection();
            ShowBreakEffect();
            CheckBreakFall();
            UsePower();
        }

        private void UsePower()
        {
            // A straight (no break) start costs nothing. A left or right break takes 4000, and
            // only when IsHost() is true, so other instances never change Power here.
            if(m_BreakType != NoBreak)
            {
                if(player.logicPlayer.IsHost())
                {
                    player.logicPlayer.Power -= 4000;
                }
            }
        }

        protected override void OnCollision(PlayerController otherPlayer)
        {
            base.OnCollision(otherPlayer);
            // The rule returns a state name. Hand-neutral prefixes get an l or r suffix from the
            // ball hand. "break_fell" also drops the ball, and any other value is played as
            // returned.
            var otherStatu = LogicRule.GetBreakCollision(player, otherPlayer);
            switch(otherStatu)
            {
                case "dribble_hold_":
                    if (player.handWithBall == HandWithBall.LeftHand)
                    {
                        otherStatu = "dribble_hold_l";
                    }
                    else
                    {
                        otherStatu = "dribble_hold_r";
                    }
                    break;

                case "break_fell":
                    otherStatu = "break_fell";
                    BallBreakFail();
                    break;
                case "dribble_interrupt_":
                    if (player.handWithBall == HandWithBall.LeftHand)
                    {
                        otherStatu = "dribble_interrupt_l";
                    }
                    else
                    {
                        otherStatu = "dribble_interrupt_r";
                    }
                    break;
            }
            // The chosen state plays on this player, followed by the collide act, the impact
            // effect and the first collision sound.
            player.UpdateAnimState(otherStatu, false);
            player.CollideAct();
            PlayCollideEffect();
            SingletonMonoBehavior<AudioManager>.Instance.PlayMatchSound(AudioConfig.collision[0]);
        }

        private void BallBreakFail()
        {
            // Only the current ball owner loses the ball, so a collision after the ball has gone
            // does nothing to it.
            if (BallController.instance.owner == player)
            {
                var ball = BallController.instance;
                var ballPoint = player.ballPoint.transform.position;
                var velocity = GetBallDownPosition();
                // The ball is aimed from the hand point down to a random ground spot near the feet
                // at a fixed speed of 12, whatever the distance.
                var downVector = (velocity - ballPoint).normalized;
                var newVelocity = downVector * 12;
                ball.ChangeToPhysicsBall(ballPoint, newVelocity, player.logicPlayer.info.location, player.logicPlayer.actType);
            }
        }

        private Vector3 GetBallDownPosition()
        {
            float legPointForwardDegree = 30f;

            var mPosition = player.transform.position;
            // Unity yaw turns clockwise from +z, and 90 minus it gives a math angle from +x. For
            // example, yaw 0 gives 90 degrees, so cos/sin yield (0, 1), which is +z, straight
            // ahead.
            float mYaw = 90 - player.transform.localEulerAngles.y;
            // The angle is spread up to 30 degrees either side of facing, and the distance is 0.8
            // to 1.2, so the spot lands in a small arc in front of the player on the ground (y 0).
            mYaw = UnityEngine.Random.Range(mYaw - legPointForwardDegree, mYaw + legPointForwardDegree);
            float range = UnityEngine.Random.Range(0.8f, 1.2f);
            Vector2 direction = new Vector2(Mathf.Cos(mYaw * Mathf.PI / 180), Mathf.Sin(mYaw * Mathf.PI / 180)) * range;
            var position = new Vector3(mPosition.x + direction.x, 0, mPosition.z + direction.y);
            return position;
        }

        private void PlayCollideEffect()
        {
            player.AddEffect("zd_ef_collision_001", new Vector3(0f, 1.25f, 0f), false, false, null);
        }

        private void CheckBreakFall()
        {
            // A straight start cannot knock anyone down.
            if (m_BreakType == NoBreak)
                return;

            List<PlayerController> playerList = MatchManager.Instance.GetPlayerListBy(player.logicPlayer.otherSide);
            for (int i = 0; i < playerList.Count; i++)
            {
                PlayerController beCollider = playerList[i];
                // A defender must be inside the defence area and pass IsBreakFall before the side
                // test below is applied.
                if (Util.IsInDefenceArea(player, beCollider) && LogicRule.IsBreakFall(player, beCollider))
                {
                    switch (m_BreakType)
                    {
                        case BreakLeft:
                            // A defender falls only when their own horizontal input opposes the
                            // break: a left break (attacker dir.x < 0) drops defenders with dir.x
                            // > 0, and a right break drops those with dir.x < 0. A defender with
                            // zero dir.x is never dropped.
                            if (beCollider.logicPlayer.dir.x > 0)
                            {
                                beCollider.UpdateAnimState(BreakdstL, false);
                                beCollider.CollideAct();
                            }
                            break;
                        case BreakRight:
                            if (beCollider.logicPlayer.dir.x < 0)
                            {
                                beCollider.UpdateAnimState(BreakdstR, false);
                                beCollider.CollideAct();
                            }
                            break;
                    }
                }
            }
        }

        private void GetBreakDirection()
        {
            switch (m_BreakType)
            {
                case NoBreak:
                    m_BreakYaw = m_StartYaw;
                    break;

                case BreakLeft:
                    // The yaw is kept in 0 to 360. For a left break from 30, 30 - 65 = -35 wraps
                    // to 325. For a right break from 330, 395 wraps to 35.
                    m_BreakYaw = m_StartYaw - 65f;
                    if (m_BreakYaw < 0f)
                        m_BreakYaw += 360f;
                    break;

                case BreakRight:
                    m_BreakYaw = m_StartYaw + 65f;
                    if (m_BreakYaw > 360f)
                        m_BreakYaw -= 360f;
                    break;
            }

            // The sideways move direction is recomputed from the final yaw, so it always follows
            // the type chosen this start.
            m_BreakDirection = MathUtil.GetVector2ByYaw(m_BreakYaw);
        }

        private void GetBreakType()
        {
            // Only dir.x decides the type, and dir.y is ignored, so pure forward or backward input
            // gives a straight start.
            var dir = player.logicPlayer.dir;
            if (dir.x < 0)
            {
                m_BreakType = BreakLeft;
            }
            else if (dir.x > 0)
            {
                m_BreakType = BreakRight;
            }
            else
            {
                m_BreakType = NoBreak;
            }
        }

        private void PlayBreakAnimation()
        {
            switch (m_BreakType)
            {
                case NoBreak:
                    if(player.handWithBall == HandWithBall.LeftHand)
                    {
                        // A straight start plays the ready clip for the ball hand at the
                        // animator's current speed.
                        player.PlayAnim(BreakReadyL);
                    } else {
                        player.PlayAnim(BreakReadyR);
                    }
                    break;
                case BreakLeft:
                    if (player.handWithBall == HandWithBall.LeftHand)
                    {
                        player.PlayAnim(BreakLll);
                    } else {
                        player.PlayAnim(BreakLrl);
                    }
                    // Break clips run at 0.8 speed. OnActionEnd sets it back to 1, so the reset
                    // depends on that method running.
                    player.gameAnimator.speed = 0.8f;
                    break;

                case BreakRight:
                    if (player.handWithBall == HandWithBall.LeftHand)
                    {
                        player.PlayAnim(BreakRlr);
                    } else {
                        player.PlayAnim(BreakRrr);
                    }
                    player.gameAnimator.speed = 0.8f;
                    break;
            }
        }

        private void ShowBreakEffect()
        {
            if (m_BreakType == NoBreak)
                return;

            // OnLoadBreakEffect runs once the effect is loaded.
            player.AddEffect(
                "zd_ef_break_002",
                new Vector3(0f, 0.5f, 0f),
                false,
                true,
                OnLoadBreakEffect);
        }

        private void OnLoadBreakEffect()
        {
            // If the player has left the break before the effect is ready, OnActionEnd's removal
            // may already have run, so the late effect is removed here instead.
            if(player.curPlayerActType != PlayerActionType.Break)
            {
                player.RemoveEffect("zd_ef_break_002");
            }
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            // The probe direction follows the current movement phase. It stays zero during a ready
            // clip or at exactly 0.15 or 0.6, which skips the collision check.
            var direction = Vector2.zero;
            if (!Util.IsPlayAnimationLike(player.gameAnimator, BreakReadyPrefix))
            {
                if (NormalizedTime > 0.15f && NormalizedTime < 0.6f)
                    direction = m_BreakDirection;
                if (NormalizedTime > 0.6f)
                    direction = m_StartDirection;
            }

            // When CheckCollision reports a hit along the planned move, the frame ends before any
            // rotation or movement.
            if (direction != Vector2.zero && CheckCollision(direction))
                return;

            if (Util.IsPlayAnimationLike(player.gameAnimator, BreakReadyPrefix))
            {
                // During the ready clip the player only turns toward the basket. A straight start
                // finishes at 0.9 with a hand swap, and a ready clip from any other type does not
                // finish here.
                ChangeRotation(m_StartYaw, 360f);
                if (NormalizedTime > 0.9f && m_BreakType == NoBreak)
                {
                    player.ChangeHand();
                    player.OnFinishSpecialAnimation();
                }
            }
            else if (Util.IsPlayAnimationLike(player.gameAnimator, BreakLPrefix))
            {
                if (NormalizedTime < 0.15f)
                {
                    // Fast turn back to face the basket before the sideways leg starts.
                    ChangeRotation(m_StartYaw, 1080f);
                }
                if (NormalizedTime > 0.15f && NormalizedTime < 0.6f)
                {
                    // Faces and moves along the break yaw, the 65 degree offset.
                    ChangeRotation(m_BreakYaw, 360f);
                    ChangePosition(m_BreakDirection, m_BreakMoveSpeed);
                }
                if (NormalizedTime > 0.6f)
                {
                    // Turns back toward the basket and moves along the start direction at dribble
                    // speed; the turn sound fires on the first such frame only.
                    ChangeRotation(m_StartYaw, 720f);
                    ChangePosition(m_StartDirection, m_BreakDribbleSpeed);
                    PlayBreakTurnSound();
                }
                if (NormalizedTime > 0.98f)
                {
                    // Only the l_r_l clip swaps hands on the left side, and only r_l_r on the
                    // right; the other two variants keep the ball hand.
                    if (Util.IsPlayAnimation(player.gameAnimator, BreakLrl))
                        player.ChangeHand();
                    player.OnFinishSpecialAnimation();
                }
            }
            else if (Util.IsPlayAnimationLike(player.gameAnimator, BreakRPrefix))
            {
                if (NormalizedTime < 0.15f)
                {
                    ChangeRotation(m_StartYaw, 1080f);
                }
                if (NormalizedTime > 0.15f && NormalizedTime < 0.6f)
                {
                    ChangeRotation(m_BreakYaw, 360f);
                    ChangePosition(m_BreakDirection, m_BreakMoveSpeed);
                }
                if (NormalizedTime > 0.6f)
                {
                    ChangeRotation(m_StartYaw, 720f);
                    ChangePosition(m_StartDirection, m_BreakDribbleSpeed);
                    PlayBreakTurnSound();
                }
                if (NormalizedTime > 0.98f)
                {
                    if (Util.IsPlayAnimation(player.gameAnimator, BreakRlr))
                        player.ChangeHand();
                    player.OnFinishSpecialAnimation();
                }
            }
        }

        private void PlayBreakTurnSound()
        {
            if (!m_HasPlayBreakTurnSound)
            {
                m_HasPlayBreakTurnSound = true;
                SingletonMonoBehavior<AudioManager>.Instance.PlayRandomMatchSound(AudioConfig.breakTurn);
            }
        }

        public override bool CanStolen()
        {
            // Always true, so a break never blocks a steal that asks through CanStolen.
            return true;
        }

        public override void OnActionEnd()
        {
            base.OnActionEnd();
            player.gameAnimator.speed = 1f;
            player.RemoveEffect("zd_ef_break_002");
        }
    }
}
