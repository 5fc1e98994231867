/*
 * Makes a player jump at a loose ball: a forward simulation predicts whether the reach will
 * succeed, and on success the ball is caught and then knocked away. On start the clip is picked
 * from the ball's distance and side, a takeoff effect and sound play, the drift direction toward
 * the ball and the jump speed are set, and the host asks LogicManager to confirm success if the
 * prediction hits. Each update advances the jump, drifts while airborne, turns the side clips,
 * attaches the ball between 0.4 and 0.5 when isChipoutSuccess is set, and after 0.5 the host owner
 * throws it. Ending puts the player back on the ground.
 */
using Assets.Scripts.Const;
using Assets.Scripts.Fight.Ball.Action;
using Assets.Scripts.Fight.Field;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Manager;
using Assets.Scripts.Utils;
using UnityEngine;
using Assets.Scripts.Fight.Ball;

namespace Assets.Scripts.Fight.Player.Action
{
    public class PlayerChipout : PlayerAction
    {
        private const string ChipoutF = "chipout_f";
        private const string ChipoutL = "chipout_l";
        private const string ChipoutR = "chipout_r";
        private const string ZdEfRebounds = "zd_ef_rebounds_001";
        /// <summary>
        /// Read by TryAttachBall to allow the catch; within this class it is only cleared, in
        /// ResetStatu.
        /// </summary>
        public bool isChipoutSuccess;
        /// <summary>
        /// Gravity for the player's own jump; the ball prediction uses Physics.gravity instead.
        /// </summary>
        private readonly float m_G = -9.8f;
        private readonly float m_JumpTime = 0.65f;
        /// <summary>
        /// Accumulated downward velocity that Jump adds on top of the constant upward m_JumpSpeed.
        /// </summary>
        private Vector3 m_Gravity;
        private bool m_HasChipoutBall;
        private Vector3 m_JumpSpeed;
        private bool m_NeedStopJump;
        private Vector2 m_StartDirection;
        private float m_StartSpeed;
        private float m_TargetYaw;
        private float m_Time;

        public PlayerChipout()
        {
        }

        public override void Awake()
        {
            base.Awake();
            actionType = PlayerActionType.Chipout;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            ResetStatu();
            PlayChipoutAnimation();
            PlayFootEffect();
            var ball = BallController.instance.Position;
            // The front clip leaves m_StartDirection at zero from ResetStatu, so the player does
            // not drift and the prediction keeps the player horizontally still.
            if (!Util.IsPlayAnimation(player.gameAnimator, ChipoutF))
            {
                m_StartDirection = new Vector2(ball.x - player.transform.position.x, ball.z - player.transform.position.z);
            }
            m_StartSpeed = 2f;
            // Must run before CheckChipoutResult, which reads m_JumpSpeed.y; ResetStatu has just
            // zeroed it.
            CalculateStartSpeed();
            // Only the host runs the prediction and sends the success request.
            if (player.logicPlayer.IsHost()
                && CheckChipoutResult()
                )
            {
                Singleton<LogicManager>.Instance.ReqChipoutSuccess(player.PlayerLocation);
            }
        }

        private bool CheckChipoutResult()
        {
            Vector3 ballPo = BallController.instance.Position;
            Vector3 ballSpeed = BallController.instance.Rigidbody.velocity;
            // The simulation steps at a fixed 0.02 s, so its result does not depend on the frame
            // rate.
            float interval = 0.02f;
            float ballFriction = BallController.instance.Rigidbody.drag;
            float gravityConst = Physics.gravity.y;
            float ballPositionX = ballPo.x;
            float ballPositionY = ballPo.y;
            float ballPositionZ = ballPo.z;
            float ballSpeedX = ballSpeed.x;
            float ballSpeedY = ballSpeed.y;
            float ballSpeedZ = ballSpeed.z;

            Vector3 playerPo = player.Position;
            // Horizontal speed 2 along the start direction, the same as m_StartSpeed, with the
            // jump's vertical speed.
            Vector2 playerFlatSpeed = m_StartDirection.normalized * 2;
            Vector3 playerSpeed = new Vector3(playerFlatSpeed.x, m_JumpSpeed.y, playerFlatSpeed.y);
            float playerPositionX = playerPo.x;
            float playerPositionY = playerPo.y;
            float playerPositionZ = playerPo.z;
            float playerSpeedX = playerSpeed.x;
            float playerSpeedY = playerSpeed.y;
            float playerSpeedZ = playerSpeed.z;
            // The ball is stepped until it drops to height 2 or below. A ball already at or under
            // 2 returns false without any step.
            while (ballPositionY > 2f)
            {
                ballPositionX = ballPositionX + ballSpeedX * interval;
                // Drag multiplies each axis by (1 - drag * 0.02) per step. Vertical speed gets
                // gravity first and then the same damping. The player is simulated without drag.
                ballSpeedX = ballSpeedX * (1 - ballFriction * interval) ;
                ballPositionY = ballPositionY + ballSpeedY * interval;
                ballSpeedY = (ballSpeedY + gravityConst * interval) * (1 - ballFriction * interval);
                ballPositionZ = ballPositionZ + ballSpeedZ * interval;
                ballSpeedZ = ballSpeedZ * (1 - ballFriction * interval);
                playerPositionX = playerPositionX + playerSpeedX * interval;
                playerPositionY = playerPositionY + playerSpeedY * interval;
                playerSpeedY = playerSpeedY + m_G * interval;
                playerPositionZ = playerPositionZ + playerSpeedZ * interval;
                Vector3 ballPosition = new Vector3(ballPositionX, ballPositionY, ballPositionZ);
                Vector3 playerPosition = new Vector3(playerPositionX, playerPositionY, playerPositionZ);
                // Success is the first step where the rule accepts the player and ball positions.
                if (LogicRule.IsChipoutSuccess(playerPosition, ballPosition, player.PlayerConf))
                    return true;
            }
            return false;
        }

