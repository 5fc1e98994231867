/*
 * Follows a target with a smoothed camera in LateUpdate, and after a scoring round ends switches
 * to a fixed close-up of the shooting player. The follow path builds a goal position from the
 * target's x and z and the ball's height, eases toward it, and sets a pitch that grows with the
 * target's z. The close-up is placed only once, guarded by m_IsLookAtHero, which the follow path
 * clears.
 */
using Assets.Scripts.Const;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Fight.Match.Action;
using UnityEngine;

namespace Assets.Scripts.Fight.Camera
{
    public class MainCameraControl : SingletonMonoBehavior<MainCameraControl>
    {
        private Vector3 m_TargetPos;
        public Transform target;

        private bool m_IsLookAtHero;

        protected virtual void LateUpdate()
        {
            var matchGameAction = MatchManager.Instance.curMatchAct as MatchGameAction ;
            // The close-up needs the End phase, a round that ended by Score, and phaseStartTime
            // above 1. Otherwise the camera follows target, or does nothing when target is null.
            if (MatchManager.Instance.gamePhase == MatchGamePhase.End && MatchManager.Instance.roundEndType == RoundEndType.Score && matchGameAction.phaseStartTime > 1)
            {
                LookAtHero();
            }
            else
            {
                m_IsLookAtHero = false;
                if (target == null)
                {
                    return;
                }
                CalculateTargetPos();
                UpdatePos();
                UpdateRotation();
            }
        }

        private void LookAtHero()
        {
            // Set up once: the player is turned to yaw 180, the camera goes 2.5 up and 4.5 forward
            // in the player's local space, and it is turned back toward the player with 15 degrees
            // of pitch.
            if (!m_IsLookAtHero)
            {
                m_IsLookAtHero = true;
                var hero = MatchManager.Instance.GetPlayerByLocation(MatchManager.Instance.shootPlayerLocation);
                hero.transform.localEulerAngles = new Vector3(0, 180, 0);
                var pos = hero.transform.TransformPoint(0, 2.5f, 4.5f);
                CachedTransform.position = pos;
                var heroRotaionY = hero.transform.localEulerAngles.y;
                CachedTransform.localEulerAngles = new Vector3(15, 180 + heroRotaionY, 0);

                hero.ShowAct();
            }
        }

        private void UpdateRotation()
        {
            // Example: a target at z 12 gives a pitch of 23 + 2 = 25 degrees; yaw and roll stay
            // zero.
            float rotationX = 23 + target.position.z/6; // 视角调整
            CachedTransform.localEulerAngles = new Vector3(rotationX, 0, 0); 
        }

        private void CalculateTargetPos()
        {
            var ballPos = target.position;
            // Camera z stays at -10 while the target is below z 0; otherwise it trails by 10 * (1
            // + z/26), so a target at z 13 gives 13 - 15 = -2.
            float z = -10;
            if (ballPos.z >= 0)
            {
                z = ballPos.z - 10*(1 + ballPos.z/26);
            }

            // x shrinks more the farther the target is along z: z 10 gives ratio 4, so a target x
            // of 8 becomes 2.
            float ratio = 2 + ballPos.z / 5;

            float x = ballPos.x/ratio;

            float y = 7;

            if (BallController.instance != null)
            {
                if (BallController.instance.transform.position.y > 2)
                {
                    y = y + BallController.instance.transform.position.y/4;
                }
            }
            m_TargetPos = new Vector3(x, y, z);
        }

        private void UpdatePos()
        {
            // Covers 2 * deltaTime of the remaining gap each frame, about a thirtieth at 60 frames
            // per second, so the camera eases in rather than snapping.
            CachedTransform.position = Vector3.Lerp(CachedTransform.position, m_TargetPos, 2*Time.deltaTime);
        }
    }
}
