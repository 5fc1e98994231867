/*
 * Grays out or restores the Image, RawImage and Text components under a GameObject. Images get a
 * gray or normal material; texts turn gray, and their previous color is kept in m_GrayTextMap
 * until restored. Init must run first, because until then both material fields are null.
 */
using Assets.Scripts.Core.Singleton;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using XLua;

namespace Assets.Scripts.Core.UI
{
    [LuaCallCSharp]
    public class GrayManager : Singleton<GrayManager>
    {

        private Material m_GrayShader;
        private Material m_NormalShader;

        /// <summary>
        /// Holds each grayed Text with the color it had before its first graying; entries are
        /// removed on restore.
        /// </summary>
        private readonly Dictionary<Text, Color> m_GrayTextMap = new Dictionary<Text, Color>();

        public void Init()
        {
            m_GrayShader = new Material(Shader.Find("Custom/GrayShader"));
            m_NormalShader = new Material(Shader.Find("Custom/CusModelShader"));
        }

        /// <summary>
        /// 将物体及其子物体置灰或复原
        /// </summary>
        /// <param name="gameObj">物体本身</param>
        /// <param name="isGray">true：置灰 false：复原</param>
        public void GrayGameObj(GameObject gameObj, bool isGray)
        {
            // GetComponentsInChildren without arguments includes the object itself but skips
            // inactive objects, so those keep their look.
            var imgArr = gameObj.GetComponentsInChildren<Image>();
            for (var i = 0; i < imgArr.Length; i++)
            {
                GrayAction(imgArr[i], isGray);
            }

            var rawImgArr = gameObj.GetComponentsInChildren<RawImage>();
            for (var i = 0; i < rawImgArr.Length; i++)
            {
                GrayAction(rawImgArr[i], isGray);
            }

            var txtArr = gameObj.GetComponentsInChildren<Text>();

            for (var i = 0; i < txtArr.Length; i++)
            {
                GrayAction(txtArr[i], isGray);
            }

        }

        /// <summary>
        /// 置灰或复原
        /// </summary>
        /// <param name="obj">Image、RawImage、Text</param>
        /// <param name="isGray">true：置灰 false：复原</param>
        public void GrayAction(object obj, bool isGray)
        {
            //Image or RawImage
            if (obj is Image)
            {
                var img = obj as Image;
                if (isGray)
                {
                    // Graying replaces only a non-null material, while restoring always sets the
                    // normal material whatever was there before.
                    if (null != img.material)
                    {
                        img.material = m_GrayShader;
                    }
                }
                else
                {
                    img.material = m_NormalShader;
                }
            }
            else if (obj is RawImage)
            {
                var img = obj as RawImage;
                if (isGray)
                {
                    if (null != img.material)
                    {
                        img.material = m_GrayShader;
                    }
                }
                else
                {
                    img.material = m_NormalShader;
                }
            }
            else if (obj is Text)
            {
                var txt = obj as Text;
                if (isGray)
                {
                    //新增；已置灰的保留原颜色
                    if (!m_GrayTextMap.ContainsKey(txt))
                    {
                        m_GrayTextMap.Add(txt, txt.color);
                    }
                    txt.color = Color.gray;
                }
                else if (m_GrayTextMap.ContainsKey(txt))
                {
                    txt.color = m_GrayTextMap[txt];
                    m_GrayTextMap.Remove(txt);
                }
            }
        }
    }
}
