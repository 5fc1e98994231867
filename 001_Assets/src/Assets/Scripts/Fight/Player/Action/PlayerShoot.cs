/*
 * Plays a jump shot or a shot fake. After the ready animation, CheckShootStatu reads the networked
 * anim state once. A fake plays the fake clip and ends in HoldAct, while a real shot picks one of
 * five clips by court position and records distance and shot type. PlayRealShootAnimation also
 * sets the normalized times at which the jump and the release start, plus any drift direction and
 * speed, and OnActionUpdate applies these each frame while a real clip plays. The release happens
 * once, and only the host decides the result and launches the ball.
 */
using System;
using Assets.Scripts.Const;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Field;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Fight.UI;
using Assets.Scripts.Manager;
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
    /// <summary>
    /// 投篮动作
    /// </summary>
    public class PlayerShoot : PlayerAction
    {
        private const float TurnSpeed = 360f;
        private const float G = -9.8f;
        private const float JumpTime = 0.63f;
        private const float SpecialMoveSpeed = 3f;
        private const float BackMoveSpeed = 2f;

        private const string ShootCba = "shoot_c_b_1_a";
        private const string ShootCaa = "shoot_c_a_1_a";
        private const string ShootUaal = "shoot_u_a_1_a_l";
        private const string ShootUaar = "shoot_u_a_1_a_r";
        
        /// <summary>
        /// Values of logicPlayer.animState that CheckShootStatu reacts to; any other value leaves
        /// the action in the ready clip.
        /// </summary>
        public  const string ShootRealAnim = "shoot_m_1_a";
        public  const string ShootFakeAnim = "shoot_m_fake_1_a";
        public const string ShootReadyAnim = "shoot_ready";
        
        private Vector3 m_Gravity;
        /// <summary>
        /// Set once either the fake or the real branch is taken, so that choice is made at most
        /// once per action.
        /// </summary>
        private bool m_HasRealShoot;
        private bool m_HasShootBall;
        private Vector3 m_JumpSpeed;
        private Vector2 m_MoveDirection;
        private bool m_NeedStopJump;
        private Transform m_PlayerTrans;
        private float m_Time;
        private float m_MoveSpeed;

        /// <summary>
        /// Normalized clip times set by PlayRealShootAnimation; both are 0 before that, and they
        /// are only read while a real shot clip is playing.
        /// </summary>
        private float m_ShootStartTime;
        private float m_JumpStartTime;

        private bool m_HasPlayJumpEffect;
        
        private ShootType m_ShootType;
        private float m_ShootDist;

        public PlayerShoot()
        {
        }

        public override void Awake()
        {
            base.Awake();
            actionType = PlayerActionType.Shoot;
            m_PlayerTrans = player.transform;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            // ResetStatu zeroes m_JumpSpeed, so CalculateStartSpeed must follow it.
            ResetStatu();
            player.PlayAnim(ShootReadyAnim);
            CalculateStartSpeed();
        }

        private void CalculateStartSpeed()
        {
            // 3.087 equals -0.5 * G * JumpTime (0.5 * 9.8 * 0.63), the launch speed that matches
            // that flight time.
            m_JumpSpeed = new Vector3(0f, 3.087f, 0);
        }
        

        /// <summary>
        ///     重置状态
        /// </summary>
        private void ResetStatu()
        {
            m_HasRealShoot = false;
            m_HasShootBall = false;
            m_JumpSpeed = Vector3.zero;
            m_Gravity = Vector3.zero;
            m_Time = 0;
            m_NeedStopJump = false;
            m_MoveDirection = Vector2.zero;
            m_MoveSpeed = 0;
            m_JumpStartTime = 0;
            m_ShootStartTime = 0;
            m_HasPlayJumpEffect = false;
        }
        
        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            CheckShootStatu();
            // Rotation runs every frame, including during the ready and fake clips.
            ChangeRotation();
            
            if (Util.IsPlayAnimation(player.gameAnimator,ShootRealAnim) ||
                Util.IsPlayAnimation(player.gameAnimator,ShootUaal) ||
                Util.IsPlayAnimation(player.gameAnimator,ShootUaar) ||
                Util.IsPlayAnimation(player.gameAnimator,ShootCba) ||
                Util.IsPlayAnimation(player.gameAnimator,ShootCaa))
            {
                // The comparisons are strict, so with m_JumpStartTime 0 the jump starts on the
                // first frame past time 0.
                if (NormalizedTime > m_JumpStartTime)
                {
                    Jump();
                    Move();
                }

                if (NormalizedTime > m_ShootStartTime)
                {
                    Shoot();
                }

                // Ends the action near the end of any real shot clip; the fake clip leads to
                // HoldAct instead.
                if (NormalizedTime > 0.98f)
                {
                    player.OnFinishSpecialAnimation();
                }
            }
            else if(Util.IsPlayAnimation(player.gameAnimator,ShootFakeAnim) && NormalizedTime > 0.98f)
            {
                player.HoldAct();
            }
        }

        private void ChangeRotation()
        {
            Vector2 direction;
            // During the first half of the special-area clips the player turns toward a fixed
            // diagonal, (-1, 1) for the _l clip and (1, 1) for the _r clip; at all other times
            // toward the basket ground center.
            if (NormalizedTime < 0.5f && (Util.IsPlayAnimation(player.gameAnimator, ShootUaal) || Util.IsPlayAnimation(player.gameAnimator, ShootUaar)))
            {
                direction = new Vector2();
                if (Util.IsPlayAnimation(player.gameAnimator, ShootUaal))
                {
                    direction.x = -1;
                }
                else
                {
                    direction.x = 1;
                }
                direction.y = 1;
            }
            else
            {
                var net = FieldConst.BasketNetGroundCenter;
                direction = new Vector2(net.x - m_PlayerTrans.position.x,
                    net.z - m_PlayerTrans.position.z);
            }
            ChangeRotation(direction,TurnSpeed);
        }

        /// <summary>
        /// 持续起跳
        /// </summary>
        private void Jump()
        {
            if (!m_NeedStopJump)
            {
                PlayJumpEffect();
                m_Time += Time.deltaTime;
                m_Gravity.y = (G * m_Time + m_Gravity.y) / 2;
                player.transform.Translate(m_JumpSpeed * Time.deltaTime);
                player.transform.Translate(m_Gravity * Time.deltaTime);

                if (player.transform.position.y < 0f)
                {
                    Vector3 position = player.transform.position;
                    player.transform.position = new Vector3(position.x, 0, position.z);
                    m_NeedStopJump = true;
                    AudioManager.Instance.PlayRandomMatchSound(AudioConfig.landing);
                }
            }
        }
        
        /// <summary>
        /// 跳到篮网下方时，应该往篮网方向（有些情况需要往外边）移动
        /// </summary>
        private void Move()
        {
            // m_MoveDirection stays zero for ShootRealAnim and ShootCba, so only the special-area
            // and close-range clips drift.
            if (player.Position.y > 0 && m_MoveDirection != Vector2.zero)
            {
                ChangePosition(m_MoveDirection,m_MoveSpeed);
            }
        }

        private void Shoot()
        {
            // Runs once, and only while this player owns the ball; the flag is also set on
            // non-host sides, where only the tip is shown.
            if (!m_HasShootBall && BallController.instance.owner == player)
            {
                if (!player.HasDefender())
                {
                    // An undefended shooter gets a floating tip 3.4 above the player: "tired"
                    // below 5000 power, the other tip otherwise.
                    if (player.logicPlayer.Power < 5000)
                    {
                        MatchTipView.Create("tired","mainui",view =>
                        {
                            Vector3 uiPos = UiUtil.GetUiPos(player, new Vector3(0,3.4f,0));
                            view.gameObject.transform.position = uiPos;
                        });
                    }
                    else
                    {
                        MatchTipView.Create("ex9","match.atlas",view =>
                        {
                            Vector3 uiPos = UiUtil.GetUiPos(player, new Vector3(0,3.4f,0));
                            view.gameObject.transform.position = uiPos;
                        });
                    }
                    
                }

                m_HasShootBall = true;
                if (player.logicPlayer.IsHost())
                {
                    // The host sets the result on logicBall from shot type and distance before
                    // launching the ball.
                    BallController.instance.logicBall.isSuccess = LogicRule.IsShootSuccess(player, m_ShootType, m_ShootDist);
                    MatchManager.Instance.mainBall.Shoot(player.logicPlayer.info.location,player.logicPlayer.actType);
                }
            }
        }

        /// <summary>
        /// 只算网络应该投篮的方式
        /// </summary>
        private void CheckShootStatu()
        {
            if (!m_HasRealShoot)
            {
                if (player.logicPlayer.animState == ShootFakeAnim)
                {
                    player.PlayAnim(ShootFakeAnim);
                    m_HasRealShoot = true;
                }
                else if(player.logicPlayer.animState == ShootRealAnim)
                {
                    PlayRealShootAnimation();
                    
                    var position = player.transform.position;
                    // Distance and type are taken when the real shot starts. The three-point area
                    // gives Sf and marks the ball as a three; otherwise under the basket gives
                    // Lxtl, and anything else gives Zjtl.
                    m_ShootDist = FieldAreaCheckUtil.DistanXz(position, FieldConst.BasketNetGroundCenter);
                    if (FieldAreaCheckUtil.IsInThreePointArea(position))
                    {
                        m_ShootType = ShootType.Sf;
                        BallController.instance.logicBall.isThreePoint = true;
                    }
                    else
                    {
                        BallController.instance.logicBall.isThreePoint = false;
                        if (FieldAreaCheckUtil.IsUnderBasket(position))
                        {
                            m_ShootType = ShootType.Lxtl;
                        }
                        else
                        {
                            m_ShootType = ShootType.Zjtl;
                        }
                    }
                    
                    
                    m_HasRealShoot = true;
                }
            }
        }

        private void PlayRealShootAnimation()
        {
            Vector3 pos = player.Position;
            // Special-area shots pick the clip by side: x > 0 plays _l and drifts along (-1, -1),
            // otherwise _r along (1, -1). Both use SpecialMoveSpeed, jump at 0.1 and release at
            // 0.35.
            if (MathUtil.IsInSpecialArea(pos))
            {
                if (pos.x > 0)
                {
                    player.PlayAnim(ShootUaal);
                    m_MoveDirection = new Vector2(-1, -1);
                }
                else
                {
                    player.PlayAnim(ShootUaar);
                    m_MoveDirection = new Vector2(1, -1);
                }

                m_MoveSpeed = SpecialMoveSpeed;
                m_JumpStartTime = 0.1f;
                m_ShootStartTime = 0.35f;
            }
            else
            {
                float distance = MathUtil.DistanXz(pos, FieldConst.BasketNetGroundCenter);
                // Outside the special area, the ground distance to the basket picks the clip:
                // above 2 gives the standard shot (jump at once, release at 0.25), above 1 up to 2
                // gives ShootCba, and 1 or less gives ShootCaa. For example, 1.5 gives ShootCba,
                // jumping at 0.12 and releasing at 0.34.
                if (distance > 2)
                {
                    player.PlayAnim(ShootRealAnim);
                    m_JumpStartTime = 0;
                    m_ShootStartTime = 0.25f;
                }
                else if (distance > 1)
                {
                    player.PlayAnim(ShootCba);
                    m_JumpStartTime = 0.12f;
                    m_ShootStartTime = 0.34f;
                }
                else
                {
                    player.PlayAnim(ShootCaa);
                    // Player minus basket points away from the basket, so this clip drifts outward
                    // at BackMoveSpeed; a player exactly on the center gets a zero vector and Move
                    // does nothing.
                    Vector3 dis = player.Position - FieldConst.BasketNetGroundCenter;
                    m_MoveDirection = new Vector2(dis.x, dis.z);
                    m_MoveSpeed = BackMoveSpeed;
                    m_JumpStartTime = 0.12f;
                    m_ShootStartTime = 0.40f;
                }
            }
        }

        private void PlayJumpEffect()
        {
            if (!m_HasPlayJumpEffect)
            {
                m_HasPlayJumpEffect = true;
                // Takeoff effect and sound play only when the jump is delayed; ShootRealAnim, with
                // m_JumpStartTime 0, jumps without them, though the flag is still set.
                if (m_JumpStartTime > 0)
                {
                    MatchManager.Instance.AddSceneEffect("zd_ef_takeoff_001", Util.Yzero(player.Position), 3f);
                    AudioManager.Instance.PlayRandomMatchSound(AudioConfig.jump);
                }
                
            }
        }

        public override bool NeedSyncAnim()
        {
            return true;
        }

        public override void OnActionEnd()
        {
            base.OnActionEnd();
            var position = m_PlayerTrans.position;
            // Snaps the player to the floor in case the action ends mid-air.
            player.Position = new Vector3(position.x,0f,position.z);
        }

        public override bool CanStolen()
        {
            // A steal is possible only during the ready clip, before a fake or real shot starts.
            return Util.IsPlayAnimation(player.gameAnimator,ShootReadyAnim);
        }
    }
}
