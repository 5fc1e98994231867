/*
 * Shows a tip image that fades out and destroys itself. Create loads the tip prefab, places it at
 * the origin of the lower UI layer, adds this component and calls SetName. SetName sets a sprite
 * from an atlas and starts the fade, and the caller's callback then receives the view. SetTexture
 * instead loads a standalone texture bundle, builds a centred sprite at native size and runs the
 * same fade.
 */
using System;
using Assets.Scripts.Core.Res;
using Assets.Scripts.Core.UI;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Fight.UI
{
    public class MatchTipView : MonoBehaviour
    {
        private string m_SprName;
        private Image m_MainBg;

        private void Awake()
        {
            // AddComponent on an active object runs Awake at once, so m_MainBg is set before
            // Create calls SetName.
            m_MainBg = GetComponent<Image>();
        }

        public void SetName(string sprName, string atlasName)
        {
            m_SprName = sprName;
            Singleton<SpriteManager>.Instance.SetSprite(m_MainBg, atlasName, m_SprName);
            //加载完执行动画
            float start = 1;
            float end = 0.1f;
            var color = m_MainBg.color;
            m_MainBg.color = new Color(color.r,color.g,color.b,start);
            // Fades alpha from 1 to 0.1 over 1.2 s, then destroys the object, so a tip never needs
            // to be removed by the caller.
            DOTween.ToAlpha(() => m_MainBg.color, x => m_MainBg.color = x, end, 1.2f).OnComplete(() =>
            {
                Destroy(gameObject);
            });
        }

        public static void Create(string sprName, string atlasName, Action<MatchTipView> onLoadComplete)
        {
            const string texturePath = "UI/FightUI/MatchTip.assetbundle";
            SingletonMonoBehavior<ResManager>.Instance.Load(texturePath, ResItemType.AssetList, resItem =>
            {
                // The first asset in the bundle is taken as the prefab to instantiate.
                GameObject go = (GameObject)Instantiate(resItem.assetArr[0]);
                go.transform.SetParent(UiManager.downUiLayer.transform, false);
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = Vector3.zero;
                MatchTipView matchTipView = go.AddComponent<MatchTipView>();
                matchTipView.SetName(sprName, atlasName);
                if (onLoadComplete != null)
                {
                    // Called after SetName, so the fade is already running when the caller gets
                    // the view.
                    onLoadComplete(matchTipView);
                }
            }, null);           
        }

        public void SetTexture(string textureName)
        {
            // A texture name such as Tip01 becomes the path Texture/Tip01.assetbundle.
            string texturePath = string.Format("Texture/{0}.assetbundle", textureName);
            SingletonMonoBehavior<ResManager>.Instance.Load(texturePath, ResItemType.AssetList, resItem =>
            {               
                Texture2D nativeTex = resItem.assetArr[0] as Texture2D;
                // The sprite covers the whole texture and has a centre pivot; SetNativeSize then
                // sizes the image to the texture's pixels.
                Sprite tempSprite = Sprite.Create(nativeTex, new Rect(0, 0, nativeTex.width, nativeTex.height), new Vector2(0.5f, 0.5f));
                m_MainBg.sprite = tempSprite;
                m_MainBg.SetNativeSize();
                //加载完执行动画
                float start = 1;
                float end = 0.1f;
                var color = m_MainBg.color;
                m_MainBg.color = new Color(color.r, color.g, color.b, start);
                DOTween.ToAlpha(() => m_MainBg.color, x => m_MainBg.color = x, end, 1.2f).OnComplete(() =>
                {
                    Destroy(gameObject);
                });

            }, null);
        }

    }
}
