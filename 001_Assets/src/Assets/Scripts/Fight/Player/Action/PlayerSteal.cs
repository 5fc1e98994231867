/*
 * Runs one steal attempt as a timed animation action. On start it clears the per-attempt flags and
 * plays the steal clip. Each update turns the player toward the ball owner and, at set points of
 * the clip's normalized time, checks the steal once, plays one sound and ends or holds the action.
 * Only the host decides the steal, and a success either attaches the ball to the stealer or knocks
 * it loose as a physics ball, then puts the victim into its stolen action.
 */
using Assets.Scripts.Const;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Manager;
using UnityEngine;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Ball.Action;

namespace Assets.Scripts.Fight.Player.Action
{
	//偷球
	public class PlayerSteal : PlayerAction
	{
        private const string Steal = "steal";

        /// <summary>
        /// Guards CheckSteal so its logic runs once per attempt, though updates call it every frame
        /// after 0.38.
        /// </summary>
        private bool m_HasCheckSteal;
        /// <summary>
        /// Only CheckSteal sets this, on the host, and it decides both the early stop at 0.6 and
        /// which sound plays.
        /// </summary>
        private bool m_StealSuccess;
        private bool m_HasPlayStealSound;

        public PlayerSteal()
		{
           
	    }

        public override void Awake() 
		{
            base.Awake();
            actionType = PlayerActionType.Steal;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            // Runs before the clip starts, so a reused action instance begins each attempt with no
            // check, no success and no sound.
            ResetStatu();
            player.PlayAnim(Steal);
        }

        private void ResetStatu()
        {
            m_HasCheckSteal = false;
            m_StealSuccess = false;
            m_HasPlayStealSound = false;
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();

            // Near the clip's end the action is held if the stealer now owns the ball and has no
            // input direction; otherwise it ends.
            if (NormalizedTime > 0.95f)
            {
                var owner = BallController.instance.owner;
                //选手按住抢断键，抢断球持有者，如果抢断成功，与持球重叠，就会抢到球
                //不会播放抢不到球的动画，所以这里需要加一个判断，如果抢到了球，就持有这个动作
                if (owner == player && player.logicPlayer.dir == Vector2.zero)
                {
                    player.HoldAct();
                }
                else
                {
                    player.OnFinishSpecialAnimation();
                }
            }

            LookAtBallOwner();

            // On a failed attempt the action ends at 0.6 of the clip; a success lets it run on to
            // the 0.95 branch.
            if (NormalizedTime > 0.6f && !m_StealSuccess) //抢不到的时候提前停止掉动作
            {
                player.OnFinishSpecialAnimation();
            }

            if (NormalizedTime > 0.38f) //摘球动作开始后开始检测是否抢到
            {
                // The check comes before the sound so the sound reflects this frame's result.
                CheckSteal();

                PlayerStealSound();
            }
        }

        private void LookAtBallOwner()
        {
            var owner = BallController.instance.owner;  //球拥有者
            if (owner != null)
            {
                var dir = (owner.transform.position - player.Position);

                // Only x and z are passed, so the player turns in the horizontal plane.
                ChangeRotation(new Vector2(dir.x, dir.z), 360);
            }
        }

        private void CheckSteal()
        {
                // A non-host returns without setting the flag.
                if (player.logicPlayer.IsHost() == false || m_HasCheckSteal)
                {
                    return;
                }

                m_HasCheckSteal = true;

                var canSteal = false;

                if (BallController.instance.logicBall.actType == BallActionType.Attach) 
                {
                    var catcher = MatchManager.Instance.GetPlayerByLocation(BallController.instance.logicBall.playerLocation);

                    if (catcher != null) 
                    {
                        var dis = Vector3.Distance(player.Position, catcher.Position);

                        // The catcher must be closer than 1.8 units.
                        if (dis < 1.8)
                        {
                            var vecPlayerTarget = catcher.Position - player.Position;
                            var vrcPlayerForward = player.transform.forward;
                            var vrcTargetForward = catcher.transform.forward;

                            // 偷球与球员朝向夹角小于60度， 偷球方向与球员朝向夹角大于60度,就认为能偷球
                            var playerAngle = Vector3.Angle(vecPlayerTarget, vrcPlayerForward);
                            var attachAngle = Vector3.Angle(vrcPlayerForward, vrcTargetForward);

                            // Example: the stealer faces the catcher (playerAngle 10) and the
                            // catcher faces back toward him (attachAngle 170), so this passes; a
                            // catcher facing the same way as the stealer gives attachAngle near 0
                            // and fails.
                            if (playerAngle < 60f && attachAngle > 60f)
                            {
                                canSteal = true;
                            }
                        }
                    }
                }

                var owner = MatchManager.Instance.GetPlayerByLocation(BallController.instance.logicBall.playerLocation);
                if (canSteal)
                {
                    m_StealSuccess = LogicRule.IsStealSucess(player, owner);
                }

                // The owner's current action must also allow the ball to be stolen.
                if (m_StealSuccess && owner.curPlayerAct.CanStolen())
                {
                    if (LogicRule.IsStealToHand(player))
                    {
                        BallController.instance.Attach(player.logicPlayer.info.location, player.logicPlayer.actType, true);
                    }
                    else
                    {
                        var ballCtl = BallController.instance;
                        var beginPos = player.ballPoint.transform.position;
                        var endPos = GetBallDownPosition();
                        var velocity = (endPos- beginPos).normalized;
                        // The direction is normalized and then scaled, so the launch speed is
                        // always 6 whatever the distance.
                        velocity = velocity * 6;
                        ballCtl.ChangeToPhysicsBall(beginPos, velocity, player.logicPlayer.info.location, player.logicPlayer.actType);
                    }

                    owner.StolenAct();
            }
        }

        private void PlayerStealSound() 
        {
            if (!m_HasPlayStealSound)
            {
                m_HasPlayStealSound = true;

                if (m_StealSuccess)
                {
                    //偷球成功的声音
                    SingletonMonoBehavior<AudioManager>.Instance.PlayRandomMatchSound(AudioConfig.stealSuccess);
                }
                else
                {
                     //偷球失败的声音
                    SingletonMonoBehavior<AudioManager>.Instance.PlayRandomMatchSound(AudioConfig.stealFail);
                }
            }
        }

        private Vector3 GetBallDownPosition()
        {
            var pos = player.transform.position;

            // Turns the clockwise yaw around y into a counterclockwise angle from +x; yaw 0
            // (facing +z) gives 90, whose cos 0 and sin 1 put the point along +z.
            float angle = 90 - player.transform.localEulerAngles.y;//以y轴正半轴为顺时针

            // The landing point spreads ±30 degrees around the facing, at 0.8 to 1.2 units.
            angle = UnityEngine.Random.Range(angle - 30, angle + 30);

            float dis = UnityEngine.Random.Range(0.8f, 1.2f);
            //转化为笛卡尔的angle，以x轴正半轴为逆时针
            Vector2 v = new Vector2(Mathf.Cos(angle * Mathf.PI / 180), Mathf.Sin(angle * Mathf.PI / 180)) * dis;
            
            // y is 0, so the point lies on the ground plane.
            Vector3 resPos = new Vector3(pos.x + v.x, 0, pos.z + v.y);

            return resPos;
        }
    }
}
