/*
 * Runs a rebound jump toward the ball. A jump clip is picked from where the ball lies relative to
 * the player's facing, the player jumps with a fixed launch speed and drifts toward the ball's
 * starting ground position, and a grab is tried in a short window of the clip. On the host,
 * OnActionStart also predicts the outcome by stepping ball and player forward in time, and reports
 * success to LogicManager. The catch depends on isReboundSuccess, which this class only ever
 * clears.
 */
using Assets.Scripts.Const;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Ball.Action;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Manager;
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
    public class PlayerRebound : PlayerAction
    {
        private const string ReboundFb2 = "rebound_f_b2";
        private const string ReboundLb2 = "rebound_l_b2";
        private const string ReboundRb2 = "rebound_r_b2";
        private const string ReboundBb2 = "rebound_b_b2";

        private const string ZdEfRebounds = "zd_ef_rebounds_001";
        
        private readonly float m_G = -9.8f;

        private bool m_HasCatchedBall;
        private Vector2 m_StartDirection;
        private float m_StartSpeed;
        private Vector3 m_JumpSpeed;
        private Vector3 m_Gravity;
        private float m_Time;
        private bool m_NeedStopJump;
        private float m_TargetYaw;

        /// <summary>
        /// Flight time for the jump; CalculateStartSpeed turns it into an upward speed of 0.5 * 9.8
        /// * 0.75 = 3.675.
        /// </summary>
        private float m_JumpTime = 0.75f;
        /// <summary>
        /// TryCatchBall attaches the ball only while this is true; ResetStatu clears it at each
        /// start, and nothing in this class sets it.
        /// </summary>
        public bool isReboundSuccess = false;

        public PlayerRebound()
        {
        }

        public override void Awake()
        {
            base.Awake();
            actionType = PlayerActionType.Rebound;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            // ResetStatu zeroes m_JumpSpeed, so CalculateStartSpeed has to run after it.
            ResetStatu();
            PlayReboundAnimation();
            PlayFootEffect();
            var ballPos = BallController.instance.Position;
            // Direction from player to ball on the ground plane at start. It is never updated, so
            // the drift follows where the ball was, not where it goes; a zero vector disables
            // drifting.
            m_StartDirection = new Vector2(ballPos.x - player.transform.position.x, ballPos.z - player.transform.position.z);
            m_StartSpeed = 2;
            CalculateStartSpeed();

            // Only the host predicts; if the simulation finds no contact, nothing is requested.
            if (player.logicPlayer.IsHost())
            {
                if (CheckReboundResult())
                {
                    LogicManager.Instance.ReqReboundSuccess(player.PlayerLocation);
                }
            }
        }

        private void CalculateStartSpeed()
        {
            m_JumpSpeed = new Vector3(0,-0.5f*m_G*m_JumpTime,0);
        }

        private void PlayReboundAnimation()
        {
            Vector3 ballPos = BallController.instance.Position;
            float angle = MathUtil.GetXzRotateAngle(player.transform.forward, ballPos - player.transform.position);
            // The front clip plays for angles strictly inside ±30 degrees and also sets a target
            // yaw 90 below the current one for OnActionUpdate to turn toward. -90 (exclusive) to
            // -30 gives left, 30 to 90 (exclusive) gives right, and ±90 or beyond gives back.
            if (angle < 30f && angle > -30f)
            {
                player.PlayAnim(ReboundFb2);
                m_TargetYaw = player.transform.localEulerAngles.y - 90;
            }
            else if (angle <= -30 && angle > -90)
            {
                player.PlayAnim(ReboundLb2);
            }
            else if (angle >= 30 && angle < 90)
            {
                player.PlayAnim(ReboundRb2);
            }
            else
            {
                player.PlayAnim(ReboundBb2);
            }
        }

        private void ResetStatu()
        {
            m_HasCatchedBall = false;
            m_JumpSpeed = Vector3.zero;
            m_Gravity = Vector3.zero;
            m_Time = 0;
            m_NeedStopJump = false;
            isReboundSuccess = false;
        }

        /// <summary>
        /// Steps 0.02 s at a time. The ball scales each velocity component by (1 - drag * 0.02),
        /// adding Physics.gravity to vy before scaling. The player moves at speed 2 along
        /// m_StartDirection and falls under the same gravity, with no drag and no floor clamp. It
        /// returns true at the first step LogicRule.IsReboundSuccess accepts, and false once the
        /// simulated ball is at or below height 2, including when it starts there.
        /// </summary>
        private bool CheckReboundResult()
        {
            Vector3 ballPosition = BallController.instance.Position;
            Vector3 ballVelocity = BallController.instance.Rigidbody.velocity;
            float delta = 0.02f;
            float k = BallController.instance.Rigidbody.drag;
                
            float g = Physics.gravity.y;
            float x1 = ballPosition.x;
            float y1 = ballPosition.y;
            float z1 = ballPosition.z;

            float vx = ballVelocity.x;
            float vy = ballVelocity.y;
            float vz = ballVelocity.z;

            Vector3 playerPosition = player.Position;

            // Horizontal speed 2 matches m_StartSpeed used by MoveToBasketball; a zero start
            // direction normalizes to zero, so the simulated player only rises and falls.
            var dir = m_StartDirection.normalized * 2;
            Vector3 playerVelocity = new Vector3(dir.x,m_JumpSpeed.y,dir.y);
            float x2 = playerPosition.x;
            float y2 = playerPosition.y;
            float z2 = playerPosition.z;

            float jx = playerVelocity.x;
            float jy = playerVelocity.y;
            float jz = playerVelocity.z;

            while (y1 > 2)
            {
                x1 += vx * delta;
                vx *= (1 - k * delta);
                    
                y1 += vy * delta;
                vy = (vy + g * delta) * (1 - k * delta);
                    
                z1 += vz * delta;
                vz *= (1 - k * delta);

                x2 += jx * delta;
                y2 += jy * delta;
                jy += g * delta;
                z2 += jz * delta;

                Vector3 ball = new Vector3(x1, y1, z1);
                Vector3 pla = new Vector3(x2, y2, z2);

                if (LogicRule.IsReboundSuccess(pla, ball, player.PlayerConf))
                {
                    return true;
                }
            }
            return false;
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            Jump();
            MoveToBasketball();

            if (Util.IsPlayAnimation(player.gameAnimator,ReboundFb2))
            {
                ChangeRotation(m_TargetYaw,360);
            }

            // Catch window between 30% and 40% of the clip, both exclusive.
            if (NormalizedTime < 0.4f && NormalizedTime > 0.3f)
            {
                TryCatchBall();
            }

            // Near the end, a player who holds the ball with no input direction goes into HoldAct;
            // in any other case the action finishes.
            if (NormalizedTime > 0.95f)
            {
                if (player.logicPlayer.dir == Vector2.zero && player.HasBall())
                {
                    player.HoldAct();
                }
                else
                {
                    player.OnFinishSpecialAnimation();
                }
            }
        }

        private void MoveToBasketball()
        {
            if (player.transform.position.y > 0 && m_StartDirection != Vector2.zero)
            {
                ChangePosition(m_StartDirection, m_StartSpeed);
            }
        }

        private void TryCatchBall()
        {
            if (!m_HasCatchedBall && isReboundSuccess)
            {
                float distance = MathUtil.DistanXz(BallController.instance.Position, Field.FieldConst.BasketNetCenter);
                // The ball must be more than 0.313 from the net center on the ground plane. Once
                // this passes the attempt is spent, even if the ball is not in Physics state and
                // so is not attached.
                if (distance > 0.313f)
                {
                    m_HasCatchedBall = true;
                    if (BallController.instance.curBallActType == BallActionType.Physics)
                    {
                        BallController.instance.Attach(player.logicPlayer.info.location, player.logicPlayer.actType, true);
                        BallController.instance.AddEffect(ZdEfRebounds);
                        AudioManager.Instance.PlayRandomMatchSound(AudioConfig.catchBall);
                    }
                }
            }
        }
        
        private void Jump()
        {
            if (!m_NeedStopJump)
            {
                m_Time += Time.deltaTime;
                // The gravity offset becomes the average of its previous value and G times elapsed
                // time, and is translated alongside the constant jump speed each frame.
                m_Gravity.y = (m_G * m_Time + m_Gravity.y) / 2;
                player.transform.Translate(m_JumpSpeed * Time.deltaTime);
                player.transform.Translate(m_Gravity * Time.deltaTime);

                // Landing: a Y below zero is snapped to 0, further jump steps stop, and the
                // landing sound plays once.
                if (player.transform.position.y < 0f)
                {
                    var position = player.transform.position;
                    player.transform.position = new Vector3(position.x, 0, position.z);
                    m_NeedStopJump = true;
                    AudioManager.Instance.PlayRandomMatchSound(AudioConfig.landing);
                }
            }
        }
        
        private void PlayFootEffect()
        {
            MatchManager.Instance.AddSceneEffect("zd_ef_takeoff_001", Util.Yzero(player.Position), 3f);
            AudioManager.Instance.PlayRandomMatchSound(AudioConfig.jump);
        }

        public override void OnActionEnd()
        {
            base.OnActionEnd();
            player.DownToGround();
        }
    }
}
