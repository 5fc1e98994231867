/*
 * Classifies ground positions by comparing them with the FieldConst values, using distance in the
 * xz plane so height never matters. Some zones combine a band at high z, tested by x, with a
 * circle around the point under the basket. GetPositionInField pulls a position back inside the
 * court.
 */
using UnityEngine;

namespace Assets.Scripts.Fight.Field
{
    /// <summary>
    /// 3 分区判定
    /// </summary>
    public class FieldAreaCheckUtil
    {
        /// <summary>
        /// 是否在三分区域
        /// </summary>
        public static bool IsInThreePointArea(Vector3 pos)
        {
            // ellipseZ is 14 - 4.2 = 9.8. Above it the test is |x| > 6.5; at or below it the
            // distance to (0, 0, 12.4) must exceed 7. Example: (0, 0, 5) is 7.4 away, so it
            // counts; (3, 0, 8) is about 5.3 away, so it does not.
            float ellipseZ = FieldConst.FieldHeight - FieldConst.ThreePointRecHeight;
            if (pos.z > ellipseZ)
            {
                if (Mathf.Abs(pos.x) > 6.5)
                {
                    return true;
                }
            }
            else
            {
                float distan = DistanXz(pos, FieldConst.BasketNetGroundCenter);
                if (distan > FieldConst.ThreePointRadiu)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 计算两点在平面上的距离
        /// </summary>
        public static float DistanXz(Vector3 pos1, Vector3 pos2)
        {
            float tempValue = (pos1.x - pos2.x) * (pos1.x - pos2.x) + (pos1.z - pos2.z) * (pos1.z - pos2.z);
            return Mathf.Sqrt(tempValue);
        }

        /// <summary>
        /// 该位置能不能发动跳球
        /// </summary>
        public static bool IsInJumpBallArea(Vector3 pos)
        {
            if (DistanXz(pos, FieldConst.JumpBallCenter) < FieldConst.JumpBallRadiu)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 在不在禁区，不能发动后仰投
        /// </summary>
        public static bool IsInLimitArea(Vector3 pos)
        {
            // The band here starts above 14 - 1.2 = 12.8, where |x| < 7.2 counts; at or below it
            // the position must be within 1.2 of the point under the basket.
            float ellipseZ = FieldConst.FieldHeight - FieldConst.LimitAreaHeight;
            if (pos.z > ellipseZ)
            {
                if (Mathf.Abs(pos.x) < FieldConst.LimitAreaWidth)
                {
                    return true;
                }
            }
            else
            {
                if (DistanXz(pos, FieldConst.BasketNetGroundCenter) < FieldConst.LimitAreaRadiu)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 篮下发动补篮
        /// </summary>
        public static bool IsUnderBasket(Vector3 pos)
        {
            if (DistanXz(pos, FieldConst.BasketNetGroundCenter) < FieldConst.UnderBasketRadiu)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 发动扣篮
        /// </summary>
        public static bool IsInDunkArea(Vector3 pos)
        {
            // Only positions with z below the basket's 12.4 and within 3 of the point under it
            // count.
            if (pos.z < FieldConst.BasketNetGroundCenter.z && DistanXz(pos, FieldConst.BasketNetGroundCenter) < FieldConst.DunkRadiu)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断某点在不在场地内
        /// </summary>
        public static bool IsInField(Vector3 pos)
        {
            // Strict bounds, |x| < 7.5 and 0 < z < 14, so points exactly on the edge count as
            // outside.
            if (Mathf.Abs(pos.x) < FieldConst.FieldWidth/2 && pos.z > 0 && pos.z < FieldConst.FieldHeight)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 将位置坐标调整到场地内
        /// </summary>
        public static Vector3 GetPositionInField(Vector3 pos)
        {
            // Clamps x to [-7, 7] and z to [0.5, 13], tighter than IsInField, and leaves y as
            // given; for example (9, 1, 15) becomes (7, 1, 13). An input already inside is
            // returned unchanged.
            Vector3 res = pos;
            bool isChanged = false;
            float x = pos.x;
            float y = pos.y;
            float z = pos.z;
            if (x < -(FieldConst.FieldWidth / 2 - 0.5f))
            {
                x = -(FieldConst.FieldWidth / 2 - 0.5f);
                isChanged = true;
            }
            if (x > FieldConst.FieldWidth / 2 - 0.5f)
            {
                x = FieldConst.FieldWidth / 2 - 0.5f;
                isChanged = true;
            }
            if (z < 0.5)
            {
                z = 0.5f;
                isChanged = true;
            }
            if (z > FieldConst.FieldHeight - 1)
            {
                z = FieldConst.FieldHeight - 1;
                isChanged = true;
            }
            if (isChanged)
            {
                res = new Vector3(x, y, z);
            }
            return res;

        }
    }
}
