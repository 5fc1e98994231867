/*
 * Loads a list of atlases one after another through ResManager and keeps their parsed contents for
 * UI lookup. Sprites are stored per atlas name in spriteDict and single textures in texDict;
 * ParseSprite fills both when ResManager finishes an atlas or texture path. PreLoad stores the
 * list and callbacks in fields, and NextLoad advances m_LoadIndex inside each completion callback,
 * so only one atlas is requested at a time.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Core.Singleton;
using Assets.Scripts.Utils;
using UnityEngine;
using XLua;
using Object = UnityEngine.Object;

namespace Assets.Scripts.Core.Res
{
    [LuaCallCSharp]
    public class SpriteManager : Singleton<SpriteManager> {
        public Dictionary<string, Dictionary<string, Sprite>> spriteDict = new Dictionary<string, Dictionary<string, Sprite>>(); //图集
        public Dictionary<string, Texture> texDict = new Dictionary<string, Texture>(); //纹理
        /// <summary>
        /// onTotalLoad must not be null, and with an empty array it runs immediately. Calling
        /// PreLoad again while a run is in progress resets the shared index and callbacks.
        /// </summary>
        public void PreLoad(string[] atlasArr, Action onLoad, Action onTotalLoad)
        {
            m_AtlasArr = atlasArr;
            m_OnLoad = onLoad;
            m_OnTotalLoad = onTotalLoad;
            m_LoadIndex = 0;
            NextLoad();
        }

        private string[] m_AtlasArr;
        private Action m_OnLoad;
        private Action m_OnTotalLoad;
        private int m_LoadIndex = 0;

        private void NextLoad()
        {
            if (m_LoadIndex >= m_AtlasArr.Length)
            {
                m_OnTotalLoad();
            }
            else
            {
                var atlasName = m_AtlasArr[m_LoadIndex];
                var itemType =ResItemType.AssetList;
                //强制依赖场景
                if (atlasName.Contains("mainui"))
                {
                    itemType = ResItemType.DependAsset;
                }
                // No error callback is passed, so a failed load never calls back and the sequence
                // stops there without reaching onTotalLoad. A cached atlas calls back
                // synchronously, which recurses into NextLoad.
                ResManager.Instance.Load(m_AtlasArr[m_LoadIndex],itemType,
                    resItem =>
                    {
                        if (m_OnLoad != null)
                        {
                            m_OnLoad();
                        }
                        m_LoadIndex++;
                        NextLoad();
                    });
            }
        }


        public void SetSprite(UnityEngine.UI.Image img, string atlasName, string sprName)
        {
            if (!spriteDict.ContainsKey(atlasName))
            {
                Log.Error(LogTag.res,"未能加载图集{0}", atlasName);
                return;
            }
            if (!spriteDict[atlasName].ContainsKey(sprName))
            {
                Log.Error(LogTag.res, "未能在图集{0} 中找到Sprite {1}", atlasName, sprName);
                return;
            }
            img.sprite = spriteDict[atlasName][sprName];
            img.SetNativeSize();
        }
	
        public void SetTexture(UnityEngine.UI.RawImage img, string atlasName)
        {
            // Unlike SetSprite, a missing name throws KeyNotFoundException from the indexer.
            img.texture = texDict[atlasName];
            img.SetNativeSize();
        }

        /// <summary>
        /// The first asset decides the kind. A Texture is stored alone; a Sprite means every asset
        /// is cast to Sprite and stored under its name. The key is the file name without extension,
        /// and Add throws if that atlas or sprite name is already present.
        /// </summary>
        public void ParseSprite(ResLoadItem resItem)
        {
            var atlasName = FileHelper.GetBaseNameWithoutExt(resItem.path);
            if (resItem.assetArr != null)
            {
                var obj = resItem.assetArr[0];
                if (obj is Texture)
                {
                    texDict.Add(atlasName, obj as Texture);
                }
                else if(obj is Sprite)
                {
                    var objDict = new Dictionary<string, Sprite>();
                    for (var i = 0; i < resItem.assetArr.Length; i++)
                    {
                        var atlasObj = (Sprite) resItem.assetArr[i];
                        var sprName = atlasObj.name;
                        objDict.Add(sprName, atlasObj);
                    }
                    spriteDict.Add(atlasName, objDict);
                }
            }            
        }

    }
}
