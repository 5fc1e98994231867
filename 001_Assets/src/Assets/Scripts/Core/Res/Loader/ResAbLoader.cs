/*
 * Loads a resource from StreamingAssets as an asset bundle through WWW, then fills a ResLoadItem
 * according to the requested ResItemType. The item goes to onLoadFinsh; a WWW error goes to
 * onLoadError and is logged. Some types keep the bundle loaded in rawData, others unload it once
 * the assets are pulled out.
 */
using System;
using System.Collections;
using UnityEngine;
using Assets.Scripts.Core.Res;
using Assets.Scripts.Utils;
using Assets.Scripts.Manager;

namespace Assets.Scripts.Core.Res.Loader
{
    public class ResAbLoader : ResBaseLoader
    {
        public ResAbLoader():base()
        {

        }

        public override IEnumerator DoLoad(ResLoadInfo loadInfo, Action<ResLoadInfo, ResLoadItem> onLoadFinsh, Action<ResLoadInfo> onLoadError)
        {
            // GetTargetAssetPath returns the path unchanged, so the URL is the StreamingAssets
            // path joined to resPath.
            var loadPath = ResHelper.GetTargetAssetPath(Application.streamingAssetsPath + "/" + loadInfo.resPath);

            WWW www = new WWW(loadPath);
            yield return www;

            if (string.IsNullOrEmpty(www.error))
            {
                ResLoadItem resItem = new ResLoadItem();
                resItem.path = loadInfo.path;

                if (loadInfo.resType == ResItemType.Text)
                {
                    // Only the first asset's text is kept. Unload(true) then frees the bundle and
                    // its loaded objects, leaving just the string.
                    TextAsset asset = (TextAsset)www.assetBundle.LoadAllAssets()[0];
                    resItem.rawData = asset.text;
                    www.assetBundle.Unload(true);
                }
                else if (loadInfo.resType == ResItemType.Bytes)
                {
                    resItem.rawData = www.bytes;
                }
                else if (loadInfo.resType == ResItemType.Audio)
                {
                    resItem.rawData = www.audioClip;
                }
                else if (loadInfo.resType == ResItemType.DependAsset)
                {
                    // The bundle stays loaded so dependent assets can be taken from it later. For
                    // paths containing "mainui", its sprites are also loaded up front.
                    resItem.rawData = www.assetBundle;
                    if (loadInfo.path.Contains("mainui"))
                    {
                        resItem.assetArr = www.assetBundle.LoadAllAssets<Sprite>();
                    }
                }
                else if (loadInfo.resType == ResItemType.Assetbundle)
                {
                    resItem.rawData = www.assetBundle;
                }
                else
                {
                    // Unload(false) frees the bundle but keeps the objects already loaded into
                    // assetArr.
                    resItem.assetArr = www.assetBundle.LoadAllAssets();
                    www.assetBundle.Unload(false);
                }

                if (null != onLoadFinsh)
                {
                    onLoadFinsh(loadInfo, resItem);
                }
            }
            else
            {
                // onLoadError is called without a null check, so callers must always pass one.
                // onLoadFinsh may be null.
                onLoadError(loadInfo);
                Log.Error(LogTag.res, "Assetbundle加载失败: {0}", loadInfo.resPath);
            }
        }
    }
}
