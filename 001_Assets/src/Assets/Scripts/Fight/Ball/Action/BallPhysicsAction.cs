/*
 * Drives the ball while it moves under the rigidbody. OnActionStart first plays the steal, dunk or
 * block reaction for the act that freed the ball. It then hands the ball to physics at
 * logicBall.position with logicBall.force and clears owner. Each OnActionUpdate ends the state
 * once the ball rests near the floor, keeps it inside the field and nudges it out of the net. It
 * also places and blinks a landing marker, reports a missed shot once, and compares velocity with
 * the previous frame to spot bounces. The flag fields carry this state between updates and are
 * reset on each start.
 */
using Assets.Scripts.Const;
using Assets.Scripts.Fight.Field;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Fight.Physic;
using Assets.Scripts.Fight.Player;
using Assets.Scripts.Fight.Player.Action;
using Assets.Scripts.Manager;
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Fight.Ball.Action
{
    public class BallPhysicsAction : BallAction
    {
        private const string ZdEfRebounds = "zd_ef_rebounds_001";
        /// <summary>
        /// Set once the miss check has run, so CheckScore reports at most one result per physics
        /// action; cleared in OnActionStart.
        /// </summary>
        private bool m_HasCheckScore;
        /// <summary>
        /// True while the landing marker is shown; drives the texture blinking and the marker
        /// removal.
        /// </summary>
        private bool m_HasDownPositionEffect;

        /// <summary>
        /// Keeps PredictDownGroundPosition from placing a new marker every frame until a bounce
        /// clears it.
        /// </summary>
        private bool m_HasPredictDownPosition;
        /// <summary>
        /// Time of the last texture toggle, keeping toggles at least 0.3 s apart.
        /// </summary>
        private float m_LastChangeTime;
        /// <summary>
        /// Velocity from the previous update; CheckCollision compares it with the current velocity
        /// to find sign flips.
        /// </summary>
        private Vector3 m_LastSpeed;

        public BallPhysicsAction()
        {
        }

        public override void Init(BallController ballController)
        {
            base.Init(ballController);
            actionType = BallActionType.Physics;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            m_HasCheckScore = false;
            // The steal and dunk reactions run only when the act was not made at the hero location
            // and IsNeedSync holds. They read ball.owner, so they must run before owner is cleared
            // at the end of this method.
            if (ball.logicBall.playerActType == PlayerActionType.Steal &&
                ball.logicBall.playerLocation != Global.Instance.heroLocation && ball.logicBall.IsNeedSync())
            {
                var owner = ball.owner;
                owner.StolenAct();
            }

            if (ball.logicBall.playerActType == PlayerActionType.Dunk &&
                ball.logicBall.playerLocation != Global.Instance.heroLocation && ball.logicBall.IsNeedSync())
            {
                var playerController = ball.owner;
                if (playerController != null)
                {
                    var playerDunk = playerController.curPlayerAct as PlayerDunk;
                    if (playerDunk != null) playerDunk.ShowDunkResult();
                }
            }

            // The block reaction tests the blocker's host flag instead of the hero location.
            if (ball.logicBall.playerActType == PlayerActionType.Block)
            {
                var playerController =
                    MatchManager.Instance.GetPlayerByLocation(ball.logicBall.playerLocation);
                if (!playerController.logicPlayer.IsHost() && ball.logicBall.IsNeedSync()) ball.ShowBlockEffect();
            }

            // The position is written after EnablePhysic and before AddForce, so the force acts
            // from logicBall.position.
            gameObject.transform.SetParent(MainControl.Instance.content.transform);
            BallController.instance.EnablePhysic();
            gameObject.transform.position = ball.logicBall.position;
            BallController.instance.AddForce(ball.logicBall.force);
            // Seeds the first velocity comparison in CheckCollision.
            m_LastSpeed = ball.Rigidbody.velocity;
            ResetStatu();
            ball.owner = null;
        }

        private void ResetStatu()
        {
            m_HasPredictDownPosition = false;
            m_HasDownPositionEffect = false;
        }

        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            // Ends the physics state when speed is below about 0.14 (0.02 is its square) and the
            // ball is under 0.125 high; the checks below still run this frame.
            if (ball.Rigidbody.velocity.sqrMagnitude < 0.02f)
                if (ball.transform.position.y < 0.125f)
                    ball.ChangeState(BallActionType.None);
            CheckPositionInField();
            CheckPoistionFreeze();
            PredictDownGroundPosition();
            RemoveHitGroundEffect();
            ShowChangeMaterialEffect();
            CheckScore();
            CheckCollision();
        }

        private void CheckCollision()
        {
            // A downward velocity that turns upward above 3 m counts as a basket hit. It plays a
            // sound, asks for a round time reset when the player at logicBall.playerLocation is
            // host, and drops the landing prediction because the path changed.
            if (m_LastSpeed.y < 0)
                if (ball.Rigidbody.velocity.y > 0.1f)
                    if (ball.Position.y > 3)
                    {
                        AudioManager.Instance.PlayRandomMatchSound(AudioConfig.hitBasket);
                        var playerController =
                            MatchManager.Instance.GetPlayerByLocation(ball.logicBall.playerLocation);
                        if (playerController != null && playerController.logicPlayer.IsHost())
                            LogicManager.Instance.ReqResetRoundTime();

                        NotifyRePredictDownPosition();
                    }

            // Forward z motion that reverses also counts as a hit and drops the prediction, with
            // no height limit.
            if (m_LastSpeed.z > 0)
                if (ball.Rigidbody.velocity.z < 0)
                {
                    AudioManager.Instance.PlayRandomMatchSound(AudioConfig.hitBasket);
                    NotifyRePredictDownPosition();
                }

            // Stored last so that both checks above compare against the previous frame.
            m_LastSpeed = ball.Rigidbody.velocity;
        }

        private void ShowChangeMaterialEffect()
        {
            // While the marker is up, the ball texture is switched off and on every 0.3 s;
            // otherwise it is put back if a blink left it off.
            if (m_HasDownPositionEffect)
            {
                if (Time.time - m_LastChangeTime > 0.3f)
                {
                    m_LastChangeTime = Time.time;
                    if (ball.ballMeshRenderer.material.mainTexture == null)
                        ball.ballMeshRenderer.material.mainTexture = ball.ballTexture;
                    else
                        ball.ballMeshRenderer.material.mainTexture = null;
                }
            }
            else
            {
                if (ball.ballMeshRenderer.material.mainTexture == null)
                    ball.ballMeshRenderer.material.mainTexture = ball.ballTexture;
            }
        }

        private void RemoveHitGroundEffect()
        {
            if (m_HasDownPositionEffect)
            {
                Vector3 speed = ball.Rigidbody.velocity;
                // Rising again below 2 m is taken as the bounce after landing, so the marker is
                // removed.
                if (transform.position.y < 2 && speed.y > 0)
                {
                    m_HasDownPositionEffect = false;
                    MatchManager.Instance.RemoveEffect("zd_ef_hitground");
                }
            }
        }

        private void PredictDownGroundPosition()
        {
            // Predicts only while the flag is clear, and only when the ball is more than 0.4 from
            // the net center in XZ and higher than 3 m.
            if (!m_HasPredictDownPosition && MathUtil.DistanXz(ball.Position, FieldConst.BasketNetCenter) > 0.4)
            {
                Vector3 speed = ball.Rigidbody.velocity;
                Vector3 position = ball.transform.position;
                if (position.y > 3)
                {
                    m_HasPredictDownPosition = true;
                    // The landing point comes from the current velocity, position and rigidbody
                    // drag; the old marker is removed first so only one exists.
                    Vector3 downPosition = PhysicUtil.PredictPosition(speed, position, ball.Rigidbody.drag);
                    MatchManager.Instance.RemoveEffect("zd_ef_hitground");

                    MatchManager.Instance.AddEffect(
                        "zd_ef_hitground",
                        MatchManager.Instance.fieldObj.transform,
                        downPosition);
                    m_HasDownPositionEffect = true;
                }
            }
        }

        /// <summary>
        /// Called by CheckCollision after a hit. It clears the flag so a fresh prediction can be
        /// made once the ball is again above 3 m and away from the net, and leaves
        /// m_HasDownPositionEffect as it is.
        /// </summary>
        public void NotifyRePredictDownPosition()
        {
            m_HasPredictDownPosition = false;
            MatchManager.Instance.RemoveEffect("zd_ef_hitground");
        }

        private void CheckPositionInField()
        {
            Vector3 position = transform.position;
            // Clamps the ball back into the field area every frame.
            transform.position = FieldAreaCheckUtil.GetPositionInField(position);
        }

        private void CheckPoistionFreeze()
        {
            var distance = Vector3.Distance(ball.Position, FieldConst.BasketNetCenter);
            // A nearly motionless ball within 0.6 of the net center gets a 0.1 push along x, so it
            // does not stay there.
            if (distance < 0.6f)
                if (ball.Rigidbody.velocity.magnitude < 0.01f)
                    BallController.instance.AddForce(new Vector3(0.1f, 0, 0));
        }

        public override void OnActionEnd()
        {
            base.OnActionEnd();
            // Also restores the texture in case the state ends mid-blink with it switched off.
            if (m_HasDownPositionEffect)
            {
                m_HasDownPositionEffect = false;
                MatchManager.Instance.RemoveEffect("zd_ef_hitground");
                ball.ballMeshRenderer.material.mainTexture = ball.ballTexture;
            }
        }

        private void CheckScore()
        {
            // Reports a miss once per physics action, and only while LogicManager.IsNeedCalc
            // holds. It applies to dunk, shoot or layup balls marked unsuccessful that have
            // dropped below 2.8 m.
            if (!m_HasCheckScore && LogicManager.Instance.IsNeedCalc()
            )
            {
                PlayerActionType playerActionType = ball.logicBall.playerActType;
                if (playerActionType == PlayerActionType.Dunk ||
                    playerActionType == PlayerActionType.Shoot ||
                    playerActionType == PlayerActionType.Layup)
                    if (ball.Position.y < 2.8f && !ball.logicBall.isSuccess)
                    {
                        m_HasCheckScore = true;
                        // Synced maps send a score of 0 through ReqScore; other maps run the local
                        // PvE miss handler.
                        if (MatchManager.Instance.IsMapNeedSyn())
                        {
                            var score = 0;
                            LogicManager.Instance.ReqScore(score);
                        }
                        else
                        {
                            LogicManager.Instance.ProcessPveIronSocre();
                        }
                    }
            }
        }
    }
}
