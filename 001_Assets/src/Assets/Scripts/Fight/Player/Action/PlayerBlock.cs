/*
 * Runs a block jump. CalculatePlayerState picks one of six block clips into animState, and the "1"
 * set is picked only when an ability roll, facing, distance and a shot in progress all pass.
 * OnActionStart plays that clip, sets an upward launch speed and a drift toward the ball, and on
 * the host checks at once for a nearby dunker. Each OnActionUpdate integrates the jump, and on the
 * host it knocks the ball away once within a time window for the "1" set and plays a queued dunk
 * collision once the jump is falling. IsBlockSuccess only tests whether animState is one of the
 * "1" clips.
 */
using Assets.Scripts.Const;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Manager;
using Assets.Scripts.Utils;
using DG.Tweening;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
    /// <summary>
    /// 盖帽
    /// </summary>
    public class PlayerBlock : PlayerAction
    {
        /// <summary>
        /// 盖帽动作名称
        /// </summary>
        private const string BlockShortJumpF1 = "block_short_jump_f_1";

        /// <summary>
        /// 盖帽动作名称
        /// </summary>
        private const string BlockShortJumpF2 = "block_short_jump_f_2";

        /// <summary>
        /// 盖帽动作名称
        /// </summary>
        private const string BlockShortR2 = "block_short_r_2";

        /// <summary>
        /// 盖帽动作名称
        /// </summary>
        private const string BlockShortL2 = "block_short_l_2";

        /// <summary>
        /// 盖帽动作名称
        /// </summary>
        private const string BlockShortR1 = "block_short_r_1";

        /// <summary>
        /// 盖帽动作名称
        /// </summary>
        private const string BlockShortL1 = "block_short_l_1";

        /// <summary>
        /// 重力加速度
        /// </summary>
        private const float G = -19.6f;

        /// <summary>
        /// 盖帽失败跳跃高度
        /// </summary>
        private const float BlockFailJumeHeight = 1f;

        /// <summary>
        /// 盖帽成功跳跃高度
        /// </summary>
        private const float BlockSuccessJumpHeight = 1.3f;

        /// <summary>
        /// 转身速度
        /// </summary>
        private const float TurnSpeed = 180f;

        /// <summary>
        /// 重力
        /// </summary>
        private Vector3 m_Gravity;

        /// <summary>
        /// Set by TryBlockBall so the ball is knocked away at most once per jump.
        /// </summary>
        private bool m_HasBlockBall;

        private Vector3 m_JumpSpeed;

        private float m_BlockSuccessMoveSpeed = 3f;

        private Vector2 m_MoveDir;

        /// <summary>
        /// Set when Jump lands the player; stops further vertical integration.
        /// </summary>
        private bool m_NeedStopJump;
        /// <summary>
        /// 起跳时间
        /// </summary>
        private float m_JumpTime = 0.9f;

        private float m_Time;

        /// <summary>
        /// 已经检查盖帽对抗
        /// </summary>
        private bool m_HasCheckBlockCollision;

        /// <summary>
        /// 需要碰撞
        /// </summary>
        private bool m_NeedCollision;

        /// <summary>
        /// Clip chosen by OnDunkCollision and played later by CheckBlockDunkCollision.
        /// </summary>
        private string m_CollisionAnimation;

        public override void Awake()
        {
            base.Awake();
            actionType = PlayerActionType.Block;
        }

        /// <summary>
        /// m_CollisionAnimation is left as is, but it is only read after m_NeedCollision is set
        /// again.
        /// </summary>
        private void ResetStatu()
        {
            m_HasBlockBall = false;
            m_JumpSpeed = Vector3.zero;
            m_Gravity = Vector3.zero;
            m_Time = 0;
            m_NeedStopJump = false;
            m_HasCheckBlockCollision = false;
            m_NeedCollision = false;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            ResetStatu();
            PlayBlockAnimation();

            var ballToMe = BallController.instance.transform.position - player.Position;

            float distanceToBall = MathUtil.DistanXz(BallController.instance.Position, player.Position);
            // Distances outside 1 to 3 count as 1 and give zero drift; inside, the drift speed is
            // (d - 1) / 0.75, e.g. 2.5 gives 2 and 3 gives about 2.67.
            if (distanceToBall < 1 || distanceToBall > 3)
            {
                distanceToBall = 1;
            }

            m_BlockSuccessMoveSpeed = (distanceToBall - 1) / 0.75f;

            // m_MoveDir points from the player toward the ball on the ground plane.
            m_MoveDir = new Vector2(ballToMe.x, ballToMe.z);

            // CalculateStartSpeed reads animState, so the launch speed depends on the clip chosen
            // beforehand.
            CalculateStartSpeed();
            PlayFootEffect();
            CheckBlockCollision();
        }

        /// <summary>
        /// 检查盖帽碰撞
        /// </summary>
        private void CheckBlockCollision()
        {
            if (player.logicPlayer.IsHost())
            {
                //开始检查盖帽
                PlayerController owner = BallController.instance.owner;
                if (owner != null)
                {
                    // A dunking owner within 1.5 on the ground plane is met in one of two ways. In
                    // a "1" clip the dunk action handles the contact through its OnBlockCollision;
                    // otherwise OnDunkCollision may queue a collision for this blocker.
                    if (owner.curPlayerActType == PlayerActionType.Dunk)
                    {
                        float distance = MathUtil.DistanXz(player.transform.position, owner.Position);
                        if (distance < 1.5f)
                        {
                            if (IsBlockSuccess())
                            {
                                (owner.curPlayerAct as PlayerDunk).OnBlockCollision(owner, player);
                            }
                            else
                            {
                                OnDunkCollision(owner, player);
                            }
                        }
                    }
                }
            }
        }

        //盖帽落脚处添加特效
        private void PlayFootEffect()
        {
            MatchManager.Instance.AddSceneEffect("zd_ef_takeoff_001",
                Util.Yzero(player.Position),
                3.0f);

            AudioManager.Instance.PlayRandomMatchSound(AudioConfig.jump);
        }

        private void CalculateStartSpeed()
        {
            // Only BlockShortJumpF1 uses the 1.3 height, while R1 and L1 use 1. The time is twice
            // sqrt(h / 9.8): 1.3 gives about 0.73 s and an upward speed near 7.1, and 1 gives
            // about 0.64 s and near 6.3.
            if (player.logicPlayer.animState == BlockShortJumpF1)
            {
                m_JumpTime = Mathf.Sqrt(BlockSuccessJumpHeight / 9.8f) * 2;
            }
            else
            {
                m_JumpTime = Mathf.Sqrt(BlockFailJumeHeight / 9.8f) * 2;
            }

            //这是一个预估值，跟实际有点差距
            m_JumpSpeed = new Vector3(0.0f, 9.8f * m_JumpTime, 0);
        }

        /// <summary>
        /// 播放盖帽动作
        /// </summary>
        private void PlayBlockAnimation()
        {
            player.PlayAnim(player.logicPlayer.animState);
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            Jump();

            // Only "1" clips can knock the ball away, and only between 10% and 50% of the clip's
            // normalized time.
            if (IsBlockSuccess() && NormalizedTime > 0.1f && NormalizedTime < 0.5f)
            {
                TryBlockBall();
            }

            // Drift applies only while above ground, so it stops once Jump snaps y to 0.
            if (player.Position.y > 0)
            {
                ChangePosition(m_MoveDir, m_BlockSuccessMoveSpeed);
            }

            if (NormalizedTime > 0.95f)
            {
                player.OnFinishSpecialAnimation();
            }

            //检查盖帽扣篮碰撞
            CheckBlockDunkCollision();

            LookAtBall();
        }

        private void LookAtBall()
        {
            //盖帽看球逻辑
            if (NormalizedTime < 0.3f)
            {
                // Turns toward the ball during the first 30% of the clip, with rate argument 720.
                var ballPos = BallController.instance.Position;
                var ballToMe = new Vector2(ballPos.x - player.Position.x,
                    ballPos.z - player.Position.z);

                float angle = ballToMe.GetYawByVector2();
                ChangeRotation(angle, 720);
            }
        }

        /// <summary>
        /// 检查盖帽扣篮碰撞
        /// </summary>
        private void CheckBlockDunkCollision()
        {
            if (!player.logicPlayer.IsHost())
            {
                return;
            }

            //需要碰撞
            if (!m_NeedCollision)
            {
                return;
            }

            //已经碰撞过了
            if (m_HasCheckBlockCollision)
            {
                return;
            }

            // Fires once per jump, and only after launch speed plus the gravity term turns
            // negative, that is on the way down.
            if (m_JumpSpeed.y + m_Gravity.y >= 0)
            {
                return;
            }

            m_HasCheckBlockCollision = true;
            player.UpdateAnimState(m_CollisionAnimation, false);
            player.CollideAct();
        }

        /// <summary>
        /// 跳跃
        /// </summary>
        private void Jump()
        {
            if (!m_NeedStopJump)
            {
                m_Time += Time.deltaTime;
                // The gravity term is the average of its previous value and G times the elapsed
                // time, so it lags behind a plain G·t. For example, a first frame of 1/60 s gives
                // (-19.6 × 0.0167 + 0) / 2 ≈ -0.16. Both parts are applied as world-space moves
                // scaled by the frame time.
                m_Gravity.y = (G * m_Time + m_Gravity.y) / 2;
                player.transform.Translate(m_JumpSpeed * Time.deltaTime, Space.World);
                player.transform.Translate(m_Gravity * Time.deltaTime, Space.World);

                // Landing is detected once y drops below 0: y is snapped to 0, integration stops
                // and the landing sound plays.
                if (player.transform.position.y < 0)
                {
                    Vector3 t = player.transform.position;
                    player.transform.position = new Vector3(t.x, 0.0f, t.z);
                    m_NeedStopJump = true;
                    AudioManager.Instance.PlayRandomMatchSound(AudioConfig.landing);
                }
            }
        }

        private void TryBlockBall()
        {
            if (!m_HasBlockBall && player.logicPlayer.IsHost())
            {
                BallController logicBall = BallController.instance;
                var ballPos = logicBall.transform.position;
                float distance = MathUtil.DistanXz(player.transform.position, ballPos);
                // The ball must be within 1.5 on the ground plane and between 2.5 and 3.8 high. It
                // is then released from the player's ball point as a physics ball at speed 10
                // toward a random ground spot, with isSuccess cleared first.
                if (distance < 1.5f && ballPos.y < 3.8f && ballPos.y > 2.5f)
                {
                    m_HasBlockBall = true;

                    Vector3 t1 = player.ballPoint.transform.position;

                    //盖帽出去篮球的最终位置
                    Vector3 t2 = GetBallDownPosition();

                    Vector3 blockDir = (t2 - player.transform.position).normalized;

                    Vector3 speed = blockDir * 10;
                    logicBall.logicBall.isSuccess = false;
                    logicBall.ChangeToPhysicsBall(t1, speed, player.logicPlayer.info.location, player.logicPlayer.actType);
                    logicBall.ShowBlockEffect();
                }
            }
        }

        /// <summary>
        /// 获取被盖掉篮球落点
        /// </summary>
        /// <returns></returns>
        private Vector3 GetBallDownPosition()
        {
            Vector3 blockerPos = player.transform.position;
            // 90 minus the yaw turns Unity's heading, measured clockwise from +z, into a math
            // angle from +x. Yaw 0 gives 90°, whose (cos, sin) of (0, 1) points along +z, the
            // facing direction. The angle is then spread ±30° and the distance is 1 to 2.
            float angle = 90 - player.transform.localEulerAngles.y; //角度
            angle = Random.Range(angle - 30, angle + 30); //左右加减30度
            float distance = Random.Range(1f, 2f);

            Vector2 t = new Vector2(Mathf.Cos(angle * Mathf.PI / 180), Mathf.Sin(angle * Mathf.PI / 180)) * distance;

            Vector3 pos = new Vector3(blockerPos.x + t.x, 0, blockerPos.z + t.y);

            return pos;
        }


        public override void CalculatePlayerState()
        {
            base.CalculatePlayerState();

            //条件
            //1.能力判定成功
            bool success = LogicRule.IsBlockSuccess(player);

            //2.要面对着球
            var ball = BallController.instance;
            // angle is the signed ground-plane angle between the player's forward and the ball,
            // and under 60 either side counts as facing.
            var angle = (ball.Position - player.Position).GetXzRotateAngle(player.transform.forward);
            bool faceToBall = Mathf.Abs(angle) < 60f;

            //3.要靠近球
            var dist = MathUtil.DistanXz(player.Position, ball.Position);
            var nearBall = dist > 0.5f && dist < 2f;

            //4.球在射或上篮 上篮就好说了 射要前一段时间
            var hold = BallController.instance.owner;
            bool shootOrLayUp = false;
            // With an owner, a shot counts only in the "shoot_m_1_a" state or during a layup or
            // dunk. With no owner, it counts only while the ball's own action is Shoot.
            if (hold != null)
            {
                if (hold.logicPlayer.animState == "shoot_m_1_a"
                    || hold.curPlayerActType == PlayerActionType.Layup
                    || hold.curPlayerActType == PlayerActionType.Dunk)
                {
                    shootOrLayUp = true;
                }
            }
            else if (BallController.instance.curBallActType == Ball.Action.BallActionType.Shoot)
            {
                shootOrLayUp = true;
            }
            bool needPlay1 = success && faceToBall && nearBall && shootOrLayUp;

            // Example: all conditions true at angle 45 gives BlockShortR1, while the same angle at
            // distance 2.5 fails nearBall and gives BlockShortR2. A positive angle picks R and a
            // negative one L, and in the fail branch angles of 60 or more fall back to F2.
            if (needPlay1)
            {
                if (Mathf.Abs(angle) < 30)
                {
                    player.logicPlayer.animState = BlockShortJumpF1;
                }
                else if (angle > 0)
                {
                    player.logicPlayer.animState = BlockShortR1;
                }
                else
                {
                    player.logicPlayer.animState = BlockShortL1;
                }
            }
            else
            {
                if (Mathf.Abs(angle) < 30)
                {
                    player.logicPlayer.animState = BlockShortJumpF2;
                }
                else if (Mathf.Abs(angle) < 60)
                {
                    if (angle > 0)
                    {
                        player.logicPlayer.animState = BlockShortR2;
                    }
                    else
                    {
                        player.logicPlayer.animState = BlockShortL2;
                    }
                }
                else
                {
                    player.logicPlayer.animState = BlockShortJumpF2;
                }
            }
        }

        private bool IsBlockSuccess()
        {
            return player.logicPlayer.animState == BlockShortJumpF1
                || player.logicPlayer.animState == BlockShortR1
                || player.logicPlayer.animState == BlockShortL1;
        }


        public override void OnActionEnd()
        {
            base.OnActionEnd();

            // Jump may not have landed if the action ends early; DownToGround runs at every end.
            player.DownToGround();
        }

        public void OnDunkCollision(PlayerController owner, PlayerController blocker)
        {
            // A collision is queued only when IsBlockFailFall holds. The angle from the dunker's
            // forward to this player picks dunkBlockedCollision index 0 for -45 to 45, 1 for 45 to
            // 135, 2 for 135 and beyond either way, and 3 for -135 to -45. The blocker parameter
            // goes only to LogicRule; the geometry uses this action's own player.
            if (LogicRule.IsBlockFailFall(owner, blocker))
            {
                m_NeedCollision = true;

                //角度
                Vector3 a = Util.Yzero(player.Position - owner.Position);

                //我的朝向
                Vector3 b = Util.Yzero(owner.transform.forward);

                float angle = b.GetXzRotateAngle(a);

                if (-45 <= angle && angle < 45)
                {
                    m_CollisionAnimation = PlayerCollide.dunkBlockedCollision[0];
                }
                else if (45 <= angle && angle < 135)
                {
                    m_CollisionAnimation = PlayerCollide.dunkBlockedCollision[1];
                }
                else if ((135 <= angle && angle <= 180) || (-135 >= angle && angle >= -180))
                {
                    m_CollisionAnimation = PlayerCollide.dunkBlockedCollision[2];
                }
                else
                {
                    m_CollisionAnimation = PlayerCollide.dunkBlockedCollision[3];
                }
            }
        }
    }
}
