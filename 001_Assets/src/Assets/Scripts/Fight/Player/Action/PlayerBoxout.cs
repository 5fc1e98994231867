/*
 * Moves a boxing-out player with the input direction at the logic speed while turned toward the
 * basket, with one clip per direction or a standing clip. Each OnActionUpdate drains Power on the
 * host and drops to a move or idle action when it runs out. It then scans all players for someone
 * close in front, which stops movement for that frame. Against an opponent that contact can call
 * OnCollision, which puts a host opponent into a collide action. The opponent's clip is chosen by
 * where this player stands relative to its facing. Clip changes wait for the current clip to near
 * its end unless the player was standing.
 */
using Assets.Scripts.Const;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Manager;
using Assets.Scripts.Utils;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
    /// <summary>
    /// 卡位，仅仅是播放动作
    /// </summary>
    public class PlayerBoxout : PlayerAction
    {
        /// <summary>
        /// 卡位静止 播放动作
        /// </summary>
        private const string BoxoutStand = "boxout_stand";
        /// <summary>
        /// 卡位向前移动播放动作
        /// </summary>
        private const string BoxoutFront = "boxout_front";
        /// <summary>
        /// 卡位向后移动播放动作
        /// </summary>
        private const string BoxoutBack = "boxout_back";
        /// <summary>
        /// 卡位向左移动播放动作
        /// </summary>
        private const string BoxoutLeft = "boxout_left";
        /// <summary>
        /// 卡位向右移动播放动作
        /// </summary>
        private const string BoxoutRight = "boxout_right";

        /// <summary> 卡位碰撞向前 </summary>
        public const string BoxoutColFront = "boxout_col_front";
        /// <summary> 卡位碰撞向后 </summary>
        public const string BoxoutColBack = "boxout_col_back";
        /// <summary> 卡位碰撞向左 </summary>
        public const string BoxoutColLeft = "boxout_col_left";
        /// <summary> 卡位碰撞向右 </summary>
        public const string BoxoutColRight = "boxout_col_right";

        /// <summary>
        /// Time.time of the last Power drain; not reset when the action starts.
        /// </summary>
        private float m_LastUpdatePowerTime;

        public override void Awake()
        {
            base.Awake();
            actionType = PlayerActionType.Boxout;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            PlayBoxoutAnimation();
        }

        /// <summary>
        /// 播放动作
        /// </summary>
        private void PlayBoxoutAnimation()
        {
            // The clip is chosen by input yaw: below 45 or above 315 is front, 45 to 135 right,
            // 135 to 225 back, and the rest, including exactly 315, left. For example, yaw 90
            // gives BoxoutRight, and no input plays BoxoutStand.
            var dir = player.logicPlayer.dir;
            if (dir == Vector2.zero)
            {
                player.PlayAnim(BoxoutStand);
            }
            else
            {
                var yaw = dir.GetYawByVector2();
                if (yaw < 45 || yaw > 315)
                {
                    player.PlayAnim(BoxoutFront);
                }
                else if (yaw >= 45 && yaw < 135)
                {
                    player.PlayAnim(BoxoutRight);
                }
                else if (yaw >= 135 && yaw < 225)
                {
                    player.PlayAnim(BoxoutBack);
                }
                else
                {
                    player.PlayAnim(BoxoutLeft);
                }
            }
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            UpdatePower();
            // Same drain and exit as the back-down action: 300 Power per 0.1 s on the host, and a
            // switch to a move or idle action at zero.
            if (!CheckPower()) { return; }

            // A blocking contact ends the frame before any movement, rotation or clip change.
            if (CheckBoxoutCollision())
            {
                return;
            }

            Vector2 moveDir = player.logicPlayer.dir;
            float moveSpeed = player.logicPlayer.speed;
            if (moveDir != Vector2.zero)
            {
                ChangePosition(moveDir, moveSpeed);
            }

            // Faces the player-to-basket vector on every frame, independent of the move direction,
            // with rate argument 360.
            Vector3 lookAtPos = Field.FieldConst.BasketNetGroundCenter - Util.Yzero(player.Position);
            this.ChangeRotation(new Vector2(lookAtPos.x, lookAtPos.z), 360);

            CheckBoxoutAnimationChange();
        }

        private void UpdatePower()
        {
            if (player.logicPlayer.IsHost() && Time.time - m_LastUpdatePowerTime > 0.1f)
            {
                m_LastUpdatePowerTime = Time.time;
                player.logicPlayer.Power -= 300;
            }
        }

        private bool CheckPower()
        {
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

        /// <summary>
        /// Unlike OnActionStart, a new directional clip replaces the current one only when
        /// GetFraction exceeds 0.9 or the player is standing, so walking clips finish their cycle
        /// before a switch. Stopping switches to stand at once.
        /// </summary>
        private void CheckBoxoutAnimationChange()
        {
            var dir = player.logicPlayer.dir;
            if (dir == Vector2.zero)
            {
                if (!player.gameAnimator.IsPlayAnimation(BoxoutStand))
                {
                    player.PlayAnim(BoxoutStand);
                }
            }
            else
            {
                var yaw = dir.GetYawByVector2();
                if (yaw < 45 || yaw > 315)
                {
                    if (!player.gameAnimator.IsPlayAnimation(BoxoutFront))
                    {
                        if (NormalizedTime.GetFraction() > 0.9 || player.gameAnimator.IsPlayAnimation(BoxoutStand))
                        {
                            player.PlayAnim(BoxoutFront);
                        }
                    }
                }
                else if (yaw >= 45 && yaw < 135)
                {
                    if (!player.gameAnimator.IsPlayAnimation(BoxoutRight))
                    {
                        if (NormalizedTime.GetFraction() > 0.9 || player.gameAnimator.IsPlayAnimation(BoxoutStand))
                        {
                            player.PlayAnim(BoxoutRight);
                        }
                    }
                }
                else if (yaw >= 135 && yaw < 225)
                {
                    if (!player.gameAnimator.IsPlayAnimation(BoxoutBack))
                    {
                        if (NormalizedTime.GetFraction() > 0.9 || player.gameAnimator.IsPlayAnimation(BoxoutStand))
                        {
                            player.PlayAnim(BoxoutBack);
                        }
                    }
                }
                else
                {
                    if (!player.gameAnimator.IsPlayAnimation(BoxoutLeft))
                    {
                        if (NormalizedTime.GetFraction() > 0.9 || player.gameAnimator.IsPlayAnimation(BoxoutStand))
                        {
                            player.PlayAnim(BoxoutLeft);
                        }
                    }
                }
            }
        }

        private bool CheckBoxoutCollision()
        {
            // Players are scanned in list order, and the first blocking contact returns, so
            // OnCollision runs at most once per frame.
            List<PlayerController> list = MatchManager.Instance.PlayerList;
            // 碰撞检测
            for (int i = 0; i < list.Count; i++)
            {
                PlayerController otherPlayer = list[i];
                if (otherPlayer == player)
                {
                    continue;
                }

                if (otherPlayer.logicPlayer.GetTeamSide() == player.logicPlayer.GetTeamSide())
                {
                    //队友检测距离较小
                    if (MathUtil.DistanXz(otherPlayer.Position, player.Position) < 0.2f)
                    {
                        Vector3 myToOther = otherPlayer.Position - player.Position;
                        if (MathUtil.IsInFrontOfMoveDir(player.logicPlayer.dir, myToOther, 90))
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    // Opponents block within 0.5 in front. A non-boxing-out opponent gets
                    // OnCollision. When both are boxing out, only the player with the lower
                    // PlayerLocation rolls, and it wins with chance myStrong / (myStrong +
                    // otherStrong): base_dk 60 against 40 gives 60%. With both at 0 the roll is 0,
                    // never below 0, so there is no collision. Movement stops either way.
                    if (MathUtil.DistanXz(otherPlayer.Position, player.Position) < 0.5f)
                    {
                        Vector3 myToOther = otherPlayer.Position - player.Position;
                        if (MathUtil.IsInFrontOfMoveDir(player.logicPlayer.dir, myToOther, 90))
                        {
                            if (otherPlayer.curPlayerActType != PlayerActionType.Boxout)
                            {
                                OnCollision(otherPlayer);
                            }
                            else
                            {
                                if (player.PlayerLocation < otherPlayer.PlayerLocation)
                                {
                                    float myStrong = player.PlayerConf.base_dk;
                                    float otherStrong = otherPlayer.PlayerConf.base_dk;
                                    float random = Random.Range(0, myStrong + otherStrong);
                                    if (random < myStrong)
                                    {
                                        OnCollision(otherPlayer);
                                    }
                                }
                            }
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        protected override void OnCollision(PlayerController otherPlayer)
        {
            base.OnCollision(otherPlayer);

            // Only a host opponent is affected, and this player's own action is unchanged. The
            // angle between the opponent's forward and the opponent-to-this-player vector picks
            // the clip: -45 to 45 front, 45 to 135 left, 135 and beyond back, -135 to -45 right.
            if (otherPlayer.logicPlayer.IsHost())
            {
                string collisionAnimation;
                Vector3 otherToMe = Util.Yzero(player.transform.position - otherPlayer.transform.position);
                var otherForward = Util.Yzero(otherPlayer.transform.forward);
                float angle = otherToMe.GetXzRotateAngle(otherForward);
                if (-45 <= angle && angle < 45)
                {
                    collisionAnimation = BoxoutColFront;
                }
                else if (45 <= angle && angle < 135)
                {
                    collisionAnimation = BoxoutColLeft;
                }
                else if ((135 <= angle && angle <= 180) || (-135 >= angle && angle >= -180))
                {
                    collisionAnimation = BoxoutColBack;
                }
                else
                {
                    collisionAnimation = BoxoutColRight;
                }

                otherPlayer.UpdateAnimState(collisionAnimation, false);
                otherPlayer.CollideAct();

                AudioManager.Instance.PlayMatchSound(AudioConfig.collision[1]);
            }
        }

        private void PlayCollideEffect()
        {
            player.AddEffect("zd_ef_collision_001", new Vector3(0, 1.25f, 0), false, false, null);
        }
    }
}
