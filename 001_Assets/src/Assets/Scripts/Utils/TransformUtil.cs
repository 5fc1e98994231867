/*
 * Converts Unity vectors to and from the protocol's vector messages, field by field.
 */
using Protocol;
using UnityEngine;

namespace Assets.Scripts.Utils
{
    public static class TransformUtil
    {
        public static ProtoVec2 GetProto2FromVec(Vector2 vec)
        {
            return new ProtoVec2() { x = vec.x, y = vec.y };
        }
        public static ProtoVec3 GetProto3FromVec(Vector3 vec)
        {
            return new ProtoVec3() { x = vec.x, y = vec.y, z = vec.z };
        }

        public static Vector2 GetVec2FromProto(ProtoVec2 proto)
        {
            // A null message yields Vector2.one, not a zero vector; GetVec3FromProto does the same
            // with Vector3.one.
            if (proto == null)
            {
                return Vector2.one;
            }
            return new Vector2(proto.x, proto.y);
        }
        public static Vector3 GetVec3FromProto(ProtoVec3 proto)
        {
            if (proto == null)
            {
                return Vector3.one;
            }
            return new Vector3(proto.x, proto.y, proto.z);
        }
    }
}