        private void CalculateStartSpeed()
        {
            // vy = -0.5 * g * T, the launch speed that returns to the start height after T under
            // constant gravity. With g -9.8 and T 0.65 this is 3.185.
            m_JumpSpeed = new Vector3(0, -0.5f * m_G * m_JumpTime, 0);
        }

        private void PlayChipoutAnimation()
        {
            var direction = BallController.instance.Position;
            var distance = MathUtil.DistanXz(direction, player.Position);
            // Balls nearer than 0.3 or farther than 1.2 on the ground plane get the front clip.
            // Anything in between gets a side clip, for example a ball 0.8 away on the right hand
            // side gets ChipoutR.
            if (distance < 0.3f || distance > 1.2f)
            {
                player.PlayAnim(ChipoutF);
            }
            else if (MathUtil.IsInRightHand(player.transform, direction))
            {
                player.PlayAnim(ChipoutR);
            }
            else
            {
                player.PlayAnim(ChipoutL);
            }
        }

        private void ResetStatu()
        {
            m_HasChipoutBall = false;
            m_JumpSpeed = Vector3.zero;
            m_Gravity = Vector3.zero;
            m_StartDirection = Vector2.zero;
            m_Time = 0f;
            m_NeedStopJump = false;
            isChipoutSuccess = false;
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            Jump();
            MoveToBasketball();
            if (Util.IsPlayAnimation(player.gameAnimator, ChipoutL) || Util.IsPlayAnimation(player.gameAnimator, ChipoutR))
            {
                // Side clips keep turning so the ball sits 90 degrees off facing, +90 for the left
                // clip and -90 for the right, until the ball has been caught.
                if (!m_HasChipoutBall)
                {
                    var ballPosition = BallController.instance.Position - player.Position;
                    m_TargetYaw = MathUtil.GetYawByVector2(new Vector2(ballPosition.x, ballPosition.z));
                    if (Util.IsPlayAnimation(player.gameAnimator, ChipoutL))
                    {
                        m_TargetYaw += 90;
                    }
                    else
                    {
                        m_TargetYaw -= 90;
                    }
                    ChangeRotation(m_TargetYaw, 360);
                }
            }
            // Attach is only tried in this window, and an unsuccessful try is not retried after
            // it.
            if (NormalizedTime < 0.5f && NormalizedTime > 0.4f)
            {
                TryAttachBall();
            }
            // Runs every frame past 0.5; the throw fires only while the host still owns the ball.
            if (NormalizedTime > 0.5f)
            {
                TryChipoutBall();
            }
            if (NormalizedTime > 0.95f)
            {
                player.OnFinishSpecialAnimation();
            }
        }

        private void MoveToBasketball()
        {
            // Drift happens only while airborne (y above 0) and only when a direction was set,
            // which excludes the front clip.
            if (player.transform.position.y > 0 && m_StartDirection != Vector2.zero
                )
            {
                    ChangePosition(m_StartDirection, m_StartSpeed);
            }
        }

        private void TryAttachBall()
        {
            if (!m_HasChipoutBall
                && isChipoutSuccess
                )
            {
                m_HasChipoutBall = true;
                // The flag is set even when the ball is not in physics mode, so no later attach is
                // attempted.
                if (BallController.instance.curBallActType == BallActionType.Physics)
                {
                    BallController.instance.Attach(player.logicPlayer.info.location, player.logicPlayer.actType, true);
                }
            }
        }

