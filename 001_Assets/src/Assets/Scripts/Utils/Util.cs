/*
 * A set of static helpers exposed to xLua. They swap shaders on whole object trees, restart
 * particles and animators, and check the current animation clip. They find court positions for
 * defence and the three-point line, set layers recursively, and dump protocol objects as text by
 * reflection. Smaller ones give XZ vector shortcuts, look up common config values, and forward
 * calls to the SDK proxy and an error logger. The court helpers measure from
 * FieldConst.BasketNetGroundCenter and clamp through FieldAreaCheckUtil.GetPositionInField.
 * IsGeneralType decides which values DescribeProto prints inline.
 */
using System;
using Assets.Scripts.Core;
using Assets.Scripts.Core.Config;
using Assets.Scripts.Fight;
using Assets.Scripts.Fight.Field;
using Assets.Scripts.Fight.Player;
using global::Plugins.Utils;
using Plugins.Utils;
using Protocol;
using UnityEngine;
using UnityEngine.EventSystems;
using XLua;


namespace Assets.Scripts.Utils
{
    [LuaCallCSharp(GenFlag.No)]
    public static class Util
    {
        private const string NormalShaderName = "Unlit/Texture";
        public const string ModelShaderName = "Mobile/Diffuse";
        public const string UiModelShaderName = "Unlit/UIModelShader";

        public static void RefreshShaderInEditor(GameObject go)
        {
        }

        public static void RefreshShader(GameObject go, string shaderName)
        {
            if (go != null)
            {
                // Renderers on inactive children are included. sharedMaterials are edited, so
                // every object using the same material asset sees the change. Each material gets
                // the shader found under its own current name, which rebinds it to the shader
                // loaded in this build. Only when that lookup fails is shaderName used.
                var renderers = go.GetComponentsInChildren<Renderer>(true);
                for (int i = 0; i < renderers.Length; ++i)
                {
                    Material[] mats = renderers[i].sharedMaterials;
                    foreach (Material mat in mats)
                    {
                        if (mat != null)
                        {
                            var shader = Shader.Find(mat.shader.name);
                            if (shader != null)
                            {
                                mat.shader = shader;

                            }
                            else
                            {
                                mat.shader = Shader.Find(shaderName);
                            }
                        }
                    }
                }
            }
        }
        public static void ChangeShader(GameObject go, string shaderName)
        {
            if (go != null)
            {
                // Unlike RefreshShader, this switches every material to shaderName whatever shader
                // it used before. It also works on shared materials and includes inactive
                // children.
                var renderers = go.GetComponentsInChildren<Renderer>(true);
                for (int i = 0; i < renderers.Length; ++i)
                {
                    Material[] mats = renderers[i].sharedMaterials;
                    foreach (Material mat in mats)
                    {
                        if (mat != null)
                        {
                            mat.shader = Shader.Find(shaderName);
                        }
                    }
                }
            }
        }


        public static void PlayAllParticle(GameObject effectGameObject)
        {
            ParticleSystem[] particles = effectGameObject.GetComponentsInChildren<ParticleSystem>(true);
            for (int i = 0; i < particles.Length; i++)
            {
                particles[i].Play();
            }
        }

        public static void PlayAllAnimator(GameObject effectGameObject)
        {
            //播放所有动画，回到动画初始状态
            Animator[] anims = effectGameObject.GetComponentsInChildren<Animator>(true);
            for (int i = 0; i < anims.Length; i++)
            {
                var anim = anims[i];
                // Each animator restarts its current layer-0 state from normalized time 0, so
                // effects replay from the start instead of continuing.
                AnimatorStateInfo state = anim.GetCurrentAnimatorStateInfo(0);
                anims[i].Play(state.shortNameHash, 0, 0f);
            }
        }

