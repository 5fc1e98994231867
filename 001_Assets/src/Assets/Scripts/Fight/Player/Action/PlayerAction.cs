/*
 * Base class for player actions. A subclass sets actionType in Awake, and Init binds the action to
 * its player. The action then runs through OnActionStart, a per-frame OnActionUpdate and
 * OnActionEnd. Shared helpers for subclass updates cover collision tests against other players,
 * turning toward a yaw or ground direction at a capped speed, moving along a ground direction and
 * animation checks. Queries such as CanMove, CanStolen, CanInterrupt and NeedSyncAnim default to
 * false, and IsMoving defaults to membership in a fixed set of moving action types.
 */
using System.Collections.Generic;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Utils;
using Conf;
using Protocol;
using UnityEngine;

namespace Assets.Scripts.Fight.Player.Action
{
    public class PlayerAction
    {
        public PlayerController player;
        public PlayerActionType actionType;
        public float NormalizedTime { get; set; }

        public virtual void Awake()
        {
            
        }


        public void Init(PlayerController mPlayer)
        {
            player = mPlayer;
        }


        /// <summary>
        /// Elapsed seconds since OnActionStart: reset to 0 there and advanced by Time.deltaTime in
        /// each base OnActionUpdate, so subclasses must call the base methods.
        /// </summary>
        public float ActionStartTime { get; set; }

        public virtual void OnActionStart()
        {
            ActionStartTime = 0;
        }


        public virtual void OnActionUpdate()
        {
            ActionStartTime += Time.deltaTime;
        }



