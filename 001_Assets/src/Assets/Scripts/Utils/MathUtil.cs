/*
 * Geometry helpers for players on the court, mostly in the XZ ground plane: yaw angles measured
 * clockwise from +Z, signed yaw differences, rotations, facing tests, distances and random target
 * points. The yaw helpers agree with each other. GetVector2ByYaw undoes GetYawByVector2, and
 * RotateAngle adds to a yaw. GetTargetRandomPos passes its point through
 * FieldAreaCheckUtil.GetPositionInField before returning it.
 */
using System;
using Assets.Scripts.Fight;
using Assets.Scripts.Fight.Field;
using Assets.Scripts.Fight.Player;
using UnityEngine;

namespace Assets.Scripts.Utils
{
    public static class MathUtil
    {
        //获得两个方向之间的夹角
        public static float GetXzRotateAngle(this Vector3 dir1, Vector3 dir2)
        {
            // The Y parts are dropped, and the yaw difference is wrapped into [-180, 180]. For
            // example, yaw1 350 and yaw2 10 give -340, plus 360 makes 20; swapping them gives -20.
            // A positive result means dir2 lies clockwise of dir1.
            Vector2 dirXz1 = new Vector2(dir1.x, dir1.z);
            Vector2 dirXz2 = new Vector2(dir2.x, dir2.z);

            float yaw1 = GetYawByVector2(dirXz1);
            float yaw2 = GetYawByVector2(dirXz2);

            if (yaw2 > yaw1)
            {
                if ((yaw2 - yaw1) > 180)
                {
                    return yaw2 - yaw1 - 360;
                }
                return yaw2 - yaw1;
            }
            else
            {
                if ((yaw2 - yaw1) < -180)
                {
                    return yaw2 - yaw1 + 360;
                }
                return yaw2 - yaw1;
            }
        }

        //计算矢量和X=>Z的夹角，一律是[0 360的正方向]
        public static float GetYawByVector2(this Vector2 dir)
        {
            // Vector2.Angle is unsigned (0 to 180) from +Z, so a negative x mirrors it into the
            // 180 to 360 range. For example, (1, 0) gives 90 and (-1, 0) gives 270.
            float angle = Vector2.Angle(dir, new Vector2(0, 1));

            if (dir.x < 0)
                angle = 360 - angle;
            return angle;
        }
        //根据角度获取面向向量
        public static Vector2 GetVector2ByYaw(float yaw)
        {
            // Converts a clockwise-from-+Z yaw into the usual counter-clockwise-from-+X angle. Yaw
            // 0 gives (0, 1) and yaw 90 gives (1, 0).
            float angle = (90 - yaw) * Mathf.PI / 180.0f;
            return new Vector2(Mathf.Cos(angle), Mathf.Sin(angle));
        }
        /// <summary>
        /// 获取目标球篮的随机点
        /// </summary>
        public static Vector3 GetPosRangeWithBasket(float minDistance, float maxDistance)
        {
            // Picks a point on a half ring around (0, 14) in XZ, with the radius between
            // minDistance and maxDistance. The angle spans only 0 to π and dz is subtracted, so z
            // never exceeds 14. For example, angle π/2 and radius 3 give (0, 0, 11).
            float angle = UnityEngine.Random.Range(0, Mathf.PI);
            float radius = UnityEngine.Random.Range(minDistance, maxDistance);
            float dx = radius * Mathf.Cos(angle);
            float dz = radius * Mathf.Sin(angle);
            Vector3 position = new Vector3(dx, 0, 14.0f - dz);
            return position;
        }

        public static float DistanXz(Vector3 pos1, Vector3 pos2)
        {
            float dist = (pos1.x - pos2.x) * (pos1.x - pos2.x) +
                         (pos1.z - pos2.z) * (pos1.z - pos2.z);
            return Mathf.Sqrt(dist);
        }

        public static float GetFraction(this float value)
        {
            // The cast truncates toward zero, so a negative input keeps its sign: -1.25 gives
            // -0.25.
            return value - (int)value;
        }