        /// <summary>
        /// 是否是此动画
        /// </summary>
        public static bool IsPlayAnimation(this Animator animator, string animationName)
        {
            // Only the first clip on layer 0 is checked. If no clip is playing, false is
            // returned.
            AnimatorClipInfo[] clipInfos = animator.GetCurrentAnimatorClipInfo(0);
            if (clipInfos.Length == 0)
            {
                return false;
            }
            AnimatorClipInfo clipInfo = clipInfos[0];
            // EndsWith lets animationName match the end of the clip name, so a short name can
            // match several clips. IsPlayAnimationLike below loosens this to Contains.
            if (clipInfo.clip.name.EndsWith(animationName))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否含有此动画
        /// </summary>
        public static bool IsPlayAnimationLike(Animator animator, string animationName)
        {
            AnimatorClipInfo[] clipInfos = animator.GetCurrentAnimatorClipInfo(0);
            if (clipInfos.Length == 0)
            {
                return false;
            }
            AnimatorClipInfo clipInfo = clipInfos[0];
            if (clipInfo.clip.name.Contains(animationName))
            {
                return true;
            }
            return false;
        }

        //是否在防守范围内
        public static bool IsInDefenceArea(this PlayerController beDefender, PlayerController defender)
        {
            // The defender counts when they are within 2.3 in XZ and the 3D angle at beDefender,
            // between the way to the basket and the way to the defender, is at most 55 degrees.
            // For example, a defender 2 units straight toward the basket gives angle 0 and true.
            // One 2 units directly behind gives 180 and false.
            Vector3 defenderPos = defender.Position;
            float defenceAreaDist = 2.3f;
            float defenceAreaAngle = 55;

            Vector3 beDefenderPos = beDefender.Position;
            if (MathUtil.DistanXz(beDefenderPos, defenderPos) <= defenceAreaDist)
            {
                float angle = Vector3.Angle(FieldConst.BasketNetGroundCenter - beDefenderPos, defenderPos - beDefenderPos);
                if (angle <= defenceAreaAngle)
                {
                    return true;
                }
            }
            return false;
        }

        public static Vector3 GetDefencePos(PlayerController beDefender)
        {
            // The spot lies 1.7 units from beDefender toward the basket ground point and is then
            // kept inside the field. If beDefender stands exactly on that point, Normalize leaves
            // a zero vector and the spot is beDefender's own position.
            float antiShootDist = 1.7f;
            Vector3 beDefenderPos = beDefender.Position;
            var dir = FieldConst.BasketNetGroundCenter - beDefenderPos;
            dir.Normalize();
            var defencePos = beDefenderPos + dir * antiShootDist;
            return FieldAreaCheckUtil.GetPositionInField(defencePos);
        }

        //获得三分线集合点
        public static Vector3 GetThreePointPos(PlayerController player)
        {
            // The point sits 8 units from the basket ground point along the line through the
            // player. It is outward for a player inside that radius and inward for one beyond it.
            float threePointLineDist = 8;
            Vector3 playerPosition = player.Position;
            Vector3 dir = playerPosition - FieldConst.BasketNetGroundCenter;
            dir.Normalize();
            Vector3 threePointPosition = FieldConst.BasketNetGroundCenter + dir * threePointLineDist;
            return FieldAreaCheckUtil.GetPositionInField(threePointPosition);
        }

        public static void SetLayer(this GameObject gameObj, int layer)
        {
            // Same recursion as UiUtil.SetLayer, but it takes a layer index, so no name lookup is
            // done.
            gameObj.layer = layer;
            for (int i = 0; i < gameObj.transform.childCount; i++)
            {
                SetLayer(gameObj.transform.GetChild(i).gameObject, layer);
            }
        }

        /// <summary>
        /// describe proto
        /// </summary>
        /// <param name="obj">object data</param>
        /// <param name="level">tab count </param>
        /// <param name="firstTab">is add 'tab' in the beginning of the line?</param>
        /// <param name="lastNewline">is add ('\r\n') in the end of the line?</param>
        public static string DescribeProto(object obj, int level = 0, bool firstTab = true, bool lastNewline = true)
        {
            // Builds the indent for this level, one tab per level. It goes before each line,
            // except the first line when firstTab is false.
            string tabStr = string.Empty;
            for (int i = 0; i < level; i++)
            {
                tabStr += "\t";
            }

            if (obj == null)
            {
                return (firstTab ? tabStr : string.Empty) + "null" + (lastNewline ? "\r\n" : string.Empty);
            }

            Type type = obj.GetType();
            System.Reflection.FieldInfo[] fields = null;

            // Values of a type that IsGeneralType accepts print inline; strings are wrapped in
            // double quotes.
            if (IsGeneralType(type))
            {
                return (firstTab ? tabStr : string.Empty) + ((type == typeof(string)) ? ("\"" + obj + "\"") : obj) +
                       (lastNewline ? "\r\n" : string.Empty);
            }

            string ret = string.Empty;
            bool isFirstField = true;
            // Only public instance fields are read, and only those whose names start with '_' are
            // printed. All other fields are skipped.
            fields = obj.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            foreach (var field in fields)
            {
                if (!field.Name.StartsWith("_"))
                {
                    continue;
                }

                Type fieldType = field.FieldType;
                if (IsGeneralType(fieldType))
                {
                    // When firstTab is false, the first field gets no indent, so it can continue a
                    // line the caller already started, such as an array index.
                    ret += (isFirstField && !firstTab ? string.Empty : tabStr) + field.Name + " = " +
                           DescribeProto(field.GetValue(obj), 0, false);
                    isFirstField = false;
                }
                else if (fieldType.IsArray)
                {
                    Array array = field.GetValue(obj) as Array;
                    Type arrayElementType = fieldType.GetElementType();
                    if (arrayElementType != null)
                    {
                        string elementTypeName = arrayElementType.ToString();
                        // A byte[] prints at most its first 100 values, comma-separated on one
                        // line, with the full element type name. A null byte[] prints no values.
                        if (fieldType == typeof(byte[]))
                        {
                            byte[] byteArray = array as byte[];
                            string arrString = string.Empty;
                            if (byteArray != null)
                            {
                                for (int i = 0; i < 100 && i < byteArray.Length; i++)
                                {
                                    arrString += byteArray[i] + ",";
                                }
                            }
                            ret += tabStr + field.Name + " [" + elementTypeName + "]" + arrString + "\r\n";
                        }
                        else
                        {
                            // Other arrays show the element type name without its namespace, then
                            // the length and the items inside brackets.
                            int lastDotPos = elementTypeName.LastIndexOf('.');
                            if (lastDotPos >= 0)
                            {
                                elementTypeName = elementTypeName.Substring(lastDotPos + 1);
                            }
                            if (array == null)
                            {
                                ret += tabStr + field.Name + " [" + elementTypeName + "] null\r\n";
                            }
                            else
                            {
                                int length = array.Length;
                                ret += tabStr + field.Name + " [" + elementTypeName + "] Length : " + length + "\r\n" + tabStr + "[\r\n";
                                if (IsGeneralType(arrayElementType))
                                {
                                    // Inline-type items are packed onto lines, and a line is
                                    // written once it reaches 40 characters. Any remainder goes on
                                    // a final line.
                                    string arrString = string.Empty;
                                    for (int j = 0; j < length; j++)
                                    {
                                        arrString += DescribeProto(array.GetValue(j), 0, false, false) + ";";
                                        if (arrString.Length >= 40)
                                        {
                                            ret += tabStr + "\t" + arrString + "\r\n";
                                            arrString = string.Empty;
                                        }
                                    }
                                    if (arrString.Length > 0)
                                    {
                                        ret += tabStr + "\t" + arrString + "\r\n";
                                    }
                                }
                                else
                                {
                                    for (int j = 0; j < length; j++)
                                    {
                                        // Each object item gets its index and a dump indented at
                                        // level + 2, ending with ';'.
                                        ret += tabStr + "\t" + j + "\t" + DescribeProto(array.GetValue(j), (level + 2), false, false) + ";\r\n";
                                    }
                                }
                                ret += tabStr + "]\r\n";
                            }
                            isFirstField = false;
                        }
                    }
                }
                else
                {
                    // Any other field, including numeric types outside IsGeneralType's list, is
                    // dumped recursively one level deeper on the lines after its name.
                    object val = field.GetValue(obj);
                    if (val == null)
                    {
                        ret += (isFirstField && !firstTab ? string.Empty : tabStr) + field.Name + " = null" + "\r\n";
                    }
                    else
                    {
                        ret += (isFirstField && !firstTab ? string.Empty : tabStr) + field.Name + " = \r\n" +
                               DescribeProto(val, (level + 1), true);
                    }
                    isFirstField = false;
                }
            }

            // With lastNewline false, one trailing line break is removed so the caller can append
            // ';'. For example, an object with _id = 5 and _name = "a" at level 0 dumps as two
            // lines, _id = 5 and _name = "a". With lastNewline false, the second line has no break
            // after it.
            if (!lastNewline && ret.EndsWith("\r\n"))
            {
                ret = ret.Remove(ret.Length - 2);
            }
            return ret;
        }

        private static bool IsGeneralType(Type type)
        {
            // Enums, int, bool, float, long, double and string count as inline. Other primitives,
            // such as byte or short, go down DescribeProto's object path instead.
            if (type.IsEnum || type == typeof(Int32) || type == typeof(Boolean) || type == typeof(Single) ||
                type == typeof(long) ||
                type == typeof(double) || type == typeof(String))
            {
                return true;
            }
            return false;
        }

        public static Vector3 Yzero(this Vector3 target)
        {
            return new Vector3(target.x, 0f, target.z);
        }

        public static Vector2 XzToVector2(this Vector3 target)
        {
            return new Vector2(target.x, target.z);
        }

        public static string GetCommonValue(string name)
        {
            // Scans the common config list in order and returns the value of the first entry whose
            // name matches exactly. Returns an empty string when none does.
            var commonConfList = ConfigManager.Instance.GetConfList<Conf.CommonConfList>();
            for (int i = 0; i < commonConfList.list.Count; i++)
            {
                if (commonConfList.list[i].name == name)
                {
                    return commonConfList.list[i].value;
                }
            }
            return string.Empty;
        }

        public static bool JoinQQGroupNative()
        {
            return SDKProxy.instance.joinQQGroupNative("YOUR_QQ_GROUP_KEY");
        }

        public static void ApmLog(int code,string msg)
        {
            ApmSimpleLogger.Error(code ,msg);
        }
    }
}