        /// <summary>
        /// Scans other players by location and stops at the first one closer on the XZ plane than
        /// that player's collision radius and in front of moveDirection under MathUtil's 90-degree
        /// test. OnCollision runs for that player only. Example: a player in Guard 0.45 away and
        /// ahead collides, while the same player in Move does not, since its radius is then 0.3.
        /// </summary>
        protected bool CheckCollision(Vector2 moveDirection)
        {
            List<PlayerController> playerList = MatchManager.Instance.PlayerList;
            for (int j = 0; j < playerList.Count; j++)
            {
                PlayerController cp = playerList[j];
                if (cp.logicPlayer.info.location != player.logicPlayer.info.location)
                {
                    float collisionRadius = GetPlayerCollisionRadius(cp);
                    if (MathUtil.DistanXz(cp.Position, player.Position)
                        < collisionRadius)
                    {
                        Vector3 dir = cp.transform.position - player.transform.position;
                        if (MathUtil.IsPlayerInFrontOfMoveDirection(dir, moveDirection, 90f))
                        {
                            OnCollision(cp);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        //防守等动作的碰撞半径
        float GetPlayerCollisionRadius(PlayerController otherPlayer)
        {
            // The radius depends on the other player's action: 0.5 for Boxout or Guard, 0.4 for
            // PickRoll and 0.3 otherwise.
            PlayerActionType actType = otherPlayer.curPlayerActType;
            if (actType == PlayerActionType.Boxout || actType == PlayerActionType.Guard)
            {
                return 0.5f;
            }
            else if (actType == PlayerActionType.PickRoll)
            {
                return 0.4f;
            }
            return 0.3f;
        }


        /// <summary>
        /// Hook for subclasses, called from CheckCollision; empty by default.
        /// </summary>
        protected virtual void OnCollision(PlayerController otherPlayer)
        {
            
        }


        public virtual void OnActionEnd()
        {
            
        }


        /// <summary>
        /// 角色转身，面朝某个方向
        /// </summary>
        /// <param name="targetAngle">目标朝向</param>
        /// <param name="turnSpeed">转身速度，角度/秒</param>
        protected void ChangeRotation(float targetAngle, float turnSpeed)
        {
            // Turns along the shorter arc and snaps onto the target instead of overshooting,
            // keeping angles within 0 to 360. Example: current 10, target 350, speed 360 and
            // deltaTime 0.1 give 10 - 36 = -26, below 350 - 360 = -10, so it snaps to 350. With
            // deltaTime 0.01 it reaches 6.4 and keeps turning next frame.
            float currentTuranAngle = player.transform.localEulerAngles.y;
            if (targetAngle > currentTuranAngle)
            {
                if (targetAngle-currentTuranAngle>180f)
                {
                    float newAngle = currentTuranAngle - Time.deltaTime * turnSpeed;
                    if (newAngle < targetAngle - 360f)
                        newAngle = targetAngle;
                    // Wraps a step below 0 back into range.
                    if (newAngle < 0f) newAngle += 360f;
                    player.transform.localEulerAngles = new Vector3(0, newAngle, 0);
                }
                else
                {
                    float newAngle = currentTuranAngle + Time.deltaTime*turnSpeed;
                    if (newAngle > targetAngle) newAngle = targetAngle;
                    player.transform.localEulerAngles = new Vector3(0, newAngle, 0);
                }
            }
            else
            {
                // Mirror case: a target more than 180 below the current angle is reached by
                // turning upward through 360.
                if (targetAngle - currentTuranAngle < -180f)
                {
                    float newAngle = currentTuranAngle + Time.deltaTime * turnSpeed;
                    if (newAngle > targetAngle + 360f)
                        newAngle = targetAngle;
                    // Wraps a step above 360 back into range.
                    if (newAngle > 360f) newAngle -= 360f;
                    player.transform.localEulerAngles = new Vector3(0, newAngle, 0);
                }
                else
                {
                    float newAngle = currentTuranAngle - Time.deltaTime*turnSpeed;
                    if (newAngle < targetAngle) newAngle = targetAngle;
                    if (newAngle < 0f) newAngle += 360f;
                    player.transform.localEulerAngles = new Vector3(0, newAngle, 0);
                }      
            }
        }

        /// <summary>
        /// Converts a ground direction (x as X, y as Z) into a yaw and turns toward it.
        /// </summary>
        protected void ChangeRotation(Vector2 targetDirection, float turnSpeed)
        {
            float tagetAngle = GetTargetAngle(targetDirection);
            ChangeRotation(tagetAngle, turnSpeed);
        }

        /// <summary>
        /// Maps a direction to a yaw clockwise from +y in 0 to 360. acos gives the angle from +x,
        /// mirrored when y is negative, and the result is 90 minus that. Example: (1,0) gives 90,
        /// (0,1) gives 0 and (0,-1) gives 180. A zero vector normalizes to zero and yields 0.
        /// </summary>
        private float GetTargetAngle(Vector2 dir)
        {
            Vector2 dirNormalized = dir.normalized;
            float angle = Mathf.Acos(dirNormalized.x)* 180f/ 3.1415927f;
            //angle为0°～360°
            if (dirNormalized.y < 0) angle = 360f - angle;
            float targetAngle = 90f - angle;
            if (targetAngle < 0) targetAngle += 360f;
            return targetAngle;
        } 


        /// <summary>
        /// Moves the player speed units per second along dir laid onto the XZ plane; dir's length
        /// does not matter and height is unchanged.
        /// </summary>
        protected void ChangePosition(Vector2 dir, float speed)
        {
            Vector2 positionVector= dir.normalized*Time.deltaTime*speed;
            Vector3 position = player.Position;
            position += new Vector3(positionVector.x, 0, positionVector.y);
            player.Position = position;
        }

        /// <summary>
        /// 是否能够移动
        /// </summary>
        /// <returns></returns>
        public virtual bool CanMove()
        {
            return false;
        }

        /// <summary>
        /// 是否需要等待服务器数据动画
        /// </summary>
        /// <returns></returns>
        public virtual bool NeedSyncAnim()
        {
            return false;
        }

        /// <summary>
        /// Subclasses may override; by default the answer comes from IsMovingAct for this action's
        /// type.
        /// </summary>
        public virtual bool IsMoving()
        {
            return IsMovingAct(actionType);
        }

        public virtual bool CanStolen()
        {
            return false;
        }

        public virtual bool CanInterrupt()
        {
            return false;
        }

        protected bool IsPlayAnimation(string animationName)
        {
            return Util.IsPlayAnimation(player.gameAnimator, animationName);
        }

        protected bool IsPlayAnimationLike(string animationNamePrefix)
        {
            return Util.IsPlayAnimationLike(player.gameAnimator, animationNamePrefix);
        }

        public virtual void CalculatePlayerState()
        {
            
        }

        /// <summary>
        /// Only Defence, Dribble, Guard, Move and MoveDash count as moving.
        /// </summary>
        public static bool IsMovingAct(PlayerActionType actType)
        {
            PlayerActionType[] movingActs =
            {
                PlayerActionType.Defence,
                PlayerActionType.Dribble,
                PlayerActionType.Guard,
                PlayerActionType.Move,
                PlayerActionType.MoveDash,
            };

            for (int i = 0; i < movingActs.Length; i++)
            {
                if (movingActs[i] == actType)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