        /// <summary>
        /// 玩家1与玩家2的朝向夹角
        /// </summary>
        public static bool IsPlayerInFrontOfOtherPlayer(Transform player1, Transform player2, float angleRange)
        {
            // The angle is taken in 3D, from player1's forward to the vector toward player2, so
            // height differences count. A result equal to angleRange gives false.
            Vector3 vec2To1 = player2.transform.position - player1.transform.position;
            Vector3 forward1 = player1.forward;

            float angleTrick = Vector3.Angle(vec2To1, forward1);

            if (angleTrick < angleRange)
            {
                return true;
            }
            return false;
        }
        public static bool IsPlayerInFrontOfMoveDirection(Vector3 playerDirection,Vector2 moveDirection,float angleRange)
        {
            // moveDirection is an XZ pair, so it is laid flat on the ground before the angle is
            // taken. The test is strict, as in the method above.
            Vector3 dir = new Vector3(moveDirection.x, 0, moveDirection.y);
            float angleTrick = Vector3.Angle(playerDirection, dir);
            if (angleTrick < angleRange)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 两个向量的夹角
        /// </summary>
        public static bool IsInFrontOfMoveDir(Vector2 dir, Vector3 targetDir, float angleRange)
        {
            // The XZ direction (a Vector2) is laid on the ground plane before the angle is taken.
            float angleTrick = Vector3.Angle(new Vector3(dir.x, 0, dir.y), targetDir);
            if (angleTrick < angleRange)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否在特殊区域（篮筐下方,离球篮 3.6米，宽3.6米）内
        /// </summary>
        public static bool IsInSpecialArea(Vector3 pos)
        {
            Vector3 basketCenter = FieldConst.BasketNetGroundCenter;
            float distZ = 14.0f;

            // The area has three bounds: z no less than the basket ground point, |x| under 3.6,
            // and a sloped edge. percentageX falls from 1 at x = 0 to 0 at |x| = 3.6, and a point
            // passes while (14 - z) / 1.6 stays below it. For example, x = 1.8 gives 0.5, so z
            // must exceed 13.2. Any z above 14 passes the sloped edge.
            bool InZ = pos.z >= basketCenter.z;
            bool InX = Mathf.Abs(pos.x) < 3.6f;
            double percentageX = (3.6 - Mathf.Abs(pos.x)) / 3.6f;
            float percentageZ = (distZ - pos.z) / (float)(2 * 0.8f);
            bool InYaXis = percentageZ < percentageX;
            return InZ && InX && InYaXis;
        }

        //将xz坐标系绕原点正方向（顺时针）旋转angle后的坐标
        public static Vector2 RotateAngle(this Vector2 dir, float angle)
        {
            // The angle is negated so that a positive value turns the vector clockwise, matching
            // the yaw helpers. For example, (0, 1) rotated by 90 gives (1, 0).
            float a = (-angle) / 180.0f * Mathf.PI;
            float x = (dir.x) * Mathf.Cos(a) - (dir.y) * Mathf.Sin(a);
            float y = (dir.x) * Mathf.Sin(a) + (dir.y) * Mathf.Cos(a);
            return new Vector2(x, y);
        }
        /// <summary>
        /// 是否在右手边正方向 
        /// </summary>
        public static bool IsInRightHand(Transform playerTransform, Vector3 objectPos)
        {
            Vector3 vecFromPlayerToObject = (objectPos - playerTransform.position);
            Vector3 playerForward = playerTransform.forward;
            // This is forward's yaw minus the object's yaw. Zero or a negative value means the
            // object lies clockwise of forward, on the right. For example, forward +Z with the
            // object at +X gives -90 and true. Straight ahead gives 0 and straight behind gives
            // -180, and both also return true.
            float angle = GetXzRotateAngle(vecFromPlayerToObject, playerForward);
            if (angle > 0)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 获取toPos指向的方向向量 随机范围点位 
        /// </summary>
        public static Vector3 GetTargetRandomPos(Vector3 fromPos, Vector3 toPos, float minDist, float maxDist, float angle)
        {
            // Only fromPos is flattened. toPos keeps its y, and the final point inherits that y.
            fromPos.y = 0;
            Vector3 fromToDir = fromPos - toPos;
            // Vector3.Angle is unsigned (0 to 180) and the offset uses -dz, so with moveAngle in 0
            // to π the point lands on the smaller-z side of toPos. For example, fromPos straight
            // toward -Z of toPos gives 90 and an offset along -Z.
            float fromToAngle = Vector3.Angle(Vector3.right, fromToDir);
            float moveAngle = (UnityEngine.Random.Range(fromToAngle - angle, fromToAngle + angle)) / 180.0f * Mathf.PI;
            float moveDis = UnityEngine.Random.Range(minDist, maxDist);
            float dx = moveDis * Mathf.Cos(moveAngle);
            float dz = moveDis * Mathf.Sin(moveAngle);
            var pos = new Vector3(dx, 0, -dz) + toPos;
            pos = FieldAreaCheckUtil.GetPositionInField(pos);
            return pos;
        }

        /// <summary>
        /// 点到直线的距离
        /// </summary>
        public static float PointToStraightlineDistance(Vector3 lineStartPoint, Vector3 lineEndPoint, Vector3 targetPoint)
        {
            // The XZ line is written as Ax + By + C = 0, and the distance is |Ax + By + C| /
            // sqrt(A² + B²). For example, start (0, 0), end (2, 0) and target (1, 3) give A = 0, B
            // = -2, C = 0 and a distance of 3. If both ends coincide in XZ, every term is 0 and
            // the result is NaN.
            Vector2 lineStartPos = lineStartPoint.XzToVector2();
            Vector2 lineEndPos = lineEndPoint.XzToVector2();
            float A = lineEndPos.y - lineStartPos.y;
            float B = lineStartPos.x - lineEndPos.x;
            float C = lineEndPos.x * lineStartPos.y - lineStartPos.x * lineEndPos.y;
            float targetDist = Mathf.Sqrt(A * A + B * B);
            Vector2 targetXzPos = targetPoint.XzToVector2();
            return Mathf.Abs((A * targetXzPos.x + B * targetXzPos.y + C) / targetDist);
        }
    }
}
