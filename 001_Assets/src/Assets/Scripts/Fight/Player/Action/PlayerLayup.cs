/*
 * Runs a layup: picks a standing or running clip, then each frame uses the clip's progress to
 * trigger take-off, the jump arc, the shot and a drift toward the basket. CalculatePlayerState
 * runs while the previous action is still current and stores the layup type and that action's clip
 * progress. OnActionStart then uses that stored progress to choose the clip. OnActionStart resets
 * the per-action flags and sets the jump speed, facing target and drift direction. The flags make
 * sure the take-off effect and the shot each happen once per layup. The action finishes once the
 * clip passes 95%.
 */
using Assets.Scripts.Const;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Field;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Manager;
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
    public class PlayerLayup : PlayerAction
    {
        private const string RunLayupC300 = "run_layup_c_300";
        private const string RunLayupC200 = "run_layup_c_200";
        private const string RunLayupPrefix = "run_layup_c";
        private const string ZdEfLayup = "zd_ef_layup_001";
        private const string StandLayupC200 = "stand_layup_c_200";
        private const string StandLayupC100 = "stand_layup_c_100";
        private const string StandLayupPrefix = "stand_layup_c";
        /// <summary>
        /// Vertical gravity used by Jump; CalculateStartSpeed also derives the take-off speed from
        /// it, so changing it or m_JumpTime changes the jump height.
        /// </summary>
        readonly float m_G = -9.8f;
        float m_JumpTime = 0.65f;
        private bool m_HasShootBall;
        private Vector3 m_JumpSpeed;
        private Vector3 m_Gravity;
        private float m_Time;
        /// <summary>
        /// Set when the player drops back to y = 0; after that Jump does nothing for the rest of
        /// the action.
        /// </summary>
        private bool m_NeedStopJump;
        /// <summary>
        /// Facing used by the running layups and stand_layup_c_200, fixed when the action starts.
        /// </summary>
        private float m_TargetYaw;
        private Vector2 m_StartDirection;
        private float m_StartSpeed;
        private bool m_HasPlayGroundEffect;

        /// <summary>
        /// Chosen from the previous action's duration in CalculatePlayerState and later passed to
        /// LogicRule.IsLayupSuccess.
        /// </summary>
        private LayupType m_LayupType;
        private float m_PrevNormalizedTime;

        public PlayerLayup()
        {
        }

        public override void Awake()
        {
            base.Awake();
            actionType = PlayerActionType.Layup;
        }

        /// <summary>
        /// LayupAct calls this before the switch, while curPlayerAct is still the action being left
        /// (the dribble): under 0.3 s of it the layup is scored as LXSL, otherwise as PDSL; the type is
        /// passed to LogicRule.IsLayupSuccess when the shot is made.
        /// </summary>
        public override void CalculatePlayerState()
        {
            m_LayupType = player.curPlayerAct.ActionStartTime < 0.3f ? LayupType.LXSL : LayupType.PDSL;
            m_PrevNormalizedTime = player.curPlayerAct.NormalizedTime;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            // ResetStatu zeroes m_JumpSpeed, so it has to run before CalculateStartSpeed or the
            // player would take off with no upward speed.
            ResetStatu();
            GetTargetYaw();
            PlayLayupAnimation();
            CalculateStartSpeed();
            // Fixed XZ direction from the player to the basket's ground point. If the player
            // stands exactly on that point it is zero, and MoveToBasketNetGround then skips the
            // drift.
            m_StartDirection = new Vector2(FieldConst.BasketNetGroundCenter.x - player.transform.position.x, FieldConst.BasketNetGroundCenter.z - player.transform.position.z);
            m_StartSpeed = 0.6f;
            AudioManager.Instance.PlayRandomMatchSound(AudioConfig.jump);

        }

        private void CalculateStartSpeed()
        {
            // Upward speed of -0.5 * m_G * m_JumpTime, e.g. 0.5 * 9.8 * 0.65 = 3.185 along y.
            m_JumpSpeed = new Vector3(0, -0.5f * m_G * m_JumpTime, 0);
        }

        private void GetTargetYaw()
        {
            // Aims 45 degrees less than the current local yaw.
            m_TargetYaw = player.transform.localEulerAngles.y - 45;
        }

        private void ResetStatu()
        {
            m_HasShootBall = false;
            m_JumpSpeed = Vector3.zero;
            m_Gravity = Vector3.zero;
            m_Time = 0;
            m_NeedStopJump = false;
            m_HasPlayGroundEffect = false;
        }

        private void PlayLayupAnimation()
        {
            float distance = MathUtil.DistanXz(player.Position, FieldConst.BasketNetGroundCenter);
            // The clip progress of the action being left (taken in CalculatePlayerState), so a player
            // early in their last clip gets a standing layup.
            float animNormal = m_PrevNormalizedTime;
            // Example: previous clip at 0.5 and 2.4 from the basket gives run_layup_c_300;
            // previous clip at 0.2 and 0.8 away gives stand_layup_c_100.
            if (animNormal < 0.3f)
            {
                if (distance >= 1)
                {
                    player.PlayAnim(StandLayupC200);
                }
                else
                {
                    player.PlayAnim(StandLayupC100);
                }
            }
            else if (distance >= 2)
            {
                player.PlayAnim(RunLayupC300);
            }
            else
            {
                player.PlayAnim(RunLayupC200);
            }
        }


        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            // Running layups and stand_layup_c_200 take off after 15% of the clip, shoot after
            // 30%, and drift toward the basket until 80%.
            if (Util.IsPlayAnimationLike(player.gameAnimator, RunLayupPrefix) || Util.IsPlayAnimation(player.gameAnimator, StandLayupC200))
            {
                if (NormalizedTime > 0.15f)
                {
                    PlayerGroundEffect();
                    Jump();
                    ChangeRotation(m_TargetYaw, 450f);
                }
                if (NormalizedTime > 0.3f)
                {
                    Shoot();
                }
                if (NormalizedTime < 0.8)
                {

                    MoveToBasketNetGround();
                }
            }
            // The short standing layup keeps turning to face the basket, takes off at 6%, and only
            // shoots and drifts after 38%.
            if (Util.IsPlayAnimation(player.gameAnimator, StandLayupC100))
            {
                Vector3 target = FieldConst.BasketNetGroundCenter;
                Vector2 dir = new Vector2(target.x - player.Position.x, target.z - player.Position.z);
                ChangeRotation(dir, 360);
                if (NormalizedTime > 0.06f)
                {
                    PlayerGroundEffect();
                    Jump();
                }
                if (NormalizedTime > 0.38f)
                {
                    Shoot();
                }
                if (NormalizedTime > 0.38f)
                {
                    MoveToBasketNetGround();
                }
            }
            // Ends the action whichever clip is playing, even if the shot branch never fired.
            if (NormalizedTime > 0.95f)
            {
                player.OnFinishSpecialAnimation();
            }
        }

        private void Shoot()
        {
            // Shoots only once, and only if this player still owns the ball and is the host side;
            // other clients only play the motion.
            if (!m_HasShootBall && BallController.instance.owner == player && player.logicPlayer.IsHost())
            {
                m_HasShootBall = true;
                BallController.instance.logicBall.isThreePoint = false;
                // The make or miss is decided here, before the ball leaves, from the layup type
                // and the player's two layup ratings.
                BallController.instance.logicBall.isSuccess = LogicRule.IsLayupSuccess(m_LayupType, player.PlayerConf.base_pdsl, player.PlayerConf.base_lxsl);
                BallController.instance.Shoot(player.logicPlayer.info.location, player.logicPlayer.actType);
            }
        }

        private void Jump()
        {
            if (!m_NeedStopJump)
            {
                m_Time += Time.deltaTime;
                // Averages the new gravity speed g*t with last frame's value. Example at dt 0.02:
                // m_Time 0.02 gives (-0.196 + 0) / 2 = -0.098, so net rise speed is 3.185 - 0.098.
                m_Gravity.y = (m_G * m_Time + m_Gravity.y) / 2f;
                player.transform.Translate(m_JumpSpeed * Time.deltaTime, Space.World);
                player.transform.Translate(m_Gravity * Time.deltaTime, Space.World);
                // On landing, clamps y to 0 and stops the arc so the player never ends below the
                // floor.
                if (player.transform.position.y < 0)
                {
                    Vector3 pos = player.transform.position;
                    player.transform.position = new Vector3(pos.x, 0, pos.z);
                    m_NeedStopJump = true;
                }
            }
        }

        private void PlayerGroundEffect()
        {
            // Keeps the take-off effect to one per layup, although this is called every frame
            // after take-off.
            if (!m_HasPlayGroundEffect)
            {
                m_HasPlayGroundEffect = true;
                MatchManager.Instance.AddSceneEffect("zd_ef_takeoff_001", Util.Yzero(player.Position), 3f);
            }
        }

        private void MoveToBasketNetGround()
        {
            if (m_StartDirection != Vector2.zero)
            {
                ChangePosition(m_StartDirection, m_StartSpeed);
            }
        }
    }
}