        private void TryChipoutBall()
        {
            if (player.logicPlayer.IsHost()
                && BallController.instance.owner == player)
            {
                var ball = BallController.instance;
                // Ground-plane direction from the ball to the basket centre; throwAngle turns its
                // yaw into radians for comparing with randomAngle.
                var direction = FieldConst.BasketNetGroundCenter.Yzero().XzToVector2() - ball.Position.Yzero().XzToVector2();
                float throwAngle = MathUtil.GetYawByVector2(direction) / 180f * Mathf.PI;

                /**
                 * 随机生成最高点，
                 * 根据最高点高度计算出起跳和下落时间
                 * 已知两个方向上的速度总和为2
                 * 开方关系代入公式求解即可
                 * */
                /*最高点坐标,实际上应该是投篮点高度*/
                Vector3 maxHeight = new Vector3(0, ball.Position.y, 0);
                // Extra rise above the ball's current height, from 0.5 to 0.8.
                float deltHeight = Random.Range(0.5f, 0.8f);
                // Time for a ball launched at yVelocity to rise deltHeight: sqrt(2h/g). For h 0.5
                // and g 9.81 it is about 0.319 s.
                float downTimeDelt = Mathf.Sqrt(deltHeight * 2f / -Physics.gravity.y);
                // Time to fall from the peak (current height plus rise) to the ground. From height
                // 2 with rise 0.5 that is sqrt(5/9.81), about 0.714 s.
                float upTimeDelt = Mathf.Sqrt((maxHeight.y + deltHeight) * 2f / -Physics.gravity.y);
                // The direction is rerolled while it is within 45 degrees of the basket direction.
                // The plus and minus 2 pi terms cover angles that wrap around 0.
                float randomAngle = Random.Range(0f, 2 * Mathf.PI);
                //防止碰撞到篮筐边缘直接弹进。
                while (Mathf.Abs(randomAngle - throwAngle) < Mathf.PI / 4
                    || Mathf.Abs(randomAngle + 2 * Mathf.PI - throwAngle) < Mathf.PI / 4
                    || Mathf.Abs(randomAngle - 2 * Mathf.PI - throwAngle) < Mathf.PI / 4)
                {
                    randomAngle = Random.Range(0f, 2 * Mathf.PI);
                }
                // This spreads 2 units of horizontal distance over the whole flight. The sin part
                // goes into x and the cos part into z, matching the yaw convention used for
                // throwAngle.
                float _base = 2f / (downTimeDelt + upTimeDelt);
                // With the times above, the total flight is about 1.033 s, so _base is about 1.94
                // and the ball lands 2 units away horizontally, ignoring drag.
                float zVelocity = Mathf.Cos(randomAngle) * _base;
                // Vertical speed that peaks exactly deltHeight above the release point, about 3.13
                // for a 0.5 rise.
                float yVelocity = -downTimeDelt * Physics.gravity.y;
                float xVelocity = Mathf.Sin(randomAngle) * _base;
                var velocity = new Vector3(xVelocity, yVelocity, zVelocity);
                ball.ChangeToPhysicsBall(ball.Position, velocity, player.logicPlayer.info.location, player.logicPlayer.actType);
            }
        }

        private void Jump()
        {
            if (!m_NeedStopJump)
            {
                m_Time = m_Time + Time.deltaTime;
                // Averages the ideal g*t with the previous value, so the fall speed lags g*t. At
                // 0.02 s in, it becomes (-0.196 + 0) / 2 = -0.098.
                m_Gravity.y = (m_G * m_Time + m_Gravity.y) / 2;
                player.transform.Translate(m_JumpSpeed * Time.deltaTime, Space.World);
                player.transform.Translate(m_Gravity * Time.deltaTime, Space.World);
                // On passing below the ground the player is clamped to y 0, the jump stops for the
                // rest of the action and the landing sound plays once.
                if (player.transform.position.y < 0)
                {
                    var position = player.transform.position;
                    player.transform.position = new Vector3(position.x, 0, position.z);
                    m_NeedStopJump = true;
                    SingletonMonoBehavior<AudioManager>.Instance.PlayRandomMatchSound(AudioConfig.landing);
                }
            }
        }

        private void PlayFootEffect()
        {
            // The takeoff effect is placed at the player's ground position, with y dropped to 0.
            MatchManager.Instance.AddSceneEffect("zd_ef_takeoff_001", player.Position.Yzero(), 3f);
            SingletonMonoBehavior<AudioManager>.Instance.PlayRandomMatchSound(AudioConfig.jump);
        }

        public override void OnActionEnd()
        {
            base.OnActionEnd();
            // Puts the player back down, which matters when the action ends before Jump has landed
            // it.
            player.DownToGround();
        }
    }
}
