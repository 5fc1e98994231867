/*
 * Predicts where a thrown object lands by stepping a drag model forward in 0.02-second steps until
 * its height drops to zero. The resulting ground point is passed through
 * FieldAreaCheckUtil.GetPositionInField.
 */
using Assets.Scripts.Fight.Field;
using UnityEngine;

namespace Assets.Scripts.Fight.Physic
{
    public class PhysicUtil
    {
        public static Vector3 PredictPosition(Vector3 startSpeed, Vector3 startPos, float drag)
        {
            float deltaTime = PhysicConst.FixedDetalTime;
            float g = Physics.gravity.y;
            float posX = startPos.x;
            float posY = startPos.y;
            float posZ=startPos.z;
            float speedX = startSpeed.x;
            float speedY = startSpeed.y;
            float speedZ = startSpeed.z;
            // Each step moves first, then damps velocity by (1 - drag * 0.02), with gravity added
            // to vertical speed before damping. A start at or below height 0 returns the start's
            // XZ unchanged.
            while (posY > 0)
            {
                posX += speedX * deltaTime;
                speedX *= (1 - drag * deltaTime);
                posY += speedY * deltaTime;
                speedY = (speedY + g * deltaTime) * (1 - drag * deltaTime);
                posZ += speedZ * deltaTime;
                speedZ *= (1 - drag * deltaTime);
            }
            return FieldAreaCheckUtil.GetPositionInField(new Vector3(posX, 0, posZ));
        }
    }
}
